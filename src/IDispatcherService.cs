/*
 * Posts actions to a dispatcher, with an optional priority; the Async forms return a Task.
 */
using System;
using System.Threading.Tasks;

namespace AllJoynExplorer.Framework.ComponentModel
{
    public interface IDispatcherService
    {
        void Post(Action action);
        void Post(DispatcherServicePriority priority, Action action);

        Task PostAsync(Action action);
        Task PostAsync(DispatcherServicePriority priority, Action action);
    }
}
