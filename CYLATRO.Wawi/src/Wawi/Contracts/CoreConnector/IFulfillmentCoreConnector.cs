using System;

namespace CYLATRO.Wawi.Contracts.CoreConnector
{
    /// <summary>
    /// Hands the fulfillment network's results to the core program.
    /// </summary>
    public interface IFulfillmentCoreConnector
    {
        /// <summary>
        /// Reports the shipment of a delivery note.
        /// </summary>
        void MeldeVersand(string trackingNumber, string note, DateTime shippingDate, string outboundNumber, int kLieferschein);
    }
}
