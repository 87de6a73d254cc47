using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.Wawi.Login.Contracts.ApplicationServices
{
    /// <summary>
    /// The database tool, as the login starts it.
    /// </summary>
    public interface IDbToolService
    {
        /// <summary>Starts the tool; null when it is not there or does not start.</summary>
        Task<Process> OpenDatabaseToolAsync(CancellationToken cancellationToken = default);
    }
}
