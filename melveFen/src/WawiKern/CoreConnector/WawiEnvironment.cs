using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Domain.Contracts.Services.Authorization;
using CYLATRO.Shared.Application;
using CYLATRO.Wawi.Contracts.Connection;
using CYLATRO.Wawi.Contracts.Environment;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.WawiKern.CoreConnector
{
    /// <summary>
    /// The environment of the desktop program: the profile of the user logged in (<see cref="DB.kAngemeldeterBenutzer"/>)
    /// at the current client (<see cref="cylatroMandant.AktuellerMandant"/>), as the authorization service builds
    /// it with its licences and permissions; built once per user.
    /// </summary>
    public class WawiEnvironment : IWawiEnvironment, IConnectionService
    {
        private readonly IAuthorizationService _authorizationService;
        private IUserProfile _userProfile;

        public WawiEnvironment(IAuthorizationService authorizationService)
        {
            _authorizationService = authorizationService;
        }

        public IUserProfile CurrentUserProfile
        {
            get
            {
                var kBenutzer = DB.kAngemeldeterBenutzer;
                if (kBenutzer == 0)
                {
                    return null;
                }
                if (_userProfile == null || _userProfile.AuthorizedBenutzerKey.kBenutzer != kBenutzer)
                {
                    _userProfile = _authorizationService.Login(new MandantKey(cylatroMandant.AktuellerMandant.kMandant), new BenutzerKey(kBenutzer)).Result;
                }
                return _userProfile;
            }
        }

        /// <summary>
        /// The desktop program, which logs in as the core (<see cref="melveFen.WPF.Login.WawiLoginViewModel"/>).
        /// </summary>
        public WawiApplicationHost ApplicationHost => WawiApplicationHost.Kern;

        /// <summary>
        /// The connection's user: <see cref="CurrentUserProfile" />.
        /// </summary>
        public IUserProfile CurrentAuthorizedUserProfile => CurrentUserProfile;
    }
}
