/*
 * Describes one stock booking: quantity, time, booking type as a plain number, the stock level
 * recorded with it, and optional delivery, batch and best-before details.
 */
using System;
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment
{
    public class FulfillmentStockChanges
    {
        [DataMember]
        public string FulfillmentSupplierOrderNumber { get; set; }

        [DataMember]
        public double Quantity { get; set; }

        [DataMember]
        public DateTime Timestamp { get; set; }

        [DataMember]
        public string Note { get; set; }

        [DataMember]
        public int BookingType { get; set; }

        [DataMember]
        public double StockLevel { get; set; }

        [DataMember]
        public string DeliveryNumber { get; set; }

        [DataMember]
        public string BatchNumber { get; set; }

        /// <summary>
        /// Not nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime Bestbefore { get; set; }

        [DataMember]
        public string InboundId { get; set; }

        [DataMember]
        public string StockChangeId { get; set; }
    }
}
