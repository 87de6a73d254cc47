/*
 * Data contract for one localized name of a variation combination, keyed by productVariationId and
 * a locale string.
 */
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Product
{
    [DataContract]
    public class ProductVarCombinationI18n
    {
        [DataMember]
        public int productVariationId { get; set; }
        [DataMember]
        public string locale { get; set; }
        [DataMember]
        public string name { get; set; }
    }
}
