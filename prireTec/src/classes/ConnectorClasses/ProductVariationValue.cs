using System.Collections.Generic;

namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// A value of a product's variation in the shop connector: its place, article number, barcode, stock, extra weight,
    /// extra charges and invisibilities per customer group, and its names per language.
    /// </summary>
    public class ProductVariationValue : BaseConnectorModel
    {
        /// <summary>The keys of the variation the value belongs to.</summary>
        public Identity ProductVariationId { get; set; } = new Identity();

        public int Sort { get; set; }

        public string Sku { get; set; }

        public string Ean { get; set; }

        public decimal StockLevel { get; set; }

        public double ExtraWeight { get; set; }

        public List<ProductVariationValueExtraCharge> ExtraCharges { get; set; } = new List<ProductVariationValueExtraCharge>();

        public List<ProductVariationValueInvisibility> Invisibilities { get; set; } = new List<ProductVariationValueInvisibility>();

        public List<ProductVariationValueI18n> I18ns { get; set; } = new List<ProductVariationValueI18n>();
    }
}
