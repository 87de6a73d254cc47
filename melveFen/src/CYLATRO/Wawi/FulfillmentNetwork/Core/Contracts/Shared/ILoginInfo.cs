namespace CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared
{
    /// <summary>
    /// The user logged in to the fulfilment network.
    /// </summary>
    public interface ILoginInfo
    {
        /// <summary>The user fulfils other merchants' orders (the network's fulfiller role).</summary>
        bool IsFulfiller { get; }
    }
}
