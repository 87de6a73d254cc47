/*
 * Data contract for the value held inside a ProductVarCombination, referring back through
 * productVariationId and carrying a sort order and localized names.
 */
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Product
{
    [DataContract]
    public class ProductVarCombinationValue
    {
        [DataMember]
        public int id { get; set; }
        [DataMember]
        public int productVariationId { get; set; }
        [DataMember]
        public int sort { get; set; }
        [DataMember]
        public System.Collections.Generic.List<ProductVarCombinationValueI18n> i18ns { get; set; }
    }
}
