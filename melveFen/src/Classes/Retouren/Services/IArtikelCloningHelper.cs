/*
 * Produces an IArtikel from a given one through a single Clone call.
 */
using prireTec.classes.Models.Artikeldetails;

namespace melveFen.Classes.Retouren.Services
{
    public interface IArtikelCloningHelper
    {
        IArtikel Clone(IArtikel input);
    }
}
