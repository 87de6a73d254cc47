/*
 * Contract for a view model that returns its state as an IArtikelKategorie object.
 */
namespace melveFen.Forms.ArtikelVerwaltung.KategorieVerwaltung
{
    using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Kategorie;

    public interface IArtikelKategorieViewModel
    {
        IArtikelKategorie GetDataObject();
    }
}
