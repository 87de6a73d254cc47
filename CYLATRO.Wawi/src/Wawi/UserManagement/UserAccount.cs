using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.UserManagement.Contracts;

namespace CYLATRO.Wawi.UserManagement
{
    /// <summary>
    /// A user of the program by its key.
    /// </summary>
    public class UserAccount : IUserAccount
    {
        public UserAccount(BenutzerKey benutzerKey)
        {
            BenutzerKey = benutzerKey;
        }

        public BenutzerKey BenutzerKey { get; }
    }
}
