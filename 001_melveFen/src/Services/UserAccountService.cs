using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.UserManagement.Contracts;
using prireTec;

namespace melveFen.Services
{
    /// <summary>
    /// The user logged in to the program (<see cref="DB.kAngemeldeterBenutzer" />); none before the login.
    /// </summary>
    public class UserAccountService : IUserAccountService
    {
        public IUserAccount CurrentUser => DB.kAngemeldeterBenutzer > 0 ? new UserAccount(new BenutzerKey(DB.kAngemeldeterBenutzer)) : null;

        private sealed class UserAccount : IUserAccount
        {
            public UserAccount(BenutzerKey benutzerKey)
            {
                BenutzerKey = benutzerKey;
            }

            public BenutzerKey BenutzerKey { get; }
        }
    }
}
