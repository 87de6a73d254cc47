using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Amazon.Abgleich.Contracts.Dtos.FbaInbound;

namespace CYLATRO.Wawi.Amazon.Abgleich.Contracts.Domain
{
    /// <summary>
    /// What the call that asks Amazon for a shipment plan sends: the account, the sender's address, the articles and the
    /// country they go to.
    /// </summary>
    public class CallAmazonSendeFbaInboundCreateShipmentPlanContext
    {
        public AmazonUserKey UserKey { get; set; }

        public FbaFromAddress FromAddress { get; set; }

        public IEnumerable<FbaInboundShipmentPlanRequestItem> RequestItems { get; set; }

        public string ShipToCountryCode { get; set; }
    }
}
