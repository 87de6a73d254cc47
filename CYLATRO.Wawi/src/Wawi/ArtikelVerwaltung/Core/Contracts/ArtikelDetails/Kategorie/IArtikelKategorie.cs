namespace CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Kategorie
{
    /// <summary>
    /// One category an article is assigned to, as the article details list it.
    /// </summary>
    public interface IArtikelKategorie
    {
        int kKategorie { get; }

        int kArtikel { get; }

        /// <summary>
        /// The category's path of names from the top category down.
        /// </summary>
        string HierarchicalName { get; }

        string HierarchicalDescription { get; }
    }
}
