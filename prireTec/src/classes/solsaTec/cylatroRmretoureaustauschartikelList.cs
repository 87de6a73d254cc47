/*
 * Collects the exchange items of one return. FindByRMRetoure fills a new list from a query keyed
 * on kRMRetoure, AddRange appends further items, and Save writes each item in list order.
 */
using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tRMRetoureAustauschArtikel.
    /// </summary>
    public class cylatroRmretoureaustauschartikelList : cylatroObjectList<cylatroRmretoureaustauschartikel>
    {
        /// <summary>Die Umtauschartikel der Retoure.</summary>
        public static cylatroRmretoureaustauschartikelList FindByRMRetoure(int kRMRetoure)
        {
            var lArtikel = new cylatroRmretoureaustauschartikelList();
            // The key goes in as the parameter @kRMRetoure rather than into the SQL text.
            lArtikel.fillListFromDB("SELECT * FROM tRMRetoureAustauschArtikel WHERE kRMRetoure = @kRMRetoure", true, new pelriTix("@kRMRetoure", kRMRetoure));
            return lArtikel;
        }

        public void AddRange(IEnumerable<cylatroRmretoureaustauschartikel> lArtikel)
        {
            foreach (cylatroRmretoureaustauschartikel oArtikel in lArtikel)
                Add(oArtikel);
        }

        /// <summary>Speichert jeden Umtauschartikel der Liste.</summary>
        public void Save()
        {
            // If one item's Save throws, the loop stops and the items after it are not saved.
            foreach (cylatroRmretoureaustauschartikel oArtikel in this)
                oArtikel.Save();
        }
    }
}
