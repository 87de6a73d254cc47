namespace CYLATRO.Domain.Wawi.Services.Authorization
{
    using CYLATRO.Data.Contracts.Gateways.Benutzer;
    using CYLATRO.Data.Contracts.Gateways.Mandant;
    using CYLATRO.Data.Contracts.Keys;
    using CYLATRO.Domain.Contracts;
    using CYLATRO.Domain.Contracts.Services.Authorization;
    using CYLATRO.Domain.Contracts.Services.Base;
    using CYLATRO.Domain.Contracts.Services.License;
    using CYLATRO.Shared.TransferObject.Identity;
    using System.Linq;

    internal class AuthorizationService : DomainServiceBase, IAuthorizationService
    {
        private readonly IDataObfuscator _dataObfuscator;
        private readonly IBenutzerDataGateway _benutzerDataGateway;
        private readonly IMandantDataGateway _mandantDataGateway;
        private readonly ILicenseService _licenseService;
        private readonly IBenutzerBerechtigungService _benutzerBerechtigungService;

        public AuthorizationService(IDataObfuscator dataObfuscator,
            IBenutzerBerechtigungService benutzerBerechtigungService,
            IBenutzerDataGateway benutzerDataGateway,
            IMandantDataGateway mandantDataGateway,
            ILicenseService licenseService)
        {
            _dataObfuscator = dataObfuscator;
            _benutzerBerechtigungService = benutzerBerechtigungService;
            _benutzerDataGateway = benutzerDataGateway;
            _mandantDataGateway = mandantDataGateway;
            _licenseService = licenseService;
        }

        /// <summary>
        /// Prüft, ob der Benutzer auf den angegebenen Torsatorn Zugriff hat.
        /// 
        /// Administratoren haben Zugriff auf alle Torsatorn
        /// Außerdem hat jeder Benutzer Zugriff auf alle Torsatorn, auf denen er aktiv ist
        /// </summary>
        /// <param name="mandantKey">Mandant, auf den zugegriffen werden soll</param>
        /// <param name="benutzerKey">Benutzer, dessen Zugriff überprüft werden soll</param>
        /// <returns>true, wenn der Benutzer Zugriff hat</returns>
        private bool HasUserAccessToMandant(MandantKey mandantKey, BenutzerKey benutzerKey)
        {
            //hat Benutzer die Adminrechte im ERP -> kann alle Torsatorn sehen
            // oder Mandant wird explizit für den Benutzer freigegeben
            var hasAccess = _benutzerBerechtigungService.IsUserAdmin(benutzerKey) ||
                            _mandantDataGateway.HasActiveUser(benutzerKey, mandantKey);
            return hasAccess;
        }

        /// <summary>
        /// Both inputs are checked before the database lookup, so a missing credential or an unset
        /// Mandant never reaches the gateway.
        /// </summary>
        public ServiceResponse<IUserProfile> Login(MandantKey mandantKey, IWawiLoginCredentials loginCredentials)
        {
            if (loginCredentials == null)
            {
                return new ServiceResponse<IUserProfile>(null, "Es wurden keine gueltigen Logindaten für den Prozess angegeben.");
            }

            if (IdentityKey.IsNullOrNew(mandantKey))
            {
                return new ServiceResponse<IUserProfile>(null, "Es wurde kein gueltiger Mandant fuer den Loginprozess angegeben.");
            }

            var benutzer = _benutzerDataGateway.GetBenutzerByNameAndPassword(loginCredentials.WawiUserName, loginCredentials.WawiUserPassword);
            // Credentials that match no user yield no Benutzer, or one with a null or new key.
            if (benutzer != null && !IdentityKey.IsNullOrNew(benutzer.BenutzerKey))
            {
                // After authentication, the key-based overload performs the access check and
                // builds the profile.
                return Login(mandantKey, benutzer.BenutzerKey);
            }

            return new ServiceResponse<IUserProfile>(null, "Login fehlgeschlagen. Bitte prüfen Sie Benutzername und Kennwort.");
        }

        /// <summary>
        /// This overload checks no password. Callers must already have authenticated benutzerKey.
        /// </summary>
        public ServiceResponse<IUserProfile> Login(MandantKey mandantKey, BenutzerKey benutzerKey)
        {
            var hasAccess = HasUserAccessToMandant(mandantKey, benutzerKey);
            if (!hasAccess)
            {
                return new ServiceResponse<IUserProfile>(null, "Benutzer besitzt keine Zugriffsrechte auf diesen Torsatorn.");
            }

            // Access to the Mandant alone is not enough: the user also needs a primary Firma
            // there, or login is refused.
            var firmaKey = _mandantDataGateway.GetPrimaryBenutzerFirmaKey(benutzerKey, mandantKey);
            if (IdentityKey.IsNullOrNew(firmaKey))
            {
                return new ServiceResponse<IUserProfile>(null, "Benutzer besitzt keine primäre Firma auf diesem Torsatorn. Ggf. ist die Firma deaktiviert worden? Login nicht möglich.");
            }

            // Every product licence is attached to the profile, including invalid or expired ones.
            // Validity is left to the consumers via IsValid.
            var productLicenses = _licenseService.GetAllProductLicenses().ToList();
            var permissions = _benutzerBerechtigungService.GetUserPermissions(benutzerKey);
            var userProfile = new WawiUserProfile(benutzerKey, firmaKey, mandantKey, productLicenses, permissions);

            return new ServiceResponse<IUserProfile>(userProfile);
        }
    }
}
