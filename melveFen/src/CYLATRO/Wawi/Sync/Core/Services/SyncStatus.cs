namespace CYLATRO.Wawi.Sync.Core.Services;

/// <summary>
/// How a shop sync or one of its queues ended; the members are those the first commit's callers name (the shop sync, the
/// dbeS queues, the marketplace window's shop actions), their numbers chosen. A finished run has three names: the shop
/// actions set successSyncFinished, the marketplace window reads Ok, the dbeS queues' service Success; one value.
/// abortedWithErrors (no file names it) is a run that a failed step ended.
/// </summary>
public enum SyncStatus
{
    Ok = 0,
    Success = Ok,
    successSyncFinished = Ok,
    abortedSyncsDisabled = 3,
    abortedWithErrors = 4,
}
