/*
 * Data contract pairing a customer group id with a variation value id as one invisibility entry.
 */
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Product
{
    [DataContract]
    public class ProductVariationValueInvisibility
    {
        [DataMember]
        public int customerGroupId { get; set; }
        [DataMember]
        public int productVariationValueId { get; set; }
    }
}
