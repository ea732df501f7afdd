/*
 * Tests the navigation-aware view model as the navigation service drives it: the current flag and
 * its change notice, the back command, and what the hooks are given and see.
 */
using System.Collections.Generic;
using AllJoynExplorer.Framework.ComponentModel.Example;
using Xunit;

namespace AllJoynExplorer.Framework.ComponentModel.Tests
{
    /// <summary>
    /// Drives two PageViewModels through the navigation service that AppServices registers. It
    /// checks IsCurrentlyNavigatedTo and its change notices, when the back command can run and is
    /// requeried, and what each hook records.
    /// </summary>
    public class NavigationDependentViewModelTests
    {
        /// <summary>
        /// Each test gets a new AppServices, so the back stack and the page states start empty.
        /// </summary>
        private readonly AppServices _services = new AppServices();

        [Fact]
        public void NavigationSetsTheFlagAndTheBackCommandGoesBack()
        {
            PageViewModel devices = new PageViewModel("devices");
            PageViewModel details = new PageViewModel("details");
            List<string> changed = new List<string>();
            devices.PropertyChanged += (sender, e) => changed.Add(e.PropertyName + " " + devices.IsCurrentlyNavigatedTo);

            _services.Navigation.Navigate(devices, "all");
            // Devices is the first page, so the back stack is empty.
            Assert.False(devices.GoBackCommand.CanExecute(null));
            _services.Navigation.Navigate(details, "lamp");
            Assert.True(details.GoBackCommand.CanExecute(null));
            details.GoBackCommand.Execute(null);

            Assert.True(devices.IsCurrentlyNavigatedTo);
            Assert.False(details.IsCurrentlyNavigatedTo);
            // There is one notice per change of the flag: on by navigating to devices, off when
            // details replaces it, and on again after going back.
            Assert.Equal(new[] { "IsCurrentlyNavigatedTo True", "IsCurrentlyNavigatedTo False", "IsCurrentlyNavigatedTo True" }, changed);
        }

        [Fact]
        public void BackCommandIsRequeriedAfterNavigationAndHooksSeeTheFlagSet()
        {
            PageViewModel devices = new PageViewModel("devices");
            PageViewModel details = new PageViewModel("details");
            List<bool> canGoBack = new List<bool>();
            details.GoBackCommand.CanExecuteChanged += (sender, e) => canGoBack.Add(details.GoBackCommand.CanExecute(null));

            _services.Navigation.Navigate(devices, "all");
            _services.Navigation.Navigate(details, "lamp");
            _services.Navigation.GoBack();

            // Both notices read true. GoBack runs Leave, and so details' from-hook, before it pops
            // devices off the stack.
            Assert.Equal(new[] { true, true }, canGoBack);
            Assert.Equal(new[] { "details: to New, parameter lamp, saved lamp, current True", "details: from, suspending False, current False" }, details.HookCalls);
            // The Back navigation passes no parameter, but the page state under Page-0 was kept,
            // so the hook finds "all".
            Assert.Equal("devices: to Back, parameter none, saved all, current True", devices.HookCalls[2]);
        }
    }
}
