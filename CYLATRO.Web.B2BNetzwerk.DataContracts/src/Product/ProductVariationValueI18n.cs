/*
 * Data contract for one localized name of a variation value, keyed by productVariationValueId and
 * a locale string.
 */
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Product
{
    [DataContract]
    public class ProductVariationValueI18n
    {
        [DataMember]
        public int productVariationValueId { get; set; }
        [DataMember]
        public string locale { get; set; }
        [DataMember]
        public string name { get; set; }
    }
}
