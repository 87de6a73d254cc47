namespace CYLATRO.Wawi.Sync.Core.Services.dbeS;

/// <summary>
/// A step of a shop sync queue: its kind, its directions and its counts.
/// </summary>
public class DbeSSyncStep : ISyncStep
{
    public DbeSSyncStep(SyncStepType syncStepType, SyncStepMode syncStepMode)
    {
        SyncStepType = syncStepType;
        SyncStepMode = syncStepMode;
    }

    public SyncStepType SyncStepType { get; }

    public SyncStepMode SyncStepMode { get; }

    public SyncStepInformation StepInformation { get; } = new SyncStepInformation();
}
