// Stand-in: the connector shops' check for a reset Wawi; no file says by what a reset Wawi is recognised.
namespace melveFen.ControllerClasses.Connector.Abgleich.EntityAbgleicher.Push;

/// <summary>
/// What the connector shops' sync checks before it pushes to a shop.
/// </summary>
public static class ConnectorAbgleichHelper
{
    /// <summary>
    /// Whether the Wawi was reset since the shop was last synced, so that the connector's keys of the Wawi no longer hold.
    /// </summary>
    public static bool IstWawiResettet(int kShop)
    {
        // Stand-in: no file says by what a reset Wawi is recognised (no column, no call of the connector names it), so none
        // is reported and the sync runs as for a Wawi that was not reset.
        return false;
    }
}
