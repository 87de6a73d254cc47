/*
 * Lists the customer groups that a web shop offers. It joins tKundenGruppe with tShopKundenGruppe
 * on kKundenGruppe, filters the rows by @kWebShop and sorts them by group name.
 */
using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Kundengruppen, die ein Onlineshop anbietet.
    /// </summary>
    public class cylatroVkundengruppeshopverfuegbarList : cylatroObjectList<cylatroVkundengruppeshopverfuegbar>
    {
        /// <summary>Die Kundengruppen des Shops mit dem Schlüssel, nach Namen.</summary>
        public static IEnumerable<cylatroVkundengruppeshopverfuegbar> FindByWebShop(int kWebShop)
        {
            var lListe = new cylatroVkundengruppeshopverfuegbarList();
            // Only kKundenGruppe, cName and kWebShop are selected, so these are the only columns
            // filled on each item. The inner JOIN leaves out any group that has no
            // tShopKundenGruppe row for the shop.
            lListe.fillListFromDB(@"SELECT tKundenGruppe.kKundenGruppe, tKundenGruppe.cName, tShopKundenGruppe.kWebShop
FROM dbo.tKundenGruppe
JOIN dbo.tShopKundenGruppe ON tShopKundenGruppe.kKundenGruppe = tKundenGruppe.kKundenGruppe
WHERE tShopKundenGruppe.kWebShop = @kWebShop
ORDER BY tKundenGruppe.cName", true, new pelriTix("@kWebShop", kWebShop));
            return lListe.lObject;
        }
    }
}
