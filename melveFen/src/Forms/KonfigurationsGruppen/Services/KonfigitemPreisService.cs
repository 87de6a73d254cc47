/*
 * Writes the price rows of a config item and removes them all by item key. Each price item under
 * each shop key becomes one dbKonfigitempreis insert. SavePrices only inserts, so replacing
 * existing prices takes a DeleteAllPrices call before it.
 */
using melveFen.Classes.Tools;
using prireTec.classes.solsaTecOLD;

namespace melveFen.Forms.KonfigurationsGruppen.Services;

internal class KonfigitemPreisService : IKonfigitemPreisService
{
    public void SavePrices(int kKonfigitem, Dictionary<int, List<PreisItemKonfig>> priceItems, bool priceFromArtikel)
    {
        foreach (var priceEntry in priceItems)
        {
            var kShop = priceEntry.Key;
            foreach (var priceItem in priceEntry.Value)
            {
                // A new record object is made for each row, so no column set for an earlier row
                // carries over into this insert.
                var dboKonfigitempreis = new dbKonfigitempreis();
                dboKonfigitempreis.set("kKonfigitem", kKonfigitem);
                dboKonfigitempreis.set("kKundengruppe", priceItem.kKundengruppe);
                dboKonfigitempreis.set("kSteuerklasse", priceItem.kSteuerklasse);
                dboKonfigitempreis.set("nTyp", Convert.ToInt32(priceItem.nTyp));
                dboKonfigitempreis.set("kShop", kShop);

                // The flag picks the source of fPreis: fSpezialNetto when the price comes from the
                // article, otherwise fVKNetto.
                if (priceFromArtikel)
                {
                    dboKonfigitempreis.set("fPreis", priceItem.fSpezialNetto);
                }
                else
                {
                    dboKonfigitempreis.set("fPreis", priceItem.fVKNetto);
                }

                dboKonfigitempreis.insert(false);
            }
        }
    }

    public void DeleteAllPrices(int kKonfigitem)
    {
        var dboKonfigitempreis = new dbKonfigitempreis();
        dboKonfigitempreis.deleteAll(kKonfigitem);
    }
}
