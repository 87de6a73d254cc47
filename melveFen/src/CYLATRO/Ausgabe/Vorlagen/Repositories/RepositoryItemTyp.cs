namespace CYLATRO.Ausgabe.Vorlagen.Repositories
{
    /// <summary>The kinds of items of the template repository.</summary>
    public enum RepositoryItemTyp
    {
        Vorlage = 0,
        Baustein = 1,
        Binaer = 2,
        /// <summary>A List &amp; Label project (its file in the item's data).</summary>
        Projekt = 3
    }
}
