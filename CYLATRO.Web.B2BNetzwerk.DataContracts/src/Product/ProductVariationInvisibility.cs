/*
 * Data contract pairing a customer group id with a variation id as one invisibility entry.
 */
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Product
{
    [DataContract]
    public class ProductVariationInvisibility
    {
        [DataMember]
        public int customerGroupId { get; set; }
        [DataMember]
        public int productVariationId { get; set; }
    }
}
