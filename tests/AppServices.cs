/*
 * Sets up the example's services behind the service locator, as the example's start does, for
 * each test. The locator is static, so tests run one at a time.
 */
using AllJoynExplorer.Framework.ComponentModel.Example;
using AllJoynExplorer.Framework.ComponentModel.Prism;
using Microsoft.Practices.Prism.Mvvm.Interfaces;
using Microsoft.Practices.ServiceLocation;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AllJoynExplorer.Framework.ComponentModel.Tests
{
    public class AppServices
    {
        public AppServices()
        {
            Dispatcher = new QueueDispatcherService();
            Navigation = new BackStackNavigationService(new NullSessionStateService());
            DictionaryServiceLocator locator = new DictionaryServiceLocator();
            locator.Register<IDispatcherService>(Dispatcher);
            locator.Register<INavigationService>(Navigation);
            ServiceLocator.SetLocatorProvider(() => locator);
        }

        public QueueDispatcherService Dispatcher { get; private set; }
        public BackStackNavigationService Navigation { get; private set; }
    }
}
