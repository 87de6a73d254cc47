using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.UserManagement.Contracts;

namespace CYLATRO.Wawi.UserManagement
{
    /// <summary>
    /// A user of the program by its key.
    /// </summary>
    public class UserAccount : IUserAccount
    {
        public UserAccount(BenutzerKey benutzerKey, string userDisplayName = null)
        {
            BenutzerKey = benutzerKey;
            UserDisplayName = userDisplayName;
        }

        public BenutzerKey BenutzerKey { get; }

        public string UserDisplayName { get; }
    }
}
