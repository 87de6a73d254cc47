/*
 * Links a config group to shops by inserting one dbKonfigshop row per shop, flagged cInet Y and
 * cDelInet N. It also deletes all links of a group by its key.
 */
using prireTec.classes.solsaTecOLD;

namespace melveFen.Forms.KonfigurationsGruppen.Services;

internal class KonfigshopService : IKonfigshopService
{
    public void SaveShopLinks(int kKonfiggruppe)
    {
        var dboKonfigshop = new dbKonfigshop();
        var dboShop = new dbShop();
        // fetchAll(true) decides which shops get a link; the same record object is refilled before
        // each insert.
        foreach (var shop in dboShop.fetchAll(true))
        {
            dboKonfigshop.set("kKonfiggruppe", kKonfiggruppe);
            dboKonfigshop.set("kShop", shop.get("kShop"));
            dboKonfigshop.set("cInet", "Y");
            dboKonfigshop.set("cDelInet", "N");
            dboKonfigshop.insert(false);
        }
    }

    public void DeleteAllShopLinks(int kKonfiggruppe)
    {
        var dboKonfigshop = new dbKonfigshop();
        dboKonfigshop.deleteAll(kKonfiggruppe);
    }
}
