using CYLATRO.Data.Contracts.TransferObjects.Authorization;

namespace CYLATRO.Wawi.UserManagement.Contracts
{
    /// <summary>
    /// The user logged in to the program.
    /// </summary>
    public interface IUserAccountService
    {
        IUserAccount CurrentUser { get; }

        /// <summary>Whether the logged-in user holds the right.</summary>
        bool AuthorizeCurrentUser(BenutzerRecht recht);
    }
}
