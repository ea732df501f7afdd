using System;

namespace AllJoynExplorer.Framework.ComponentModel
{
    /// <summary>
    /// Provides a simple abstraction around dispatching work onto
    /// a management thread for UI updates.
    /// </summary>
    public interface IDispatcherService
    {
        /// <summary>
        /// Posts the indicate <paramref name="action"/> onto the current
        /// managed thread for processing.
        /// </summary>
        /// <param name="action">Operation to be queued.</param>
        void Post(Action action);
    }
}
