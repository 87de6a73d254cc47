namespace prireTec.classes.ConnectorClasses.Interfaces
{
    /// <summary>
    /// A text of the shop connector's model in a language, named by its ISO code.
    /// </summary>
    public interface II18n
    {
        string LanguageISO { get; set; }
    }
}
