/*
 * Data contract for one product variation, carrying its sort order, type string and three child
 * lists: localized names, invisibility entries keyed by customer group, and the variation values.
 */
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Product
{
    [DataContract]
    public class ProductVariation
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
        public System.Collections.Generic.List<ProductVariationI18n> i18ns { get; set; }
        [DataMember]
        public System.Collections.Generic.List<ProductVariationInvisibility> invisibilities { get; set; }
        /// <summary>
        /// Each value refers back to this variation through its own productVariationId.
        /// </summary>
        [DataMember]
        public System.Collections.Generic.List<ProductVariationValue> values { get; set; }
    }
}
