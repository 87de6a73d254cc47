namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// A tier of a product's price: the net price from a quantity on.
    /// </summary>
    public class ProductPriceItem
    {
        public int Quantity { get; set; }

        public double NetPrice { get; set; }
    }
}
