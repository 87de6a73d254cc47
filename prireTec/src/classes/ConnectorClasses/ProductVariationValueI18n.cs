namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// A variation value's name in a language.
    /// </summary>
    public class ProductVariationValueI18n
    {
        public string LanguageISO { get; set; }

        public string Name { get; set; }
    }
}
