namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// A product's stock in the shop.
    /// </summary>
    public class ProductStockLevel
    {
        public decimal StockLevel { get; set; }
    }
}
