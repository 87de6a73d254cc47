namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// A special price of a product for a customer group.
    /// </summary>
    public class ProductSpecialPriceItem
    {
        public Identity CustomerGroupId { get; set; } = new Identity();

        public double PriceNet { get; set; }
    }
}
