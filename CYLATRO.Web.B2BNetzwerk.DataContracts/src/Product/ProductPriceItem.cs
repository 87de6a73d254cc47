/*
 * Data contract holding one net price for a quantity, tied to its parent through productPriceId;
 * all three properties are serialized.
 */
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Product
{
    [DataContract]
    public class ProductPriceItem
    {
        [DataMember]
        public int productPriceId { get; set; }

        [DataMember]
        public double netPrice { get; set; }

        [DataMember]
        public int quantity { get; set; }
    }
}
