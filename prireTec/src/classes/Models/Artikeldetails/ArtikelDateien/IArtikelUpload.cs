namespace prireTec.classes.Models.Artikeldetails.ArtikelDateien
{
    /// <summary>
    /// Ein Upload eines Artikels (tArtikelUpload): eine Datei, die ein Käufer mit dem Artikel hochlädt, mit ihrem Namen in der
    /// Standardsprache.
    /// </summary>
    public interface IArtikelUpload
    {
        /// <summary>Der Name des Uploads in der Standardsprache (tArtikelUploadSprache.cName).</summary>
        string DefaultName { get; }
    }
}
