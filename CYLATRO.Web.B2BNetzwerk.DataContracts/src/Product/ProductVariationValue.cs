/*
 * Data contract for one selectable value of a variation, with ean and sku strings, extra weight,
 * sort order, stock level and three child lists: per-customer-group extra charges, localized names
 * and invisibility entries.
 */
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Product
{
    [DataContract]
    public class ProductVariationValue
    {
        [DataMember]
        public int id { get; set; }
        [DataMember]
        public int productVariationId { get; set; }
        [DataMember]
        public string ean { get; set; }
        [DataMember]
        public double extraWeight { get; set; }
        [DataMember]
        public string sku { get; set; }
        [DataMember]
        public int sort { get; set; }
        /// <summary>
        /// A double, so fractional stock amounts survive serialization.
        /// </summary>
        [DataMember]
        public double stockLevel { get; set; }
        [DataMember]
        public System.Collections.Generic.List<ProductVariationValueExtraCharge> extraCharges { get; set; }
        [DataMember]
        public System.Collections.Generic.List<ProductVariationValueI18n> i18ns { get; set; }
        [DataMember]
        public System.Collections.Generic.List<ProductVariationValueInvisibility> invisibilities { get; set; }
    }
}
