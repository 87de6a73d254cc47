using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.Wawi.CoreConnector.Contracts.MarktplatzEbayCom
{
    /// <summary>
    /// The session that lets only one client at a time run the eBay sync.
    /// </summary>
    public interface IEbaySyncSessionService
    {
        /// <summary>Takes the session; false when it could not be taken (another client holds it).</summary>
        Task<bool> TryStartSessionAsync(string info, CancellationToken cancellationToken = default);

        /// <summary>Releases the session taken.</summary>
        Task StopSessionAsync(CancellationToken cancellationToken = default);
    }
}
