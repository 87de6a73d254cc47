/*
 * Describes one position of an outbound: the keys linking it to an order position, an order and a
 * product, its count, identifiers such as Sku, Ean and Asin, dimensions and weights, handling
 * flags, and the members relating it to a part-master position.
 */
using System.Runtime.Serialization;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Keys;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment
{
    [DataContract]
    public class OutboundPosDto
    {
        [DataMember]
        public string OutboundPosId { get; set; }

        [DataMember]
        public FulfillmentOrderPosKey FulfillmentOrderPosKey { get; set; }

        [DataMember]
        public FulfillmentOrderKey FulfillmentOrderKey { get; set; }

        [DataMember]
        public FulfillmentProductKey FulfillmentProductKey { get; set; }

        /// <summary>
        /// Count is an int and so holds whole units only; IsDivisible is a separate flag and does
        /// not change its type.
        /// </summary>
        [DataMember]
        public int Count { get; set; }

        [DataMember]
        public string ProductName { get; set; }

        [DataMember]
        public string Sku { get; set; }

        [DataMember]
        public string Hint { get; set; }

        [DataMember]
        public int Sort { get; set; }

        [DataMember]
        public string Asin { get; set; }

        [DataMember]
        public string Ean { get; set; }

        [DataMember]
        public string Epid { get; set; }

        [DataMember]
        public string HazardIdNumber { get; set; }

        /// <summary>
        /// Height, Length, Width and the two weights are doubles, and this type fixes no unit for
        /// them.
        /// </summary>
        [DataMember]
        public double Height { get; set; }

        /// <summary>
        /// IsBatch, IsBestBefore and IsSerialNumber default to false when absent from the input.
        /// </summary>
        [DataMember]
        public bool IsBatch { get; set; }

        [DataMember]
        public bool IsBestBefore { get; set; }

        [DataMember]
        public string Isbn { get; set; }

        [DataMember]
        public bool IsDivisible { get; set; }

        [DataMember]
        public bool IsSerialNumber { get; set; }

        [DataMember]
        public double Length { get; set; }

        [DataMember]
        public double ProductWeight { get; set; }

        [DataMember]
        public double ShippingWeight { get; set; }

        [DataMember]
        public string Taric { get; set; }

        [DataMember]
        public string UnNumber { get; set; }

        [DataMember]
        public string OriginCountry { get; set; }

        [DataMember]
        public string Upc { get; set; }

        [DataMember]
        public double Width { get; set; }

        [DataMember]
        public string ManufacturerNumber { get; set; }

        /// <summary>
        /// PartItemPosId, IsPartMasterPos and PartMasterPosKey are independent members, and this
        /// type enforces no relation among them.
        /// </summary>
        [DataMember]
        public string PartItemPosId { get; set; }

        [DataMember]
        public bool IsPartMasterPos { get; set; }

        [DataMember]
        public FulfillmentOrderPosKey PartMasterPosKey { get; set; }
    }
}
