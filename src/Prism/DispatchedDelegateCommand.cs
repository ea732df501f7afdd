/*
 * Commands that post their execute action to the IDispatcherService from the service locator
 * instead of running it inline, so Execute returns before the work runs. The non-generic class
 * holds the static Run helpers, which the generic class also uses. When no priority is given, Low
 * is used. Without a canExecute delegate the command can always run.
 */
using System;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.ServiceLocation;

namespace AllJoynExplorer.Framework.ComponentModel.Prism
{
    public class DispatchedDelegateCommand : DelegateCommandBase
    {
        private const DispatcherServicePriority _defaultPriority = DispatcherServicePriority.Low;

        public DispatchedDelegateCommand(Action executeMethod)
            : base(o => Run(executeMethod), _ => true)
        {
        }

        public DispatchedDelegateCommand(DispatcherServicePriority priority, Action executeMethod)
            : base(o => Run(priority, executeMethod), _ => true)
        {
        }

        public DispatchedDelegateCommand(Action executeMethod, Func<bool> canExecuteMethod)
            : base(o => Run(executeMethod), _ => canExecuteMethod())
        {
        }

        public DispatchedDelegateCommand(DispatcherServicePriority priority, Action executeMethod, Func<bool> canExecuteMethod)
            : base(o => Run(priority, executeMethod), _ => canExecuteMethod())
        {
        }

        internal static void Run(Action executeAction)
        {
            Run(_defaultPriority, executeAction);
        }

        internal static void Run(DispatcherServicePriority priority, Action executeAction)
        {
            // The service is resolved on each run, so the locator must supply it every time a
            // command executes.
            ServiceLocator.Current.GetInstance<IDispatcherService>().Post(priority, executeAction);
        }
    }

    public class DispatchedDelegateCommand<T> : DelegateCommandBase
    {
        /// <summary>
        /// The cast to T happens inside the posted action, so a parameter of the wrong type throws
        /// while the dispatcher runs it, not in Execute.
        /// </summary>
        public DispatchedDelegateCommand(Action<T> executeMethod)
            : base(o => DispatchedDelegateCommand.Run(() => executeMethod((T)o)), _ => true)
        {
        }

        public DispatchedDelegateCommand(DispatcherServicePriority priority, Action<T> executeMethod)
            : base(o => DispatchedDelegateCommand.Run(priority, () => executeMethod((T)o)), _ => true)
        {
        }

        /// <summary>
        /// Unlike execute, canExecute casts the parameter right away on the calling thread.
        /// </summary>
        public DispatchedDelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod)
            : base(o => DispatchedDelegateCommand.Run(() => executeMethod((T)o)), o => canExecuteMethod((T)o))
        {
        }

        public DispatchedDelegateCommand(DispatcherServicePriority priority, Action<T> executeMethod, Func<T, bool> canExecuteMethod)
            : base(o => DispatchedDelegateCommand.Run(priority, () => executeMethod((T)o)), o => canExecuteMethod((T)o))
        {
        }
    }
}
