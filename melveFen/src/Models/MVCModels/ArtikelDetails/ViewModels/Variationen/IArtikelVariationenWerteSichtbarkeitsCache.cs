/*
 * Cache contract with two methods, each returning a list: one of jallaZasichtbarkeitBase entries
 * and one of drameTorkundengruppeBase entries.
 */
using System.Collections.Generic;
using prireTec.classes.solsaTec;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Variationen
{
    public interface IArtikelVariationenWerteSichtbarkeitsCache
    {
        IList<jallaZasichtbarkeitBase> GetOrSetCachedArtikelSichtbarkeitsListe();

        IList<drameTorkundengruppeBase> GetOrSetCachedOnlineShopListe();
    }
}
