/*
 * A dispatcher that queues what is posted and runs it when pumped, highest priority first and in
 * posting order within one priority. Post without a priority uses Normal; the Async forms return a
 * task that completes when the action has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace AllJoynExplorer.Framework.ComponentModel.Example
{
    public class QueueDispatcherService : IDispatcherService
    {
        private readonly List<KeyValuePair<DispatcherServicePriority, Action>> _queue = new List<KeyValuePair<DispatcherServicePriority, Action>>();

        public int Count
        {
            get
            {
                return _queue.Count;
            }
        }

        public void Post(Action action)
        {
            Post(DispatcherServicePriority.Normal, action);
        }

        public void Post(DispatcherServicePriority priority, Action action)
        {
            _queue.Add(new KeyValuePair<DispatcherServicePriority, Action>(priority, action));
        }

        public Task PostAsync(Action action)
        {
            return PostAsync(DispatcherServicePriority.Normal, action);
        }

        public Task PostAsync(DispatcherServicePriority priority, Action action)
        {
            TaskCompletionSource<object> completion = new TaskCompletionSource<object>();
            Post(priority, () =>
            {
                try
                {
                    action();
                    completion.SetResult(null);
                }
                catch (Exception exception)
                {
                    completion.SetException(exception);
                }
            });
            return completion.Task;
        }

        /// <summary>
        /// Runs queued actions until the queue is empty, including any they post, and returns how
        /// many ran. An action that throws is already off the queue.
        /// </summary>
        public int Pump()
        {
            int count = 0;
            while (_queue.Count > 0)
            {
                DispatcherServicePriority highest = _queue.Max(item => item.Key);
                int index = _queue.FindIndex(item => item.Key == highest);
                Action next = _queue[index].Value;
                _queue.RemoveAt(index);
                next();
                count++;
            }
            return count;
        }
    }
}
