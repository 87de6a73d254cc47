namespace prireTec.classes.Models.Sprache.Interface
{
    /// <summary>
    /// The names of a language that the templates' snippets write into a template.
    /// </summary>
    public interface ISpracheProperties
    {
        /// <summary>The language's German name.</summary>
        string NameDeu { get; }
    }
}
