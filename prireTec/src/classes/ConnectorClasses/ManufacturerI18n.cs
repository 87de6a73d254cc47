namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// The texts of a manufacturer in a language.
    /// </summary>
    public class ManufacturerI18n
    {
        public string LanguageISO { get; set; }

        public string Description { get; set; }

        public string MetaDescription { get; set; }

        public string MetaKeywords { get; set; }

        public string TitleTag { get; set; }
    }
}
