namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// The variation value a shop order's position was bought in, with its surcharge.
    /// </summary>
    public class CustomerOrderItemVariation : BaseConnectorModel
    {
        /// <summary>The value's name, by which the Wawi finds the article's variation value.</summary>
        public string Value { get; set; }

        public decimal Surcharge { get; set; }
    }
}
