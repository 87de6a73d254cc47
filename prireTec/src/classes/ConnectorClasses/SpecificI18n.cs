namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// The name of a specific in a language.
    /// </summary>
    public class SpecificI18n
    {
        public string LanguageISO { get; set; }

        public string Name { get; set; }
    }
}
