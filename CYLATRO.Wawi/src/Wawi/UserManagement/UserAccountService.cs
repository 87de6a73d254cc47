using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Wawi.CoreConnector.Contracts.UpdateTasks;
using CYLATRO.Wawi.UserManagement.Contracts;
using prireTec;

namespace CYLATRO.Wawi.UserManagement
{
    /// <summary>
    /// The user logged in to the program: the one the login set up the connection with (<see cref="BenutzerManager" />), named
    /// by his user record's name, of the company his user record names (tBenutzerFirma); none before the login. His rights are those of the core's <see cref="IRechteService" />.
    /// </summary>
    public class UserAccountService : IUserAccountService
    {
        private readonly IRechteService _rechteService;

        public UserAccountService(IRechteService rechteService)
        {
            _rechteService = rechteService;
        }

        public IUserAccount CurrentUser => BenutzerManager.Current.kAngemeldeterBenutzer > 0
            ? new UserAccount(new BenutzerKey(BenutzerManager.Current.kAngemeldeterBenutzer), () => BenutzerManager.Current.AngemeldeterBenutzer.cName,
                () => new FirmaKey(BenutzerManager.Current.AngemeldeterBenutzer.Firma.kFirma))
            : null;

        public bool AuthorizeCurrentUser(BenutzerRecht recht) => _rechteService.CheckRecht(recht);
    }
}
