using CYLATRO.Domain.Contracts.Services.Authorization;
using CYLATRO.Shared.Application;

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

        /// <summary>
        /// Which program runs: the desktop program, the GUI or a console host.
        /// </summary>
        WawiApplicationHost ApplicationHost { get; }
    }
}
