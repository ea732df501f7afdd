/*
 * A base view model that gets the navigation service from the service locator when it is built,
 * offers a Go Back command bound to that service, and tracks whether its view is the current
 * navigation target. Prism's navigation calls arrive through the explicit INavigationAware
 * methods, which set the flag, run the subclass hook, pass on to the base ViewModel handling, and
 * then refresh the command.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using Windows.Foundation.Metadata;
using Windows.Storage;
using Windows.UI.Xaml.Navigation;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Mvvm.Interfaces;
using Microsoft.Practices.Prism.StoreApps.Interfaces;
using Microsoft.Practices.ServiceLocation;

namespace AllJoynExplorer.Framework.ComponentModel.Prism
{
    /// <summary>
    /// A view model base class which requires a navigation service
    ///  and which tracks the current known navigation state.
    /// </summary>
    public abstract class NavigationDependentViewModel : ViewModelBase,
                                                         INavigationAware
    {
        /// <summary>
        /// Resolved once in the constructor, so the service locator must be configured before any
        /// derived view model is created.
        /// </summary>
        private readonly INavigationService _navigationService;
        /// <summary>
        /// Stays null until GoBackCommand is first read, which is why the navigation handlers check
        /// for null.
        /// </summary>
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
                // The can-execute test asks CanGoBack on each evaluation, so bound controls update
                // only when CanExecuteChanged is raised.
                return _goBackCommand ??
                       (_goBackCommand = new DelegateCommand(() => _navigationService.GoBack(),
                                                             () => _navigationService.CanGoBack()));
            }
        }


        public bool IsCurrentlyNavigatedTo
        {
            get { return _isCurrentlyNavigatedTo; }
            private set
            {
                // SetProperty stores the value and raises property-change notification for
                // IsCurrentlyNavigatedTo.
                SetProperty(ref _isCurrentlyNavigatedTo,
                            value);
            }
        }


        public INavigationService NavigationService
        {
            get { return _navigationService; }
        }


        /// <summary>
        /// Override point for subclasses; it runs after IsCurrentlyNavigatedTo becomes true and
        /// before the base ViewModel handling.
        /// </summary>
        protected virtual void OnNavigatedTo(object navigationParameter,
                                             NavigationMode navigationMode,
                                             Dictionary<string, object> viewModelState)
        {
        }

        protected virtual void OnNavigatedFrom(Dictionary<string, object> viewModelState,
                                               bool suspending)
        {
        }


        void INavigationAware.OnNavigatedTo(object navigationParameter,
                                            NavigationMode navigationMode,
                                            Dictionary<string, object> viewModelState)
        {
            // Set before the hooks so overrides already see the page as current.
            IsCurrentlyNavigatedTo = true;

            OnNavigatedTo(navigationParameter,
                          navigationMode,
                          viewModelState);
            base.OnNavigatedTo(navigationParameter,
                               navigationMode,
                               viewModelState);

            // After a navigation the back stack may have changed, so the command's availability is
            // re-evaluated.
            if (_goBackCommand != null)
            {
                _goBackCommand.RaiseCanExecuteChanged();
            }
        }

        void INavigationAware.OnNavigatedFrom(Dictionary<string, object> viewModelState,
                                              bool suspending)
        {
            // Cleared first so overrides run with the page no longer marked current.
            IsCurrentlyNavigatedTo = false;

            OnNavigatedFrom(viewModelState,
                            suspending);
            base.OnNavigatedFrom(viewModelState,
                                 suspending);

            if (_goBackCommand != null)
            {
                _goBackCommand.RaiseCanExecuteChanged();
            }
        }
    }
}
