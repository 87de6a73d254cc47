using CYLATRO.Domain.Contracts.Services.Authorization;

namespace CYLATRO.Wawi.Contracts.Connection
{
    /// <summary>
    /// The connection of the desktop program: who is logged in.
    /// </summary>
    public interface IConnectionService
    {
        IUserProfile CurrentAuthorizedUserProfile { get; }
    }
}
