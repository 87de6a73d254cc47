using System;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.UserManagement.Contracts;

namespace CYLATRO.Wawi.UserManagement
{
    /// <summary>
    /// A user of the program by its key; his name is read when it is asked for.
    /// </summary>
    public class UserAccount : IUserAccount
    {
        private readonly Func<string> _userDisplayName;

        public UserAccount(BenutzerKey benutzerKey, Func<string> userDisplayName = null)
        {
            BenutzerKey = benutzerKey;
            _userDisplayName = userDisplayName;
        }

        public BenutzerKey BenutzerKey { get; }

        public string UserDisplayName => _userDisplayName?.Invoke();
    }
}
