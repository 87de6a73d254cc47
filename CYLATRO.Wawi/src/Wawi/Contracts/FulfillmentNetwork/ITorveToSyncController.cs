namespace CYLATRO.Wawi.Contracts.FulfillmentNetwork
{
    /// <summary>
    /// Controller of the fulfillment network's sync view; it runs the sync when the view asks for it.
    /// </summary>
    public interface ITorveToSyncController
    {
    }
}
