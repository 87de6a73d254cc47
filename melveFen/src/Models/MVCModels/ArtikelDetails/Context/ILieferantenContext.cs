/*
 * Supplier access for the article editor: list all suppliers, create a supplier-article link for
 * one supplier and fetch the prices of such a link.
 */
namespace melveFen.Models.MVCModels.ArtikelDetails.Context
{
    using System.Collections.Generic;
    using prireTec.classes.Models.Artikeldetails.Lieferantenzuordnung;

    public interface ILieferantenContext
    {
        IEnumerable<ILieferant> GetAllLieferanten();

        ILiefArtikel CreateLiefArtikel(ILieferant lieferant);

        IList<ILiefArtikelPreis> GetLiefArtikelPreise(ILiefArtikel liefArtikel);
    }
}
