/*
 * Represents the delivered quantity of one customer order item within a delivery note, with a
 * breakdown held in info.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.DeliveryNote
{
    [DataContract]
    public class DeliveryNoteItem
    {
        [DataMember]
        public int customerOrderItemId { get; set; }

        [DataMember]
        public int deliveryNoteId { get; set; }

        [DataMember]
        public int id { get; set; }

        [DataMember]
        public double quantity { get; set; }

        /// <summary>
        /// info is never initialized here and can be null.
        /// </summary>
        [DataMember]
        public List<DeliveryNoteItemInfo> info { get; set; }
    }
}
