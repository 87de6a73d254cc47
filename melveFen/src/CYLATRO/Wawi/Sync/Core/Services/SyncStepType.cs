namespace CYLATRO.Wawi.Sync.Core.Services;

/// <summary>
/// What a sync step syncs; the shop sync dialog shows one row per kind.
/// </summary>
public enum SyncStepType
{
    Order,
    Customer,
}
