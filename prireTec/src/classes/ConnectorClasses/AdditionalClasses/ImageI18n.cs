namespace prireTec.classes.ConnectorClasses.AdditionalClasses
{
    /// <summary>
    /// The alternative text of a picture of the shop connector in a language.
    /// </summary>
    public class ImageI18n
    {
        public string LanguageISO { get; set; }

        public string AltText { get; set; }
    }
}
