using CYLATRO.Wawi.Sync.Core.Services;

namespace CYLATRO.Wawi.Sync.Core.Contracts;

/// <summary>
/// How a sync run ended.
/// </summary>
public class SyncResult
{
    public SyncResult(SyncStatus status)
    {
        Status = status;
    }

    public SyncStatus Status { get; }
}
