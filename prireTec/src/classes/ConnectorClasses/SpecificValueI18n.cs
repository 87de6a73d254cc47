namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// The text of a specific's value in a language, with its description and meta data.
    /// </summary>
    public class SpecificValueI18n
    {
        public string LanguageISO { get; set; }

        public string Value { get; set; }

        public string Description { get; set; }

        public string TitleTag { get; set; }

        public string MetaKeywords { get; set; }

        public string MetaDescription { get; set; }
    }
}
