namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// The name of a customer group of the shop in a language.
    /// </summary>
    public class CustomerGroupI18n
    {
        public string LanguageISO { get; set; }

        public string Name { get; set; }
    }
}
