using System;
using System.Linq;
using System.Threading.Tasks;
using CYLATRO.Infrastructure.Navigation;
using CYLATRO.Wawi.Contracts.Dialog;
using CYLATRO.Wawi.Mvvm.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using ViewModelBase = CYLATRO.Mvvm.ViewModels.ViewModelBase;

namespace CYLATRO.Wawi.Navigation.Visuals.Navigator
{
    /// <summary>
    /// One tab of the browser: navigates to a target, shows its content, keeps the way in its journal and tells the
    /// browser's commands after each navigation. A target <c>navigation:&lt;type&gt;</c> is the content view model of
    /// that type, made by the container (which loads it, where it loads); a target it cannot show gives a
    /// <see cref="NavigationErrorReportViewModel" />.
    /// </summary>
    internal class NavigatorViewModel : WawiViewModelBase, INavigatorViewModel
    {
        private readonly IServiceProvider _serviceProvider;
        private readonly NavigationJournal _journal;
        private object _content;

        public NavigatorViewModel(IServiceProvider serviceProvider)
        {
            _serviceProvider = serviceProvider;
            _journal = new NavigationJournal(target => _ = Zeigen(target));
        }

        public event EventHandler<NavigationEventArgs> Navigated;

        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        public event EventHandler<NavigationRequestEventArgs> RequestNavigationInNewNavigator;

        public INavigationJournal Journal => _journal;

        public Uri CurrentTarget => _journal.Current;

        /// <summary>The content view model of the current target.</summary>
        public object Content
        {
            get => _content;
            private set => SetField(ref _content, value);
        }

        public void Navigate(Uri target)
        {
            Navigate(target, null, null);
        }

        public async void Navigate(Uri target, object parameters, Action<bool> navigationCallback)
        {
            _journal.Add(target);
            var success = await Zeigen(target).ConfigureAwait(true);
            navigationCallback?.Invoke(success);
        }

        private async Task<bool> Zeigen(Uri target)
        {
            RaisePropertyChanged(nameof(CurrentTarget));
            try
            {
                var content = ActivatorUtilities.GetServiceOrCreateInstance(_serviceProvider, TargetType(target));
                Content = content;
                if (content is ViewModelBase loading)
                {
                    await loading.InitializeAsync().ConfigureAwait(true);
                }
            }
            catch (Exception ex)
            {
                Content = new NavigationErrorReportViewModel(target, ex);
                NavigationFailed?.Invoke(this, new NavigationFailedEventArgs(target, ex));
                return false;
            }

            Navigated?.Invoke(this, new NavigationEventArgs(target));
            return true;
        }

        private static Type TargetType(Uri target)
        {
            var name = target.OriginalString.StartsWith("navigation:", StringComparison.Ordinal) ? target.OriginalString.Substring("navigation:".Length) : null;
            return AppDomain.CurrentDomain.GetAssemblies().Select(a => name == null ? null : a.GetType(name, false)).FirstOrDefault(t => t != null)
                   ?? throw new InvalidOperationException($"No content is known under {target}.");
        }
    }
}
