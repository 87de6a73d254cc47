/*
 * Describes one line of a customer order: its ids, name and sku, with price, quantity and vat as
 * doubles, plus its variations.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.CustomerOrder
{
    [DataContract]
    public class CustomerOrderItem
    {
        [DataMember]
        public int configItemId { get; set; }

        [DataMember]
        public int customerOrderId { get; set; }

        [DataMember]
        public int id { get; set; }

        [DataMember]
        public int productId { get; set; }

        [DataMember]
        public string name { get; set; }

        [DataMember]
        public double price { get; set; }

        [DataMember]
        public double quantity { get; set; }

        [DataMember]
        public string sku { get; set; }

        [DataMember]
        public string type { get; set; }

        [DataMember]
        public string unique { get; set; }

        [DataMember]
        public double vat { get; set; }

        /// <summary>
        /// Nothing initializes this list, so it is null when the object is built in code or when
        /// the serialized input omits it; check for null before iterating.
        /// </summary>
        [DataMember]
        public List<CustomerOrderItemVariation> variations { get; set; }
    }
}
