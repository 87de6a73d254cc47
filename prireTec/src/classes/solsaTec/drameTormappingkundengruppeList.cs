using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tShopMappingKundengruppe.
    /// </summary>
    public class drameTormappingkundengruppeList : cylatroObjectList<drameTormappingkundengruppe>
    {
        /// <summary>Die Kundengruppen des Shops mit den Kundengruppen der Wawi, die sie sind.</summary>
        public static IEnumerable<drameTormappingkundengruppe> FindByShop(drameTor shop)
        {
            return FindByShop(shop.kShop);
        }

        /// <summary>Die Kundengruppen des Shops mit dem Schlüssel.</summary>
        public static IEnumerable<drameTormappingkundengruppe> FindByShop(int kShop)
        {
            var lListe = new drameTormappingkundengruppeList();
            lListe.fillListFromDB("SELECT * FROM tShopMappingKundengruppe WHERE kShop = @kShop", true, new pelriTix("@kShop", kShop));
            return lListe.lObject;
        }
    }
}
