/*
 * An inbound delivery announced against a supplier order: its number, target warehouse, merchant,
 * status and the positions expected to arrive.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment
{
    [DataContract]
    public class InboundDto
    {
        [DataMember]
        public Keys.FulfillmentSupplierOrderKey FulfillmentSupplierOrderKey { get; set; }

        [Required]
        [DataMember]
        public string InboundNumber { get; set; }

        [DataMember]
        public string Note { get; set; }

        [Required]
        [DataMember]
        public string WarehouseId { get; set; }

        /// <summary>
        /// Nullable, so a missing delivery date stays null rather than DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime? DeliveryDate { get; set; }

        [DataMember]
        public string ForeignDocumentNumber { get; set; }

        [DataMember]
        public bool Confirmed { get; set; }

        /// <summary>
        /// Required only checks that the list is present under DataAnnotations validation, so an
        /// empty list still passes.
        /// </summary>
        [DataMember]
        [Required]
        public List<FulfillmentSupplierOrderPositionDto> Positions { get; set; }

        [DataMember]
        public string MerchantId { get; set; }

        [DataMember]
        public InboundStatus InboundStatus { get; set; }
    }
}
