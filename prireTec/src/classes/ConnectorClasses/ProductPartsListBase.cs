namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// A bill of materials that a shop's product is part of: its key is the parent product's, with the quantity of the part.
    /// </summary>
    public abstract class ProductPartsListBase : BaseConnectorModel
    {
        /// <summary>How many of the part the parent holds.</summary>
        public decimal Quantity { get; set; }
    }
}
