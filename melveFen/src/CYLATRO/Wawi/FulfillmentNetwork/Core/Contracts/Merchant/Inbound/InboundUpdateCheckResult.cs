namespace CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Merchant.Inbound
{
    /// <summary>Whether the inbound of a supplier order that the fulfillment network has received may still be changed.</summary>
    public enum InboundUpdateCheckResult
    {
        /// <summary>It may be changed (or the network has not received it).</summary>
        Ok,
        /// <summary>The order is past the state in which the network takes changes (released or later).</summary>
        InvalidState,
        /// <summary>The order would go to another warehouse than the network's warehouse it was sent to.</summary>
        WarhouseChangeRestricted
    }
}
