using System;
using CYLATRO.Shared.Application;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using melveFen.Classes.License;
using static melveFen.Classes.License.Config;
using melveFen.WPF.Login.Resources;
using prireTec;
using prireTec.classes.solsaTec;
using cyteVo;
using lanvaFen.Registry;
using talteNorWPF.MVVM.Dialog;

namespace melveFen.WPF.Login
{
    /// <summary>
    /// The login of a program: database profile, client company (Mandant), optionally a
    /// warehouse, user name and password. The login command checks the user against the client
    /// company's database and the program's licence.
    /// </summary>
    public class LoginViewModelBase : ILoginViewModel, INotifyPropertyChanged, IDataErrorInfo
    {
        private RegistryProfilModel _currentSelectedProfile;
        private cylatroMandant _currentSelectedMandant;
        private ObservableCollection<cylatroMandant> _torsatornList;
        private ObservableCollection<cylatroWarenlager> _warenlagerList;
        private cylatroWarenlager _currentSelectedWarenlager;
        private string _benutzername;
        private string _password;

        public LoginViewModelBase(Applikation activeApplication)
        {
            ActiveApplication = activeApplication;
            ProfileList = new ObservableCollection<RegistryProfilModel>();
            LoginValidator = new LoginValidator(this);
            LoginCommand = new Command(_ => Login(), CanLogin);
            OpenDbToolCommand = new Command(_ => RequestOpenDbTool?.Invoke(this, EventArgs.Empty), _ => true);
            CancelCommand = new Command(_ => RequestClose?.Invoke(this, new CloseEventArgs(ProcessState.Cancel)), _ => true);
        }

        /// <summary>The login of the desktop program, from the host that it runs in.</summary>
        public LoginViewModelBase(WawiApplicationHost applicationHost)
            : this(Applikation.Wawi)
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler RequestOpenDbTool;

        public event EventHandler<CloseEventArgs> RequestClose;

        public Applikation ActiveApplication { get; }

        public LoginValidator LoginValidator { get; set; }

        public ICommand LoginCommand { get; }

        public ICommand OpenDbToolCommand { get; }

        public ICommand CancelCommand { get; }

        public bool UseEncryptedPassword { get; set; }

        public bool UseSaveProfileAfterLogin { get; set; }

        public bool UseWarenlagerSelection { get; set; }

        public string LogoutTooltipText { get; set; }

        public cylatroBenutzer ValidatedUser { get; private set; }

        public bool LoginSuccessful { get; private set; }

        public ObservableCollection<RegistryProfilModel> ProfileList { get; }

        public RegistryProfilModel CurrentSelectedProfile
        {
            get => _currentSelectedProfile;
            set
            {
                _currentSelectedProfile = value;
                OnPropertyChanged();
                RefreshTorsatornList();
            }
        }

        /// <summary>The client companies on the selected profile's server; null when it cannot be read.</summary>
        public ObservableCollection<cylatroMandant> TorsatornList
        {
            get => _torsatornList;
            private set
            {
                _torsatornList = value;
                OnPropertyChanged();
            }
        }

        public cylatroMandant CurrentSelectedMandant
        {
            get => _currentSelectedMandant;
            set
            {
                _currentSelectedMandant = value;
                OnPropertyChanged();
                OnSelectedMandantChanged();
            }
        }

        public ObservableCollection<cylatroWarenlager> WarenlagerList
        {
            get => _warenlagerList;
            set
            {
                _warenlagerList = value;
                OnPropertyChanged();
            }
        }

        public cylatroWarenlager CurrentSelectedWarenlager
        {
            get => _currentSelectedWarenlager;
            set
            {
                _currentSelectedWarenlager = value;
                OnPropertyChanged();
            }
        }

        public string Benutzername
        {
            get => _benutzername;
            set
            {
                _benutzername = value;
                OnPropertyChanged();
            }
        }

        public string Password
        {
            get => _password;
            set
            {
                _password = value;
                OnPropertyChanged();
            }
        }

        /// <summary>The error of the last check, kept by the validator.</summary>
        public string Error => LoginValidator.Error;

        string IDataErrorInfo.this[string columnName] => null;

        /// <summary>
        /// Reads the database profiles saved under the profile path, one key per profile.
        /// </summary>
        public void RefreshProfileList()
        {
            ProfileList.Clear();
            var profilesKey = RegistryRepository.GetOrCreateRegistryKey(RegistryRepository.GetProfilePath);
            foreach (var name in profilesKey.GetSubKeyNames())
            {
                var key = profilesKey.OpenSubKey(name);
                ProfileList.Add(new RegistryProfilModel
                {
                    Name = name,
                    Description = RegistryRepository.GetString(key, "Beschreibung", false),
                    Server = RegistryRepository.GetString(key, "Server", false),
                    User = RegistryRepository.GetString(key, "Benutzer", false),
                    Password = RegistryRepository.GetString(key, "Passwort", true),
                    LastMandant = RegistryRepository.GetString(key, "LetzterMandant", false)
                });
            }

            OnAfterProfileListRefreshed();
        }

