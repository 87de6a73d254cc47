namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// The discount of a category for a customer group of the shop.
    /// </summary>
    public class CategoryCustomerGroup
    {
        public Identity CustomerGroupId { get; set; } = new Identity();

        public double Discount { get; set; }
    }
}
