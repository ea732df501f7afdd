/*
 * Implements ISessionStateService without saving or restoring anything, so no session state
 * outlives the app. Every state lookup returns one shared dictionary, registration calls do
 * nothing, and the async methods return tasks that are already complete.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Practices.Prism.Mvvm.Interfaces;

namespace AllJoynExplorer.Framework.ComponentModel.Prism
{
    public class NullSessionStateService : ISessionStateService
    {
        /// <summary>
        /// SessionState and GetSessionStateForFrame return this same instance, so entries callers
        /// add are kept in memory and seen by every frame.
        /// </summary>
        private readonly Dictionary<string, object> _empty = new Dictionary<string, object>();

        public Dictionary<string, object> SessionState
        {
            get
            {
                return _empty;
            }
        }

        public Dictionary<string, object> GetSessionStateForFrame(IFrameFacade frame)
        {
            return _empty;
        }

        public void RegisterFrame(IFrameFacade frame, string sessionStateKey)
        {
            return;
        }

        public void RegisterKnownType(Type type)
        {
            return;
        }

        public void RestoreFrameState()
        {
            return;
        }

        public Task RestoreSessionStateAsync()
        {
            // A completed task lets awaiting callers continue at once.
            return Task.FromResult<object>(null);
        }

        public Task SaveAsync()
        {
            return Task.FromResult<object>(null);
        }

        public void UnregisterFrame(IFrameFacade frame)
        {
            return;
        }
    }
}
