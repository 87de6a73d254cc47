/*
 * Data contract for one localized name of a combination value, keyed by productVariationValueId
 * and a locale string.
 */
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Product
{
    [DataContract]
    public class ProductVarCombinationValueI18n
    {
        [DataMember]
        public int productVariationValueId { get; set; }
        [DataMember]
        public string locale { get; set; }
        [DataMember]
        public string name { get; set; }
    }
}
