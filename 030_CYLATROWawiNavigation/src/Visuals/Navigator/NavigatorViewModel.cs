using System;
using CYLATRO.Infrastructure.Navigation;
using CYLATRO.Wawi.Contracts.Dialog;
using CYLATRO.Wawi.Mvvm.ViewModels;

namespace CYLATRO.Wawi.Navigation.Visuals.Navigator
{
    /// <summary>
    /// One tab of the browser: navigates to a target, keeps the way in its journal and tells the browser's
    /// commands after each navigation.
    /// </summary>
    internal class NavigatorViewModel : WawiViewModelBase, INavigatorViewModel
    {
        private readonly NavigationJournal _journal;

        public NavigatorViewModel()
        {
            _journal = new NavigationJournal(Zeigen);
        }

        public event EventHandler<NavigationEventArgs> Navigated;

        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        public event EventHandler<NavigationRequestEventArgs> RequestNavigationInNewNavigator;

        public INavigationJournal Journal => _journal;

        public Uri CurrentTarget => _journal.Current;

        public void Navigate(Uri target)
        {
            Navigate(target, null, null);
        }

        public void Navigate(Uri target, object parameters, Action<bool> navigationCallback)
        {
            _journal.Add(target);
            Zeigen(target);
            navigationCallback?.Invoke(true);
        }

        private void Zeigen(Uri target)
        {
            RaisePropertyChanged(nameof(CurrentTarget));
            Navigated?.Invoke(this, new NavigationEventArgs(target));
        }
    }
}
