/*
 * A session state service that keeps nothing: both state accessors hand back one shared empty
 * dictionary, the frame and type registration methods do nothing, and the save and restore calls
 * return already completed tasks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Practices.Prism.Mvvm.Interfaces;
using Windows.Foundation.Metadata;
using Windows.Storage;

namespace AllJoynExplorer.Framework.ComponentModel.Prism
{
    ///<summary>
    /// Renders the session state service to a no-op.
    ///</summary>
    public class NullSessionStateService : ISessionStateService
    {
        /// <summary>
        /// One instance serves SessionState and every frame, so anything a caller writes into it is
        /// shared and stays there, since nothing clears it.
        /// </summary>
        private readonly Dictionary<string, object> _empty = new Dictionary<string, object>();


        public Dictionary<string, object> SessionState
        {
            get { return _empty; }
        }


        public Dictionary<string, object> GetSessionStateForFrame(IFrameFacade frame)
        {
            return _empty;
        }

        public void RegisterFrame(IFrameFacade frame,
                                  string sessionStateKey)
        {}

        public void RegisterKnownType(Type type)
        {}

        public void RestoreFrameState()
        {}

        public System.Threading.Tasks.Task RestoreSessionStateAsync()
        {
            // An already completed task with a null result, so awaiting callers continue at once.
            return System.Threading.Tasks.Task.FromResult<object>(null);
        }

        public System.Threading.Tasks.Task SaveAsync()
        {
            return System.Threading.Tasks.Task.FromResult<object>(null);
        }

        public void UnregisterFrame(IFrameFacade frame)
        {}
    }
}
