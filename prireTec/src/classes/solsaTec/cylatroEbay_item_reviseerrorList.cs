/*
 * Loads the eBay revise error messages of one listing by filtering ebay_item_reviseerror on its
 * kItem.
 */
using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus ebay_item_reviseerror.
    /// </summary>
    public class cylatroEbay_item_reviseerrorList : cylatroObjectList<cylatroEbay_item_reviseerror>
    {
        /// <summary>Die Fehlermeldungen zum Angebot.</summary>
        public static cylatroEbay_item_reviseerrorList FindByItem(int kItem)
        {
            var lFehler = new cylatroEbay_item_reviseerrorList();
            // The key goes in as the parameter @kItem, not into the SQL text.
            lFehler.fillListFromDB("SELECT * FROM ebay_item_reviseerror WHERE kItem = @kItem", true, new pelriTix("@kItem", kItem));
            return lFehler;
        }
    }
}
