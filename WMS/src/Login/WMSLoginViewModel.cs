/*
 * Drives a login screen where a profile, a Mandant and a Warenlager must all be selected before
 * credentials are accepted. Choosing a Mandant connects to it and reloads the Warenlager list, and
 * the filter depends on whether the application is Packtisch. When the profile list refreshes and
 * nothing is selected, a single profile is built from stored settings and selected. After a
 * successful login, warehouse state is loaded, recent Lieferscheine are queued into the Versand
 * store, and ListLabel starts initializing in the background.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using privaNix;
using melveFen.Classes.Ausgabe.ListLabel;
using static melveFen.Classes.License.Config;
using melveFen.Core.Interfaces;
using melveFen.WPF.Login;
using prireTec.classes.solsaTec;
using cyteVo;
using mellaRel.StructsAndEnums;
using lanvaFen;
using lanvaFen.Registry;
using WMS.Core;
using WMS.Core.Hilfsklassen;

namespace WMS.Login
{
    /// <summary>
    /// Adds a Warenlager step to the base login flow and its own validator, so every selection
    /// change also affects whether login is allowed.
    /// </summary>
    public class WMSLoginViewModel : LoginViewModelBase
    {
        #region Events

        /// <summary>
        /// Only ever raised with values forwarded from another ShowActiveUsersEventArgs, as
        /// RaiseRequestShowActiveUsers shows.
        /// </summary>
        public event EventHandler<ShowActiveUsersEventArgs> RequestShowActiveUsers;

        #endregion Events

        public WMSLoginViewModel(Applikation activeApplication)
            : base(activeApplication)
        {
            this.LoginValidator = new WMSLoginValidator(this);
            // Turns on the extra selection that CanLogin and AutostartAnalyzeProcesses rely on.
            this.UseWarenlagerSelection = true;
        }

        #region Protected-Methods

        protected override bool CanLogin(object parameter)
        {
            // Any missing selection blocks login before the credentials are even looked at.
            if (this.CurrentSelectedProfile == null || this.CurrentSelectedMandant == null || this.CurrentSelectedWarenlager == null)
            {
                return false;
            }

            // Whitespace-only input such as "   " counts as empty, so that name or password also
            // blocks login.
            return !string.IsNullOrWhiteSpace(this.Benutzername) &&
                   !string.IsNullOrWhiteSpace(this.Password);
        }

        protected override void OnAfterLogin()
        {
            base.OnAfterLogin();
            // Runs synchronously before the background task starts, so any exception thrown here
            // stops ListLabel from being initialized.
            this.AutostartAnalyzeProcesses();
            // Not awaited, so the login completes without waiting for initialization.
            Task.Factory.StartNew(ListLabelInitializer.Instance.Initialize);
        }

        protected override void OnSelectedMandantChanged()
        {
            base.OnSelectedMandantChanged();

            if (this.CurrentSelectedMandant != null)
            {
                // Passes the application given to the constructor, which picks the filter used in
                // RefreshWarenlager.
                this.RefreshWarenlager(this.ActiveApplication);
            }
            else
            {
                // Clearing the list on deselection keeps lagers from the previous Mandant out of
                // the selection.
                this.WarenlagerList = null;
            }
        }

        protected override void OnAfterProfileListRefreshed()
        {
            base.OnAfterProfileListRefreshed();

            if (this.CurrentSelectedProfile == null)
            {
                // Runs only when nothing is selected, so an existing selection is never replaced.
                this.LoadProfiles();
            }
        }

        #endregion Protected-Methods

        #region Private-Methods

        private void AutostartAnalyzeProcesses()
        {
            // If any of the three global objects is missing, no warehouse is loaded and nothing is
            // queued.
            if (GlobalWMS.Instance.DruckWorker == null || GlobalWMS.Instance.VersandWorker == null || GlobalWMS.Instance.ArbeitsplatzInfos == null)
            {
                return;
            }

            // CanLogin guarantees the selected Warenlager is non-null here.
            GlobalWMS.Instance.LoadWarenlager(this.CurrentSelectedWarenlager.kWarenLager);

            // The count of 20 is the only limit on how many Lieferscheine get queued below.
            var lieferscheine = cylatroLieferscheinList.GetLastXWithoutLsPos(20);

            GlobalWMS.Instance.checkWEPlatz();

            foreach (var lieferschein in lieferscheine)
            {
                GlobalWMS.Instance.AddToVersandSpeicher(lieferschein);
            }
        }

        private void LoadProfiles()
        {
            RegistryProfilModel registryProfilModel;

            // The Environment setting must equal this literal exactly; any other value, including
            // a missing one, takes the Testumgebung branch.
            if (SettingsStore.Read("Environment", NodePath.Settings) == "Production Server 1")
            {
                cylatroRegistry.Select(RegistryNode.CURRENT_USER, "Settings", true);

                RegistryProfilModel registryProfilModel1 = new RegistryProfilModel();
                registryProfilModel1.Name = "Production Server 1";
                registryProfilModel1.LastMandant = Obfuscator.Deobfuscate(cylatroRegistry.GetValue("8395130317171602200500"));
                registryProfilModel1.Server = Obfuscator.Deobfuscate(cylatroRegistry.GetValue("83917016"));
                registryProfilModel1.User = Obfuscator.Deobfuscate(cylatroRegistry.GetValue("89930206160111051704"));
                registryProfilModel1.Password = Obfuscator.Deobfuscate(cylatroRegistry.GetValue("89950016150402072017001005"));
                registryProfilModel1.Description = "Production Server 1";
                registryProfilModel = registryProfilModel1;
            }
            else
            {
                RegistryProfilModel registryProfilModel2 = new RegistryProfilModel();
                registryProfilModel2.Name = "Testumgebung";
                registryProfilModel2.LastMandant = Obfuscator.Deobfuscate(SettingsStore.Read("8395130317171602200500", NodePath.Settings));
                registryProfilModel2.Server = Obfuscator.Deobfuscate(SettingsStore.Read("89151218", NodePath.Settings));
                registryProfilModel2.User = Obfuscator.Deobfuscate(SettingsStore.Read("83890516071717", NodePath.Settings));
                registryProfilModel2.Password = Obfuscator.Deobfuscate(SettingsStore.Read("891017051510100218", NodePath.Settings));
                registryProfilModel2.Description = "Testumgebung";
                registryProfilModel = registryProfilModel2;
            }

            // Adding the profile before selecting it makes the selected item one that the list
            // actually contains.
            this.ProfileList.Add(registryProfilModel);
            this.CurrentSelectedProfile = registryProfilModel;
        }

        private void OnShowActiveUsers(object sender, ShowActiveUsersEventArgs e)
        {
            this.RaiseRequestShowActiveUsers(e.Licence, e.CountLicences);
        }

        private void RefreshWarenlager(Applikation activeApplication)
        {
            // Connects first so that the Warenlager queries run against the newly selected
            // Mandant.
            this.ConnectToSelectedMandant();

            try
            {
                IEnumerable<cylatroWarenlager> cylatroWarenlager;

                if (activeApplication != Applikation.Packtisch)
                {
                    cylatroWarenlager = cylatroWarenlagerList.FindByLagerplatzVerwaltung(true);
                }
                else
                {
                    // Packtisch keeps only lagers where nFulfillment, kQuellLager and kZielLager
                    // are all 0.
                    cylatroWarenlager = cylatroWarenlagerList.FindAll().Where(lager => lager.nFulfillment == 0 && lager.kQuellLager == 0 && lager.kZielLager == 0);
                }

                // For Packtisch a lager must be non-WMS and active; for other applications being
                // active is enough. Example: an active WMS lager passes for other applications but
                // is dropped for Packtisch.
                this.WarenlagerList = new ObservableCollection<cylatroWarenlager>(cylatroWarenlager.Where(lager => (activeApplication != Applikation.Packtisch || !lager.IstWMSLager) && lager.Aktiv));
            }
            catch (Exception ex)
            {
                this.WarenlagerList = null;
                this.LoginValidator.Error = "Die Warenlager konnten nicht geladen werden: " + ex.Message;
                // The message is set on the validator, so the change is raised here by hand to
                // make the bound Error update.
                this.OnPropertyChanged(nameof(this.Error));
            }
        }

        private void RaiseRequestShowActiveUsers(Applications licence, int countLicences)
        {
            // Copying the delegate reads the event only once, so the same handler list is both
            // checked and invoked.
            var handler = this.RequestShowActiveUsers;

            handler?.Invoke(this, new ShowActiveUsersEventArgs(licence, countLicences));
        }

        #endregion Private-Methods
    }
}
