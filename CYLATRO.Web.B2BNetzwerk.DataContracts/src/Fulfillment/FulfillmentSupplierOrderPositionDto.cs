/*
 * One position of a supplier order: the product by its SKU and Jfpid, the supplier's names for it,
 * ordered and open quantity, packaging and delivery timing.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment
{
    [DataContract]
    public class FulfillmentSupplierOrderPositionDto
    {
        [DataMember]
        public Keys.FulfillmentSupplierOrderPosKey FulfillmentSupplierOrderPosKey { get; set; }

        /// <summary>
        /// Required here and on Quantity and Jfpid is enforced only where DataAnnotations
        /// validation is run on the object.
        /// </summary>
        [Required]
        [DataMember]
        public string ProductSku { get; set; }

        [DataMember]
        public string SupplierSku { get; set; }

        [DataMember]
        public string ProductName { get; set; }

        [DataMember]
        public string SupplierProductName { get; set; }

        /// <summary>
        /// Quantities here are decimal, while the stock types use double, so converting between
        /// them can change the value's precision.
        /// </summary>
        [DataMember]
        [Required]
        public decimal Quantity { get; set; }

        [DataMember]
        public string Note { get; set; }

        [DataMember]
        public int PositionType { get; set; }

        [DataMember]
        public int DeliveryDays { get; set; }

        /// <summary>
        /// Not nullable, so an unset date reads as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime DeliveryDate { get; set; }

        [DataMember]
        public int Sort { get; set; }

        [DataMember]
        public decimal QuantityOpen { get; set; }

        [DataMember]
        public string PackageUnit { get; set; }

        [DataMember]
        public int PackageQuantity { get; set; }

        [DataMember]
        [Required]
        public string Jfpid { get; set; }
    }
}
