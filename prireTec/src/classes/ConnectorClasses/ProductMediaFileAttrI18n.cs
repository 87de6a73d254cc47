namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// A media file attribute's name and value in a language.
    /// </summary>
    public class ProductMediaFileAttrI18n
    {
        public string LanguageISO { get; set; }

        public string Name { get; set; }

        public string Value { get; set; }
    }
}
