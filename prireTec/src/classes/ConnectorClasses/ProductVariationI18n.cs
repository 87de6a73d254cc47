namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// A variation's name in a language.
    /// </summary>
    public class ProductVariationI18n
    {
        public string LanguageISO { get; set; }

        public string Name { get; set; }
    }
}
