using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.UserManagement.Contracts;
using prireTec;

namespace CYLATRO.Wawi.UserManagement
{
    /// <summary>
    /// The user logged in to the program: the one the login set up the connection with (<see cref="BenutzerManager" />); none
    /// before the login.
    /// </summary>
    public class UserAccountService : IUserAccountService
    {
        public IUserAccount CurrentUser => BenutzerManager.Current.kAngemeldeterBenutzer > 0 ? new UserAccount(new BenutzerKey(BenutzerManager.Current.kAngemeldeterBenutzer)) : null;
    }
}
