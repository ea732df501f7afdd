/*
 * A navigation service with a back stack. Like frame navigation, it calls OnNavigatedFrom on the
 * view model it leaves and OnNavigatedTo on the one it shows, New when navigating and Back when
 * going back. Each page's state is a dictionary kept in the frame's session state under
 * "Page-<depth>"; a new navigation starts that page's state afresh.
 */
using System.Collections.Generic;
using Microsoft.Practices.Prism.Mvvm;
using Microsoft.Practices.Prism.Mvvm.Interfaces;
using Windows.UI.Xaml.Navigation;

namespace AllJoynExplorer.Framework.ComponentModel.Example
{
    public class BackStackNavigationService : INavigationService
    {
        private readonly ISessionStateService _sessionStateService;
        private readonly Stack<ViewModel> _backStack = new Stack<ViewModel>();
        private ViewModel _current;

        public BackStackNavigationService(ISessionStateService sessionStateService)
        {
            _sessionStateService = sessionStateService;
        }

        public void Navigate(ViewModel viewModel, object parameter)
        {
            Leave();
            if (_current != null)
            {
                _backStack.Push(_current);
            }
            Show(viewModel, parameter, NavigationMode.New);
        }

        public bool CanGoBack()
        {
            return _backStack.Count > 0;
        }

        public void GoBack()
        {
            Leave();
            Show(_backStack.Pop(), null, NavigationMode.Back);
        }

        private void Leave()
        {
            if (_current != null)
            {
                _current.OnNavigatedFrom(GetPageState(false), false);
            }
        }

        private void Show(ViewModel viewModel, object parameter, NavigationMode navigationMode)
        {
            _current = viewModel;
            viewModel.OnNavigatedTo(parameter, navigationMode, GetPageState(navigationMode == NavigationMode.New));
        }

        private Dictionary<string, object> GetPageState(bool isNew)
        {
            Dictionary<string, object> frameState = _sessionStateService.GetSessionStateForFrame(null);
            string key = "Page-" + _backStack.Count;
            if (isNew || !frameState.ContainsKey(key))
            {
                frameState[key] = new Dictionary<string, object>();
            }
            return (Dictionary<string, object>)frameState[key];
        }
    }
}
