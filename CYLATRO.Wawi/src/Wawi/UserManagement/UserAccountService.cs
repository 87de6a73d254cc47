using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.UserManagement.Contracts;
using prireTec;

namespace CYLATRO.Wawi.UserManagement
{
    /// <summary>
    /// The user logged in to the program: the one the login set up the connection with (<see cref="BenutzerManager" />).
    /// </summary>
    public class UserAccountService : IUserAccountService
    {
        public IUserAccount CurrentUser => new UserAccount(new BenutzerKey(BenutzerManager.Current.kAngemeldeterBenutzer));
    }
}
