/*
 * A page's view model as the calling app writes one: it overrides the navigation hooks, keeps the
 * navigation parameter in the page state so it survives going back, and records each hook call.
 */
using System.Collections.Generic;
using AllJoynExplorer.Framework.ComponentModel.Prism;
using Windows.UI.Xaml.Navigation;

namespace AllJoynExplorer.Framework.ComponentModel.Example
{
    public class PageViewModel : NavigationDependentViewModel
    {
        private readonly string _name;
        private readonly List<string> _hookCalls = new List<string>();

        public PageViewModel(string name)
        {
            _name = name;
        }

        public IReadOnlyList<string> HookCalls
        {
            get
            {
                return _hookCalls;
            }
        }

        protected override void OnNavigatedTo(NavigationMode navigationMode, Dictionary<string, object> viewModelState, object navigationParameter)
        {
            if (navigationParameter != null)
            {
                viewModelState["Parameter"] = navigationParameter;
            }
            _hookCalls.Add(string.Format("{0}: to {1}, parameter {2}, saved {3}, current {4}", _name, navigationMode, navigationParameter ?? "none", viewModelState["Parameter"], IsCurrentlyNavigatedTo));
        }

        protected override void OnNavigatedFrom(bool isSuspending, Dictionary<string, object> viewModelState)
        {
            _hookCalls.Add(string.Format("{0}: from, suspending {1}, current {2}", _name, isSuspending, IsCurrentlyNavigatedTo));
        }
    }
}
