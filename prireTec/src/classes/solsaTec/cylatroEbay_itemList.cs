using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus ebay_item.
    /// </summary>
    public class cylatroEbay_itemList : cylatroObjectList<cylatroEbay_item>
    {
        /// <summary>Das Angebot mit dem Schlüssel (keines, wenn es ihn nicht gibt).</summary>
        public static List<cylatroEbay_item> FindByItem(int kItem)
        {
            var lAngebote = new cylatroEbay_itemList();
            lAngebote.fillListFromDB("SELECT * FROM ebay_item WHERE kItem = @kItem", true, new pelriTix("@kItem", kItem));
            return lAngebote.lObject;
        }
    }
}
