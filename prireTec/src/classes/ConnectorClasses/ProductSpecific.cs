namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// A specific (Merkmal) value of a product: the specific's and its value's keys.
    /// </summary>
    public class ProductSpecific : BaseConnectorModel
    {
        public Identity SpecificValueId { get; set; } = new Identity();
    }
}
