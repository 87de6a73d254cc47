using System.Threading;

namespace CYLATRO.Wawi.Sync.Core.Services.Scx.Queue;

/// <summary>
/// A step of a seller shop's SCX queue: what it syncs, in which directions, and its counts, which the sync dialog shows
/// as the shop's row of that kind.
/// </summary>
public class ScxSyncStep : ISyncStep
{
    public ScxSyncStep(SyncStepType syncStepType, SyncStepMode syncStepMode, SyncStepInformation stepInformation)
    {
        SyncStepType = syncStepType;
        SyncStepMode = syncStepMode;
        StepInformation = stepInformation;
    }

    public SyncStepType SyncStepType { get; }

    public SyncStepMode SyncStepMode { get; }

    public SyncStepInformation StepInformation { get; }

    /// <summary>
    /// Runs the step for the queue's seller shop.
    /// </summary>
    public virtual void Run(ScxContext context, CancellationToken cancellationToken)
    {
        // Stand-in: the seller's channel order events would be fetched from SCX and handed to the first commit's order
        // creation (Classes/Sync/Scx/ScxOrderCreationService); the SCX API client, its events and the order creation's
        // context and repositories are in no file, so the step receives nothing.
        cancellationToken.ThrowIfCancellationRequested();
    }
}
