namespace prireTec.classes.Models.Artikeldetails.ArtikelDateien
{
    /// <summary>
    /// Eine Mediendatei eines Artikels (tMedienDatei) mit ihrem Namen in der Standardsprache.
    /// </summary>
    public interface IArtikelMedienDatei
    {
        /// <summary>Der Name der Mediendatei in der Standardsprache (tMedienDateiSprache.cName).</summary>
        string StandardName { get; }
    }
}
