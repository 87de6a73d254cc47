namespace prireTec.classes.Models.Sprache.Interface
{
    /// <summary>
    /// A language the program knows (tSprache).
    /// </summary>
    public interface ISprache
    {
        int kSprache { get; }

        string cNameDeu { get; }
    }
}
