namespace prireTec.classes.Models.Sprache.Interface
{
    /// <summary>
    /// A language in use (tSpracheUsed), as the language choices show it.
    /// </summary>
    public interface ISpracheUsed
    {
        int kSprache { get; }

        string cNameDeu { get; }

        /// <summary>The text a choice of languages shows.</summary>
        string DisplayMember { get; }
    }
}
