/*
 * One stock booking for a product in a warehouse, with quantity, time, booking type, stock totals,
 * and optional batch, best-before and serial number data.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment
{
    [DataContract]
    public class StockHistoryDto
    {
        [Required]
        [DataMember]
        public string Jfpid { get; set; }

        [DataMember]
        [Required]
        public string Jfwid { get; set; }
        
        [DataMember]
        public string Jfoid { get; set; }
        
        [DataMember]
        public Keys.FulfillmentStockHistoryKey FulfillmentStockHistoryKey { get; set; }

        [DataMember]
        public string FulfillmentSupplierOrderNumber { get; set; }

        /// <summary>
        /// For value types such as Quantity and Timestamp, Required is met by any value, including
        /// 0 and DateTime.MinValue, since they can't be null.
        /// </summary>
        [DataMember]
        [Required]
        public double Quantity { get; set; }

        [DataMember]
        [Required]
        public System.DateTime Timestamp { get; set; }

        [DataMember]
        public string Note { get; set; }

        [DataMember]
        public double TotalStockLevel { get; set; }

        [DataMember]
        public double ReservedStock { get; set; }

        /// <summary>
        /// Typed as an enum here, while FulfillmentStockChanges carries the booking type as a plain
        /// int.
        /// </summary>
        [DataMember]
        public FulfillmentBookingType BookingType { get; set; }

        [DataMember]
        public string DeliveryNumber { get; set; }

        [DataMember]
        public string BatchNumber { get; set; }

        [DataMember]
        public System.DateTime? Bestbefore { get; set; }

        [DataMember]
        public string SerialNumber { get; set; }

        [DataMember]
        public string FulfillmentSupplierId { get; set; }
    }
}
