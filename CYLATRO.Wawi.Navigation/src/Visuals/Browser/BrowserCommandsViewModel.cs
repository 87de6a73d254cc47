/*
 * Builds the button list for one navigator: history forward and back commands, followed by
 * commands for the navigator's current target. The list is rebuilt from scratch in the constructor
 * and again after every Navigated or NavigationFailed event. Bindings therefore receive a new
 * collection rather than changed items. OnCleanup detaches both handlers and drops the navigator
 * and the list.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using CYLATRO.Infrastructure.Navigation;
using CYLATRO.Mvvm.Command.DelegateCommands;
using CYLATRO.Shared.Patterns.Observable;
using CYLATRO.Wawi.Contracts.Commands;
using CYLATRO.Wawi.Mvvm.ViewModels;
using CYLATRO.Wawi.Style.Controls.Iconic;

namespace CYLATRO.Wawi.Navigation.Visuals.Browser
{
    public class BrowserCommandsViewModel:WawiViewModelBase, IBrowserCommandsViewModel
    {
        private INavigator _navigator;
        private ObservableCollection<IBrowserCommandViewModel> _commands;


        public BrowserCommandsViewModel(INavigator navigator)
        {
            _navigator = navigator;
            _navigator.Navigated+=NavigatorOnNavigated;
            _navigator.NavigationFailed+=NavigatorOnNavigationFailed;
            OnNavigatorChanged();
        }



        protected override void OnCleanup()
        {
            // Detaching first stops a later navigation from rebuilding Commands after the
            // navigator field is set to null. Such a rebuild would throw in OnNavigatorChanged
            // when it reads CurrentTarget.
            _navigator.Navigated -= NavigatorOnNavigated;
            _navigator.NavigationFailed -= NavigatorOnNavigationFailed;
            Commands = null;
            _navigator = null;
            base.OnCleanup();
        }

        private void OnNavigatorChanged()
        {
            var navigatorCommands = GetNavigatorCommands(_navigator);
            var currentTargetCommands = GetNavigatorTargetCommands(_navigator.CurrentTarget);
            // Navigator commands come first, so the history buttons keep their place whatever the
            // target adds. The whole collection is replaced through the Commands setter and its
            // SetField.
            Commands = new ObservableCollection<IBrowserCommandViewModel>(navigatorCommands.Concat(currentTargetCommands));
        }

        private IEnumerable<IBrowserCommandViewModel> GetNavigatorCommands(INavigator navigator)
        {
            // The lambdas capture the navigator parameter, not the field. CanGoBack and
            // CanGoForward are read each time the command is queried, not when it is built.
            var historyBackCommand = new DelegateCommand(() => navigator.Journal.GoBack(), () => navigator.Journal.CanGoBack,null);
            var historyBackCommandViewModel = new BrowserCommandViewModel(historyBackCommand, FontIcons.A);
            var historyForwardCommand = new DelegateCommand(() => navigator.Journal.GoForward(), () => navigator.Journal.CanGoForward, null);
            var historyForwardCommandViewModel = new BrowserCommandViewModel(historyForwardCommand, FontIcons.A);

            // Forward is listed before back, and this order carries into Commands.
            return new[]{historyForwardCommandViewModel, historyBackCommandViewModel};
        }

        private IEnumerable<IBrowserCommandViewModel> GetNavigatorTargetCommands(object target)
        {
            var list=new List<IBrowserCommandViewModel>();
            return list;
        }

        #region Event handling
        private void NavigatorOnNavigationFailed(object sender, NavigationFailedEventArgs e)
        {
            OnNavigatorChanged();
        }

        private void NavigatorOnNavigated(object sender, NavigationEventArgs e)
        {
            OnNavigatorChanged();
        }
        #endregion

        public ObservableCollection<IBrowserCommandViewModel> Commands
        {
            get { return _commands; }
            set { SetField(ref _commands, value); }
        }
    }
}
