namespace melveFen.Forms.ArtikelVerwaltung.KategorieVerwaltung
{
    using prireTec.classes.Models.Artikeldetails.ArtikelKategorie;

    /// <summary>
    /// Lets category-management view models hand back the underlying category object.
    /// </summary>
    public interface IArtikelKategorieViewModel
    {
        IArtikelKategorie GetDataObject();
    }
}
