namespace CYLATRO.Wawi.Sync.Core.Services;

/// <summary>
/// A step of a shop sync's queue: what it syncs, in which directions, and how far it has come.
/// </summary>
public interface ISyncStep
{
    SyncStepType SyncStepType { get; }

    SyncStepMode SyncStepMode { get; }

    SyncStepInformation StepInformation { get; }
}
