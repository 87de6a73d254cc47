/*
 * Carries a shipped delivery with its delivery key, order and outbound references, tracking
 * number, shipping date and serial numbers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Keys;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment
{
    [DataContract]
    public class DeliveryNoteDto
    {
        [DataMember]
        public FulfillmentDeliveryKey FulfillmentDeliveryKey { get; set; }

        [DataMember]
        public string OrderNumber { get; set; }

        [DataMember]
        public string OutboundId { get; set; }

        [DataMember]
        public string FulfillerDeliveryNumber { get; set; }

        [DataMember]
        public string SupplierId { get; set; }

        [DataMember]
        public string TrackingNumber { get; set; }

        [DataMember]
        public string Note { get; set; }

        /// <summary>
        /// ShippingDate cannot be null; when absent it holds DateTime.MinValue rather than marking
        /// the date as missing.
        /// </summary>
        [DataMember]
        public DateTime ShippingDate { get; set; }

        [DataMember]
        public string OutboundNumber { get; set; }

        [DataMember]
        public string DeliveryNoteId { get; set; }

        /// <summary>
        /// Serialnumbers stays null unless it is set in code or supplied in the input.
        /// </summary>
        [DataMember]
        public List<Serialnumber> Serialnumbers { get; set; }
    }
}
