/*
 * Keeps at most one eBay sync session per service instance. A session manager is created only
 * while none is held and kept only if StartSession succeeds; StopSessionAsync ends it and clears
 * the field so a later start can succeed. All work runs synchronously, the returned tasks are
 * already completed, and the tokens are not read.
 */
using System.Threading;
using System.Threading.Tasks;
using melveFen.Classes.UniqueSessionManager;
using CYLATRO.Wawi.CoreConnector.Contracts.MarktplatzEbayCom;

namespace melveFen.Classes.CppConnector;

internal sealed class EbaySyncSessionService : IEbaySyncSessionService
{
    private UniqueEbaySessionManager? _uniqueEbaySessionManager;

    public Task<bool> TryStartSessionAsync(string info, CancellationToken cancellationToken = default)
    {
        if (_uniqueEbaySessionManager is not null)
        {
            return Task.FromResult(false);
        }

        _uniqueEbaySessionManager = new UniqueEbaySessionManager(info);

        if (_uniqueEbaySessionManager.StartSession())
        {
            return Task.FromResult(true);
        }

        // Clearing the field after a failed start lets the next call try again instead of being
        // refused as already running.
        _uniqueEbaySessionManager = null;
        return Task.FromResult(false);
    }

    public Task StopSessionAsync(CancellationToken cancellationToken = default)
    {
        _uniqueEbaySessionManager?.EndSession();
        _uniqueEbaySessionManager = null;

        return Task.CompletedTask;
    }
}
