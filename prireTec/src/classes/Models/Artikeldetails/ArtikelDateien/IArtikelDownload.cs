namespace prireTec.classes.Models.Artikeldetails.ArtikelDateien
{
    /// <summary>
    /// Ein Download eines Artikels (tArtikelDownload) mit seinem Namen in der Standardsprache.
    /// </summary>
    public interface IArtikelDownload
    {
        /// <summary>Der Name des Downloads in der Standardsprache (tDownloadSprache.cName).</summary>
        string DefaultName { get; }
    }
}
