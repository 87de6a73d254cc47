using System.Collections.Generic;

namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// A product's special price: active, limited by dates and stock, with its prices per customer group.
    /// </summary>
    public class ProductSpecialPrice
    {
        public bool IsActive { get; set; }

        public System.DateTime? ActiveFromDate { get; set; }

        public System.DateTime? ActiveUntilDate { get; set; }

        public int StockLimit { get; set; }

        public bool ConsiderDateLimit { get; set; }

        public bool ConsiderStockLimit { get; set; }

        public List<ProductSpecialPriceItem> Items { get; set; } = new List<ProductSpecialPriceItem>();
    }
}
