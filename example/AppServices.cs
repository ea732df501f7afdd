/*
 * The calling app's services, set up behind the service locator: a null session state service, a
 * queued dispatcher and a back-stack navigation service.
 */
using AllJoynExplorer.Framework.ComponentModel.Prism;
using Microsoft.Practices.Prism.Mvvm.Interfaces;
using Microsoft.Practices.ServiceLocation;

namespace AllJoynExplorer.Framework.ComponentModel.Example
{
    public class AppServices
    {
        public AppServices()
        {
            SessionState = new NullSessionStateService();
            Dispatcher = new QueueDispatcherService();
            Navigation = new BackStackNavigationService(SessionState);
            DictionaryServiceLocator locator = new DictionaryServiceLocator();
            locator.Register<IDispatcherService>(Dispatcher);
            locator.Register<INavigationService>(Navigation);
            ServiceLocator.SetLocatorProvider(() => locator);
        }

        public NullSessionStateService SessionState { get; private set; }
        public QueueDispatcherService Dispatcher { get; private set; }
        public BackStackNavigationService Navigation { get; private set; }
    }
}
