/*
 * Login view model for the MDE service that also loads and stores network settings for each
 * warehouse in the registry: auto start, server port and server interface. When the selected
 * warehouse changes, the property-changed handler reads the three values into a RegistryWarenlager
 * holder. They are read from a key built from the profile path, profile name, Mandant and
 * warehouse key. SaveNetworkSettings writes the holder back to the same key. The holder is rebuilt
 * whenever the selected warehouse object is no longer the one it wraps, so loading and saving both
 * work on the current selection.
 */
namespace drariLin.Login
{
    using prireTec.classes.solsaTec;
    using cyteVo;

    using lanvaFen.Registry;

    using Microsoft.Win32;

    using System.ComponentModel;

    using WMS.Login;

    /// <summary>
    /// Das Model für das Login des MDE Services in der Taskleiste.
    /// </summary>
    public class MdeLoginViewModel : WMSLoginViewModel
    {
        /// <summary>
        /// Cached holder for the current warehouse's settings; only the
        /// CurrentSelectedRegistryWarenlager getter replaces it.
        /// </summary>
        private RegistryWarenlager _currentSelectedRegistryWarenlager;
        public MdeLoginViewModel()
            : base(Applikation.WMS_MDE)
        {
            MdeLoginValidator validator = new MdeLoginValidator(this);
            LoginValidator = validator;

            UseWarenlagerSelection = true;
            LogoutTooltipText = "Beendet CYLATRO-WMS-Mobile-WebServer.";

            // Subscribing to its own PropertyChanged lets a warehouse change load that warehouse's
            // stored settings.
            PropertyChanged += OnPropertyChanged;
        }

        protected override void OnAfterLogin()
        {
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Only a change of CurrentSelectedWarenlager triggers a reload; changes to all other
            // properties are ignored.
            if (propertyChangedEventArgs.PropertyName.Equals("CurrentSelectedWarenlager"))
            {
                using (RegistryKey registryKey = RegistryRepository.GetOrCreateRegistryKey(GetProfileWarenlagerPath()))
                {
                    // AutoStart is true only when the stored string is exactly "1", which matches
                    // the "1" or "0" written by SaveNetworkSettings.
                    CurrentSelectedRegistryWarenlager.AutoStart = RegistryRepository.GetString(registryKey, "AutoStart", false).Equals("1");
                    CurrentSelectedRegistryWarenlager.ServerPort = RegistryRepository.GetString(registryKey, "ServerPort", false);
                    CurrentSelectedRegistryWarenlager.ServerInterface = RegistryRepository.GetString(registryKey, "ServerInterface", false);
                }
            }
        }

        /// <summary>
        /// Needs a selected warehouse, profile and Mandant. For example, profile "Standard",
        /// kMandant 1 and kWarenLager 3 give "&lt;profile path&gt;\Standard\1\3".
        /// </summary>
        private string GetProfileWarenlagerPath()
        {
            var kWarenlager = CurrentSelectedWarenlager.kWarenLager;
            string strKWarenlager = kWarenlager.ToString();
            string profileName = CurrentSelectedProfile.Name;
            int Mandant = CurrentSelectedMandant.kMandant;
            return string.Format(@"{0}\{1}\{2}\{3}", lanvaFen.Registry.RegistryRepository.GetProfilePath, profileName, Mandant, strKWarenlager);
        }

        public RegistryWarenlager CurrentSelectedRegistryWarenlager
        {
            get
            {
                // The check uses object identity, so a different object for the same warehouse
                // still yields a fresh holder, and values not yet saved are dropped.
                if (_currentSelectedRegistryWarenlager == null
                    || !ReferenceEquals(_currentSelectedRegistryWarenlager.Warenlager, CurrentSelectedWarenlager))
                {
                    // A new holder starts with AutoStart false and null port and interface until
                    // the handler loads them.
                    _currentSelectedRegistryWarenlager = new RegistryWarenlager(CurrentSelectedWarenlager);
                }
                return _currentSelectedRegistryWarenlager;
            }
        }

        /// <summary>
        /// Uses the same key path as the loader, so the saved values are found again on the next
        /// warehouse selection.
        /// </summary>
        public void SaveNetworkSettings()
        {
            using (RegistryKey registryKey = RegistryRepository.GetOrCreateRegistryKey(GetProfileWarenlagerPath()))
            {
                RegistryRepository.SetString(registryKey, "AutoStart", CurrentSelectedRegistryWarenlager.AutoStart ? "1" : "0", false);
                RegistryRepository.SetString(registryKey, "ServerPort", CurrentSelectedRegistryWarenlager.ServerPort, false);
                RegistryRepository.SetString(registryKey, "ServerInterface", CurrentSelectedRegistryWarenlager.ServerInterface, false);
            }
        }
    }

    /// <summary>
    /// Plain holder pairing a warehouse with its three network settings; it does no registry access
    /// itself.
    /// </summary>
    public class RegistryWarenlager
    {
        public cylatroWarenlager Warenlager { get; set; }

        public RegistryWarenlager(cylatroWarenlager warenlager)
        {
            Warenlager = warenlager;
        }

        public bool AutoStart { get; set; }
        public string ServerPort { get; set; }
        public string ServerInterface { get; set; }
    }
}
