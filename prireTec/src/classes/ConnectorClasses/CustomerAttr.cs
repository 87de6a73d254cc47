namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// A free attribute of a customer: its key and value.
    /// </summary>
    public class CustomerAttr
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
