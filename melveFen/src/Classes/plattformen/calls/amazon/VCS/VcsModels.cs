/*
 * Defines two data shapes for VCS amounts. One maps its properties to database columns through
 * Column attributes. The other is serialized with Newtonsoft.Json, but only for the members marked
 * with JsonProperty.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace melveFen.Classes.plattformen.calls.amazon.VCS
{
    /// <summary>
    /// Each property maps to a column of the same name. The class holds six VAT-inclusive amounts
    /// and six VAT amounts, but no VAT-exclusive amounts or rates.
    /// </summary>
    internal class VidrDataBetraege
    {
        [Column("ItemVatInclAmount")]
        public double ItemVatInclAmount { get; set; }

        [Column("ItemPromoVatInclAmount")]
        public double ItemPromoVatInclAmount { get; set; }

        [Column("ShippingVatInclAmount")]
        public double ShippingVatInclAmount { get; set; }

        [Column("ShippingPromoVatInclAmount")]
        public double ShippingPromoVatInclAmount { get; set; }

        [Column("GiftWrapVatInclAmount")]
        public double GiftWrapVatInclAmount { get; set; }

        [Column("GiftPromoVatInclAmount")]
        public double GiftPromoVatInclAmount { get; set; }

        [Column("ItemVatAmount")]
        public double ItemVatAmount { get; set; }

        [Column("ItemPromoVatAmount")]
        public double ItemPromoVatAmount { get; set; }

        [Column("ShippingVatAmount")]
        public double ShippingVatAmount { get; set; }

        [Column("ShippingPromoVatAmount")]
        public double ShippingPromoVatAmount { get; set; }

        [Column("GiftWrapVatAmount")]
        public double GiftWrapVatAmount { get; set; }

        [Column("GiftPromoVatAmount")]
        public double GiftPromoVatAmount { get; set; }
    }

    /// <summary>
    /// With OptIn, only members that carry JsonProperty are serialized. The three below appear
    /// under camelCase names, and members inherited from VcsMetadataBase appear only if they carry
    /// JsonProperty themselves.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    internal class VidrMetadataBase : VcsMetadataBase
    {
        [JsonProperty("shippingId")]
        public string ShippingId { get; set; }

        /// <summary>
        /// Both totals are strings, so they are read and written as JSON text rather than numbers,
        /// and this class does no numeric parsing.
        /// </summary>
        [JsonProperty("totalAmount")]
        public string TotalAmount { get; set; }

        [JsonProperty("totalVatAmount")]
        public string TotalVatAmount { get; set; }
    }
}
