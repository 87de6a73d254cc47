using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.UserManagement.Contracts
{
    /// <summary>
    /// A user of the program.
    /// </summary>
    public interface IUserAccount
    {
        BenutzerKey BenutzerKey { get; }
    }
}
