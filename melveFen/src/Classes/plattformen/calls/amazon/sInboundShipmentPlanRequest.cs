/*
 * Holds the inputs of an FBA inbound shipment plan request: the sender address, the items and the
 * destination country code.
 */
using System.Collections.Generic;
using CYLATRO.Wawi.Amazon.Abgleich.Contracts.Dtos.FbaInbound;

namespace melveFen.Classes.plattformen.calls.amazon
{
    public class sInboundShipmentPlanRequest
    {
        #region Fields

        public string cShipToCountryCode;

        public List<FbaInboundShipmentPlanRequestItem> lInboundShipmentPlanRequestItem;

        public FbaFromAddress oFromAddress;

        #endregion

        #region Constructors

        /// <summary>
        /// Stores the arguments without checks; the list is the caller's own instance, so later
        /// changes to it show here.
        /// </summary>
        public sInboundShipmentPlanRequest
        (
            FbaFromAddress oFromAddress,
            List<FbaInboundShipmentPlanRequestItem> lInboundShipmentPlanRequestItem,
            string cShipToCountryCode
        )
        {
            this.oFromAddress = oFromAddress;
            this.lInboundShipmentPlanRequestItem = lInboundShipmentPlanRequestItem;
            this.cShipToCountryCode = cShipToCountryCode;
        }

        #endregion
    }
}
