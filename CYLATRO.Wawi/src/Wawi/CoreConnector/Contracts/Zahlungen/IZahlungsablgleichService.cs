using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.Wawi.CoreConnector.Contracts.Zahlungen
{
    /// <summary>
    /// The payment matching as the client's core connector starts it: a silent fetch of the accounts' transactions that
    /// need no interaction, with their import filters and the automatic matching.
    /// </summary>
    public interface IZahlungsablgleichService
    {
        Task OpenSilentAsync(CancellationToken cancellationToken = default);
    }
}
