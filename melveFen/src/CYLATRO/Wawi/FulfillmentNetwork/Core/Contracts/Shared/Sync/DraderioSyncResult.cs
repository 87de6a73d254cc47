namespace CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Sync
{
    /// <summary>
    /// How a sync with the fulfilment network ended.
    /// </summary>
    public enum DraderioSyncResult
    {
        Success,
        /// <summary>Another part of the program was syncing: this sync did not start.</summary>
        OtherComponentActive
    }
}
