/*
 * Data contract for one variation combination of a product, carrying its sort order, type string,
 * localized names and a single value object.
 */
using System.Runtime.Serialization;


namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Product
{
    [DataContract]
    public class ProductVarCombination
    {
        [DataMember]
        public int id { get; set; }
        [DataMember]
        public int productId { get; set; }
        [DataMember]
        public int sort { get; set; }
        [DataMember]
        public string type { get; set; }
        [DataMember]
        public System.Collections.Generic.List<ProductVarCombinationI18n> i18ns { get; set; }
        /// <summary>
        /// Holds one ProductVarCombinationValue, unlike ProductVariation, which holds a list of
        /// values.
        /// </summary>
        [DataMember]
        public ProductVarCombinationValue value { get; set; }
    }
}
