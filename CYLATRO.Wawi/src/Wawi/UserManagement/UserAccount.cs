using System;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.UserManagement.Contracts;

namespace CYLATRO.Wawi.UserManagement
{
    /// <summary>
    /// A user of the program by its key; his name and his company are read when they are asked for.
    /// </summary>
    public class UserAccount : IUserAccount
    {
        private readonly Func<string> _userDisplayName;

        private readonly Func<FirmaKey> _primaryBenutzerFirmaKey;

        public UserAccount(BenutzerKey benutzerKey, Func<string> userDisplayName = null, Func<FirmaKey> primaryBenutzerFirmaKey = null)
        {
            BenutzerKey = benutzerKey;
            _userDisplayName = userDisplayName;
            _primaryBenutzerFirmaKey = primaryBenutzerFirmaKey;
        }

        public BenutzerKey BenutzerKey { get; }

        public string UserDisplayName => _userDisplayName?.Invoke();

        public FirmaKey PrimaryBenutzerFirmaKey => _primaryBenutzerFirmaKey?.Invoke();
    }
}
