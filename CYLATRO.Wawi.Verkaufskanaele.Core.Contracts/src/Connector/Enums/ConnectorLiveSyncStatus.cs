/*
 * Lists live sync outcomes; Unknown, value 0, is the default.
 */
namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Enums
{
    public enum ConnectorLiveSyncStatus
    {
        Unknown,
        Synced,
        SyncFailed,
        SyncTimedOut
    }
}
