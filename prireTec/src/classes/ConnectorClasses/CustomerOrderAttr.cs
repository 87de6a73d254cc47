namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// A free attribute of a customer order: its key and value.
    /// </summary>
    public class CustomerOrderAttr : BaseConnectorModel
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
