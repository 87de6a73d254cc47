/*
 * Data contract reporting a product's stock level as a double, so fractional amounts serialize,
 * together with a jpid string.
 */
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Product
{
    [DataContract]
    public class ProductStockLevel
    {
        [DataMember]
        public int productId { get; set; }

        [DataMember]
        public double stockLevel { get; set; }

        [DataMember]
        public string jpid { get; set; }
    }
}
