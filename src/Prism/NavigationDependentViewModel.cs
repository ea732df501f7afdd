/*
 * Gives view models a cached back command and an IsCurrentlyNavigatedTo flag that follow Prism
 * navigation. The navigation service is taken from the service locator in the constructor, so the
 * locator must be set up before any subclass is created. Prism calls the sealed public navigation
 * overrides, which set the flag, call the protected hooks that subclasses override, call the Prism
 * base, and then make the back command re-query whether it can run.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Mvvm.Interfaces;
using Microsoft.Practices.ServiceLocation;
using Windows.UI.Xaml.Navigation;

namespace AllJoynExplorer.Framework.ComponentModel.Prism
{
    public abstract class NavigationDependentViewModel : ViewModelBase
    {
        private readonly INavigationService _navigationService;
        private DelegateCommand _goBackCommand;
        private bool _isCurrentlyNavigatedTo;

        protected NavigationDependentViewModel()
        {
            _navigationService = ServiceLocator.Current.GetInstance<INavigationService>();
        }

        public ICommand GoBackCommand
        {
            get
            {
                // Built on first read and then reused; CanGoBack is asked again only when
                // CanExecute is re-queried, which the navigation overrides trigger through
                // RaiseCanExecuteChanged.
                return _goBackCommand ?? (_goBackCommand = new DelegateCommand(() => _navigationService.GoBack(), () => _navigationService.CanGoBack()));
            }
        }

        public bool IsCurrentlyNavigatedTo
        {
            get
            {
                return _isCurrentlyNavigatedTo;
            }
            private set
            {
                SetProperty(ref _isCurrentlyNavigatedTo, value);
            }
        }

        public INavigationService NavigationService
        {
            get
            {
                return _navigationService;
            }
        }

        /// <summary>
        /// Subclass hook with reordered parameters; it runs after IsCurrentlyNavigatedTo is set to
        /// true and before the Prism base implementation.
        /// </summary>
        protected virtual void OnNavigatedTo(NavigationMode navigationMode, Dictionary<string, object> viewModelState, object navigationParameter)
        {
            return;
        }

        protected virtual void OnNavigatedFrom(bool isSuspending, Dictionary<string, object> viewModelState)
        {
            return;
        }

        public sealed override void OnNavigatedTo(object navigationParameter, NavigationMode navigationMode, Dictionary<string, object> viewModelState)
        {
            IsCurrentlyNavigatedTo = true;
            // The flag is already true when the hook runs, so subclass code sees the page as
            // current.
            OnNavigatedTo(navigationMode, viewModelState, navigationParameter);
            base.OnNavigatedTo(navigationParameter, navigationMode, viewModelState);

            // Null means no one has read the command, so nothing can be listening; otherwise the
            // back stack may have changed and bound controls must update their enabled state.
            if (_goBackCommand != null)
            {
                _goBackCommand.RaiseCanExecuteChanged();
            }
        }

        public sealed override void OnNavigatedFrom(Dictionary<string, object> viewModelState, bool suspending)
        {
            // Cleared before the hook so subclass code already sees the page as no longer current.
            IsCurrentlyNavigatedTo = false;
            OnNavigatedFrom(suspending, viewModelState);
            base.OnNavigatedFrom(viewModelState, suspending);

            if (_goBackCommand != null)
            {
                _goBackCommand.RaiseCanExecuteChanged();
            }
        }
    }
}
