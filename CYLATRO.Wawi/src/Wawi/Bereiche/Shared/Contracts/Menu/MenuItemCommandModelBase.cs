/*
 * Base for menu commands: a subclass registers rights, licences and feature flags, typically in
 * its constructor, and CanExecute checks them all on every call, fetching the licence,
 * feature-flag and rights services from the DI container each time. Execute repeats that check
 * before starting OnExecuteAsync. WPF asks CanExecute again whenever CommandManager suggests a
 * requery, so a change in rights or licences shows without rebuilding the menu.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.FeatureFlags;
using CYLATRO.Shared.Localization;
using CYLATRO.Wawi.Contracts.Authorization;
using CYLATRO.Wawi.FeatureFlags.Core.Contracts.ApplicationsServices;
using CYLATRO.Wawi.License.Core.Contracts;

namespace CYLATRO.Wawi.Bereiche.Shared.Contracts.Menu
{
    /// <summary>
    /// An entry of an area's menu. It can run only while the user has every right added by <see cref="AddClaim" />,
    /// every licence bound by <see cref="BindLicense{TLicenseKey}" /> is valid, every bound feature flag is activated,
    /// and <see cref="OnCanExecute" /> agrees.
    /// </summary>
    public abstract class MenuItemCommandModelBase : ICommand
    {
        /// <summary>
        /// Filled by AddClaim, BindLicense and BindFeatureFlag; each list is tested with All, so an
        /// empty list sets no condition.
        /// </summary>
        private readonly List<BenutzerRecht> _claims = new List<BenutzerRecht>();
        private readonly List<Func<ILicenseServiceV2, bool>> _licenses = new List<Func<ILicenseServiceV2, bool>>();
        private readonly List<FeatureFlag> _featureFlags = new List<FeatureFlag>();

        protected MenuItemCommandModelBase(MenuKey menuKey, LocalizedString title)
        {
            MenuKey = menuKey;
            Title = title;
        }

        public event EventHandler CanExecuteChanged
        {
            // Forwarded to CommandManager.RequerySuggested, so the command raises no event of its
            // own and relies on WPF's requery.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public MenuKey MenuKey { get; }

        public LocalizedString Title { get; }

        public virtual IconData Icon { get; }

        public virtual string Tooltip { get; }

        protected void AddClaim(BenutzerRecht recht)
        {
            _claims.Add(recht);
        }

        protected void BindLicense<TLicenseKey>(TLicenseKey licenseKey)
        {
            // The type argument TLicenseKey selects the licence; the check is stored as a delegate
            // and runs at each CanExecute, so the licence's current state counts.
            _licenses.Add(service => service.GetLicenseByKey<TLicenseKey>().IsValid());
        }

        protected void BindFeatureFlag(FeatureFlag featureFlag)
        {
            _featureFlags.Add(featureFlag);
        }

        public bool CanExecute(object parameter)
        {
            var licenseService = DiContainer.Instance.GetInstance<ILicenseServiceV2>();
            var featureFlagService = DiContainer.Instance.GetInstance<IFeatureFlagService>();
            var rechtService = DiContainer.Instance.GetInstance<IBenutzerRechtService>();
            // All and && short-circuit in order: licences, then flags, then rights, so
            // OnCanExecute runs only once all of these pass.
            return _licenses.All(license => license(licenseService))
                && _featureFlags.All(featureFlagService.IsFeatureActivated)
                && _claims.All(rechtService.HatRecht)
                && OnCanExecute();
        }

        public async void Execute(object parameter)
        {
            // Checked again because anyone can call ICommand.Execute directly; if the command is
            // no longer allowed, nothing runs.
            if (CanExecute(parameter))
            {
                // No cancellation is passed; ConfigureAwait(true) resumes on the captured context,
                // which for a menu click is the UI thread.
                await OnExecuteAsync(CancellationToken.None).ConfigureAwait(true);
            }
        }

        protected virtual bool OnCanExecute()
        {
            return true;
        }

        protected abstract Task OnExecuteAsync(CancellationToken cancellationToken);
    }
}
