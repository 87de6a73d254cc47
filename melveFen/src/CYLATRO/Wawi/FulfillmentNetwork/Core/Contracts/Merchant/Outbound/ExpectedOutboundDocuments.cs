using System;

namespace CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Merchant.Outbound
{
    /// <summary>
    /// The documents of a fulfilment order that the fulfillment network expects from the merchant once the order is printed:
    /// its delivery note and its invoice (the warehouse's provider names a form for each).
    /// </summary>
    [Flags]
    public enum ExpectedOutboundDocuments
    {
        None = 0,
        DeliveryNote = 1,
        Invoice = 2
    }
}
