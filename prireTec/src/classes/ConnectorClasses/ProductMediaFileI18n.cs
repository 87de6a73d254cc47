namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// The name and description of a product's media file in a language.
    /// </summary>
    public class ProductMediaFileI18n
    {
        public string LanguageISO { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }
    }
}
