namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// A customer group that does not see a product in the shop.
    /// </summary>
    public class ProductInvisibility
    {
        public Identity CustomerGroupId { get; set; } = new Identity();
    }
}
