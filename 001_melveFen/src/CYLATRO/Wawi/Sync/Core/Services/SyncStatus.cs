namespace CYLATRO.Wawi.Sync.Core.Services;

/// <summary>
/// How a shop sync or one of its queues ended; the members are those the first commit's callers name (the shop sync, the
/// dbeS queues, the marketplace window's shop actions), their numbers chosen.
/// </summary>
public enum SyncStatus
{
    Ok = 0,
    Success = 1,
    successSyncFinished = 2,
    abortedSyncsDisabled = 3,
}
