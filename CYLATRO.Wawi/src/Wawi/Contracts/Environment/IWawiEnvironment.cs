using CYLATRO.Domain.Contracts.Services.Authorization;

namespace CYLATRO.Wawi.Contracts.Environment
{
    /// <summary>
    /// The environment the program runs in.
    /// </summary>
    public interface IWawiEnvironment
    {
        /// <summary>
        /// The profile of the signed-in user; null while nobody is signed in.
        /// </summary>
        IUserProfile CurrentUserProfile { get; }
    }
}
