using System.Collections.Generic;

namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// A product's price for a customer group (none: the base price) or a customer, in tiers.
    /// </summary>
    public class ProductPrice
    {
        /// <summary>The shop's customer group (null or no endpoint id: the base price).</summary>
        public Identity CustomerGroupId { get; set; } = new Identity();

        public Identity CustomerId { get; set; } = new Identity();

        public List<ProductPriceItem> Items { get; set; } = new List<ProductPriceItem>();
    }
}
