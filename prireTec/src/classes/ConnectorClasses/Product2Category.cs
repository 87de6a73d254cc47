namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// A category that a product is in.
    /// </summary>
    public class Product2Category
    {
        public Identity CategoryId { get; set; } = new Identity();
    }
}
