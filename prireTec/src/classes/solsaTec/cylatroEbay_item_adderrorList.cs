using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus ebay_item_adderror.
    /// </summary>
    public class cylatroEbay_item_adderrorList : cylatroObjectList<cylatroEbay_item_adderror>
    {
        /// <summary>Die Fehlermeldungen zum Angebot.</summary>
        public static cylatroEbay_item_adderrorList FindByItem(int kItem)
        {
            var lFehler = new cylatroEbay_item_adderrorList();
            lFehler.fillListFromDB("SELECT * FROM ebay_item_adderror WHERE kItem = @kItem", true, new pelriTix("@kItem", kItem));
            return lFehler;
        }
    }
}
