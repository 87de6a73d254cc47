using System;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Wawi.Sync.Core.Contracts;
using CYLATRO.Wawi.Sync.Core.Services;
using CYLATRO.Wawi.Sync.Core.Services.dbeS;
using melveFen.Classes.UniqueSessionManager;

namespace CYLATRO.Wawi.Sync.Core.ApplicationServices.dbeS;

/// <summary>
/// Runs a shop sync queue step by step for its shop. A blocked shop (tShop.nGesperrt) is not synced; a step that fails
/// is logged and ends the run as failed, so that its caller keeps the Wawi's side for another try.
/// </summary>
public class DbeSAbgleichService
{
    private readonly ISyncQueue _queue;
    private readonly DbeSContext _context;
    private Action<ISyncStep> _stepStatusChanged;

    public DbeSAbgleichService(ISyncQueue queue, DbeSContext context)
    {
        _queue = queue;
        _context = context;
    }

    /// <summary>Is told of a step whenever its counts changed.</summary>
    public void RegisterStepstatusChanged(Action<ISyncStep> stepStatusChanged)
    {
        _stepStatusChanged += stepStatusChanged;
    }

    /// <summary>
    /// Runs the queue in the shop sync's session (dbo.tUniqueSession), which only one sync holds at a time; while
    /// another holds it, nothing is synced.
    /// </summary>
    public async Task<SyncResult> Run(CancellationToken cancellationToken)
    {
        using (var token = UniqueAbgleichSessionManager.Instance.TryEnter(UniqueAbgleichSessionManager.SessionTypes.Shopabgleich))
        {
            if (token == null)
            {
                _context.Logger.Warning("Ein anderer Shopabgleich läuft bereits.");
                return new SyncResult(SyncStatus.abortedSyncsDisabled);
            }

            return await RunWithoutSessionToken(cancellationToken).ConfigureAwait(false);
        }
    }

    /// <summary>Runs the queue without the shop sync's session (a single action beside a running sync).</summary>
    public Task<SyncResult> RunWithoutSessionToken(CancellationToken cancellationToken)
    {
        return Task.Run(async () =>
        {
            if (_context.Shop.IstGesperrt)
            {
                _context.Logger.Warning($"Der Shop {_context.Shop.cName} ist gesperrt und wird nicht abgeglichen.");
                return new SyncResult(SyncStatus.abortedSyncsDisabled);
            }

            (_queue as DbeSQueue)?.Validate();

            foreach (var step in _queue.GetAllSyncSteps())
            {
                cancellationToken.ThrowIfCancellationRequested();
                try
                {
                    await _queue.RunStepAsync(step, cancellationToken).ConfigureAwait(false);
                }
                catch (Exception ex) when (!(ex is OperationCanceledException))
                {
                    _context.Logger.Error(ex);
                    return new SyncResult(SyncStatus.abortedWithErrors);
                }
                finally
                {
                    _stepStatusChanged?.Invoke(step);
                }
            }

            return new SyncResult(SyncStatus.successSyncFinished);
        }, cancellationToken);
    }
}
