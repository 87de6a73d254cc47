/*
 * Keeps the browser's tabs: a list of navigator view models, each resolved from the view model
 * locator, plus the currently selected one. A navigator is wired to two events when it is added,
 * one asking to close it and one asking to open a target in a new navigator. It is unwired when it
 * is removed. Closing always asks the navigator first, and it is removed and closed only once it
 * agrees. The constructor creates one navigator that has not navigated anywhere.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Mvvm.BindingList;
using CYLATRO.Mvvm.Command;
using CYLATRO.Shared.Extensions;
using CYLATRO.Shared.Patterns.Observable;
using CYLATRO.Wawi.Contracts.Application;
using CYLATRO.Wawi.Contracts.Dialog;
using CYLATRO.Wawi.Contracts.Mvcvm;
using CYLATRO.Wawi.Mvvm.ViewModels;
using CYLATRO.Infrastructure.Navigation;
using IViewModelLocator = CYLATRO.Wawi.Mvvm.ViewModels.IViewModelLocator;

namespace CYLATRO.Wawi.Navigation.Visuals.Browser
{
    internal class BrowserViewModel:WawiViewModelBase,IBrowserViewModel
    {
        private readonly IViewModelLocator _ViewModelLocator;
        /// <summary>
        /// Home target used by AddNewNavigator. It is the navigation URI of SearchContentViewModel,
        /// built once for the class.
        /// </summary>
        private static readonly Uri DefaultUri=UriExtensions.GetNavigationUriOf<SearchContentViewModel>();
        private ObservableBindingList<INavigatorViewModel> _navigators;
        private INavigatorViewModel _currentActiveNavigator;

        public BrowserViewModel(IViewModelLocator viewModelLocator)
        {
            _navigators=new ObservableBindingList<INavigatorViewModel>();
            _ViewModelLocator = viewModelLocator;
            Initialize();
        }

        private INavigatorViewModel Initialize()
        {
             // A null URI gives a navigator that is added to the list without navigating.
             return AddNavigator((Uri)null);
        }

        private INavigatorViewModel AddNavigator(Uri uri)
        {
            var vm=_ViewModelLocator.ResolveViewModel<INavigatorViewModel>();
            if (uri != null)
                vm.Navigate(uri);
            AddNavigator(vm);
            return vm;
        }

        private void RemoveNavigator(INavigatorViewModel vm)
        {
            if (vm!=null)
            {
                UnregisterNavigator(vm);
                ActiveNavigators.Remove(vm);
            }
        }

        private void UnregisterNavigator(INavigatorViewModel vm)
        {
            vm.RequestClose -= OnNavigatorClosing;
            vm.RequestNavigationInNewNavigator -= OnOpenUriInNewNavigator;
        }

        private void AddNavigator(INavigatorViewModel vm)
        {
            if (vm != null)
            {
                // Unregistering first means a navigator added again, as CloseNavigator does after
                // a refused close, does not get each handler twice. Otherwise every request it
                // raises would be handled twice.
                UnregisterNavigator(vm);
                RegisterNavigator(vm);
                ActiveNavigators.Add(vm);
            }
        }

        private void RegisterNavigator(INavigatorViewModel vm)
        {
            vm.RequestClose += OnNavigatorClosing;
            vm.RequestNavigationInNewNavigator += OnOpenUriInNewNavigator;
        }

        private void OnOpenUriInNewNavigator(object sender, NavigationRequestEventArgs e)
        {
            var viewModel = Initialize();
            // Target, parameters and callback are passed on as given. The new navigator is then
            // selected.
            viewModel.Navigate(e.Target, e.Parameters, e.NavigationCallback);
            CurrentActiveNavigator = viewModel;
        }

        #region IBrowserViewModel
        private void OnNavigatorClosing(object sender, CloseEventArgs e)
        {
            // A navigator that asks to close is closed as its tab would be, with its own say first.
            CloseNavigator(sender as INavigatorViewModel);
        }

        [ExposeAsCommand]
        public void CloseNavigator(INavigatorViewModel vm)
        {
            // RequestCloseNavigator calls back with true when closing was refused, also when the
            // navigator answers later. In that case a navigator that is no longer listed is added
            // back and selected.
            RequestCloseNavigator(vm, targetInterrupted =>
            {
                if (targetInterrupted)
                {
                    if (!ActiveNavigators.Contains(vm))
                    {
                        AddNavigator(vm);
                        CurrentActiveNavigator = vm;
                    }
                }
                else
                {
                    // The Contains check means a navigator that has already been removed is not
                    // closed again.
                    if (ActiveNavigators.Contains(vm))
                    {
                        RemoveNavigator(vm);
                        vm.Close();
                    }
                }
            });
        }



        protected override void OnClosed()
        {
            // ToList takes a copy because CloseNavigator can remove items from ActiveNavigators
            // while the list is being walked.
            ActiveNavigators.ToList().ForEach(CloseNavigator);
            CurrentActiveNavigator = null;
            base.OnClosed();
        }

        private void RequestCloseNavigator(ICloseAware vm, Action<bool> continuation)
        {
            if(vm==null)
            {
                continuation(false);
                return;
            }
            // Maps the navigator's answer to the continuation's flag, so canClose false becomes
            // interrupted true. A null navigator counts as not interrupted, and CloseNavigator
            // then finds nothing to remove.
            vm.ConfirmClosing(canClose => continuation(canClose==false));
        }
        #endregion
        public Uri DefaultHomeUri => DefaultUri;

        public ObservableBindingList<INavigatorViewModel> ActiveNavigators
        {
            get { return _navigators; }
            private set { SetField(ref _navigators, value); }
        }

        public INavigatorViewModel CurrentActiveNavigator
        {
            get { return _currentActiveNavigator; }
            set
            {
                // CurrentContentCommands is re-announced only when the selection actually changes.
                if (SetField(ref _currentActiveNavigator, value))
                {
                    RaisePropertyChanged(() => CurrentContentCommands);
                }
            }
        }

        public IBrowserCommandsViewModel CurrentContentCommands
        {
            get
            {
                return null;
            }
        }

        [ExposeAsCommand]
        public void AddNewNavigatorWithTarget(Uri uri)
        {
            // A null uri adds a navigator without navigating it. Neither Add command selects the
            // new navigator.
            AddNavigator(uri);
        }

        [ExposeAsCommand]
        public void AddNewNavigator( )
        {
            AddNavigator(DefaultUri);
        }

        IReadOnlyList<INavigatorViewModel> IBrowserViewModel.ActiveNavigators
        {
            get
            {
                // Callers get a snapshot copy, or an empty list when the list is null, so later
                // tab changes do not alter a list they hold.
                if (ActiveNavigators == null)
                    return Enumerable.Empty<INavigatorViewModel>().ToList().AsReadOnly();
                return ActiveNavigators.ToList().AsReadOnly();
            }
        }
    }
}