        /// <summary>Connects to the selected client company's database.</summary>
        public void ConnectToSelectedMandant()
        {
            DB.SetupConnection(CurrentSelectedProfile.Server, CurrentSelectedMandant.cDB, CurrentSelectedProfile.User,
                CurrentSelectedProfile.Password);
        }

        protected virtual bool CanLogin(object parameter)
        {
            return CurrentSelectedProfile != null && CurrentSelectedMandant != null &&
                   !string.IsNullOrWhiteSpace(Benutzername) && !string.IsNullOrWhiteSpace(Password);
        }

        protected virtual void OnAfterLogin()
        {
        }

        protected virtual void OnSelectedMandantChanged()
        {
        }

        protected virtual void OnAfterProfileListRefreshed()
        {
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The licence that a login to the program takes a seat of.
        /// </summary>
        protected Applications Licence
        {
            get
            {
                switch (ActiveApplication)
                {
                    case Applikation.Wawi:
                        return Applications.WAWI;
                    case Applikation.Packtisch:
                        return Applications.Packtisch;
                    case Applikation.WMSMDE:
                    case Applikation.WMS_MDE:
                        return Applications.Unified_WMS_Mobile_Connector;
                    default:
                        return Applications.WMS;
                }
            }
        }

        private void RefreshTorsatornList()
        {
            TorsatornList = null;
            LoginValidator.Error = null;
            if (CurrentSelectedProfile == null || !LoginValidator.ValidateSqlConnectivity(CurrentSelectedProfile))
            {
                return;
            }

            var mandanten = new cylatroMandantList();
            mandanten.fillListFromDB("SELECT * FROM " + LoginValidator.ProfilDatenbank + ".dbo.tMandant", true);
            TorsatornList = new ObservableCollection<cylatroMandant>(mandanten);
            CurrentSelectedMandant = TorsatornList.FirstOrDefault(mandant =>
                string.Equals(mandant.cDB, CurrentSelectedProfile.LastMandant, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Checks the inputs, the user's credentials in the client company's database and the
        /// licence; on success the user counts as logged in.
        /// </summary>
        private void Login()
        {
            LoginSuccessful = false;
            ValidatedUser = null;
            // Without a client list the profile's server was not reached; that error stays.
            if (TorsatornList == null && !string.IsNullOrWhiteSpace(LoginValidator.Error))
            {
                OnPropertyChanged(nameof(Error));
                return;
            }

            LoginValidator.Error = null;
            if (!LoginValidator.ValidateInput())
            {
                OnPropertyChanged(nameof(Error));
                return;
            }

            try
            {
                ConnectToSelectedMandant();
                ValidatedUser = UseEncryptedPassword
                    ? FindUserWithStoredPassword()
                    : cylatroBenutzer.Login(Benutzername, Password);
            }
            catch (Exception ex)
            {
                LoginValidator.Error = LoginResources.Label_Error_ValidateUserCredentials_BenutzerdatenKonnteNichtGeprüftWerden;
                Trace.WriteLine(LoginValidator.Error + ": " + ex.Message);
            }

            if (ValidatedUser == null)
            {
                LoginValidator.Error = LoginValidator.Error ?? LoginResources.Label_Error_ValidateUserCredentials_BenutzernameKennwortFalsch;
            }
            else if (!Handler.HasLicense(Licence))
            {
                ValidatedUser = null;
                LoginValidator.Error = string.Format("Keine gültige Lizenz für {0}.", Licence);
            }

            OnPropertyChanged(nameof(Error));
            if (ValidatedUser == null)
            {
                return;
            }

            DB.kAngemeldeterBenutzer = ValidatedUser.kBenutzer;
            // The secure vault derives the user's keys from the password typed in; a stored password is not that one.
            BenutzerManager.Current.DecryptedBenutzerPassword = UseEncryptedPassword ? null : Password;
            LoginSuccessful = true;
            OnAfterLogin();
            RequestClose?.Invoke(this, new CloseEventArgs(ProcessState.Ok));
        }

        /// <summary>
        /// The user whose login is the user name and whose stored (encrypted) password is the
        /// password given, else null.
        /// </summary>
        private cylatroBenutzer FindUserWithStoredPassword()
        {
            var benutzer = new cylatroBenutzer();
            benutzer.fillFromDB("SELECT * FROM " + LoginValidator.ProfilDatenbank + ".dbo.tBenutzer WHERE cLogin = @cLogin", true,
                new pelriTix("@cLogin", Benutzername));
            return benutzer.FilledFromDB && benutzer.cPasswort == Password ? benutzer : null;
        }

        /// <summary>A command that runs an action when its condition allows.</summary>
        private sealed class Command : ICommand
        {
            private readonly Action<object> _execute;
            private readonly Predicate<object> _canExecute;

            public Command(Action<object> execute, Predicate<object> canExecute)
            {
                _execute = execute;
                _canExecute = canExecute;
            }

            public event EventHandler CanExecuteChanged
            {
                add => CommandManager.RequerySuggested += value;
                remove => CommandManager.RequerySuggested -= value;
            }

            public bool CanExecute(object parameter) => _canExecute(parameter);

            public void Execute(object parameter) => _execute(parameter);
        }
    }
}
