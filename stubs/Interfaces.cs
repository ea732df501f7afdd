/*
 * Stand-in for Prism for Windows Runtime's navigation and session state interfaces, with the
 * members that the library and its callers use.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Microsoft.Practices.Prism.Mvvm.Interfaces
{
    public interface IFrameFacade
    {
    }

    public interface INavigationService
    {
        bool CanGoBack();
        void GoBack();
    }

    public interface ISessionStateService
    {
        Dictionary<string, object> SessionState { get; }

        Dictionary<string, object> GetSessionStateForFrame(IFrameFacade frame);
        void RegisterFrame(IFrameFacade frame, string sessionStateKey);
        void RegisterKnownType(Type type);
        void RestoreFrameState();
        Task RestoreSessionStateAsync();
        Task SaveAsync();
        void UnregisterFrame(IFrameFacade frame);
    }
}
