/*
 * Describes a batch, a best-before date, a quantity and a warehouse id for part of a delivered
 * item.
 */
using System;
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.DeliveryNote
{
    [DataContract]
    public class DeliveryNoteItemInfo
    {
        [DataMember]
        public string batch { get; set; }

        /// <summary>
        /// bestBefore is a non-nullable DateTime, so a missing value reads as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime bestBefore { get; set; }

        [DataMember]
        public double quantity { get; set; }

        [DataMember]
        public int warehouseId { get; set; }
    }
}
