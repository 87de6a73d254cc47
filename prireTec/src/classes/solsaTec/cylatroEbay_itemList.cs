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

        /// <summary>
        /// Lädt die globalen Vorlagen (Type "G") mit den Spalten, die ihre Verwaltung zeigt: Name, Beschreibung und
        /// Einstellungen aus der Sicht vEbay_itemHeader (ihr Schlüssel kItem ist gewählt).
        /// </summary>
        public void fillForGlobaleVorlagenVerwaltung()
        {
            fillListFromDB("SELECT ebay_item.*, vEbay_itemHeader.Name, vEbay_itemHeader.Description, vEbay_itemHeader.ItemSettings FROM dbo.ebay_item"
                + " LEFT JOIN dbo.vEbay_itemHeader ON vEbay_itemHeader.kItem = ebay_item.kItem WHERE ebay_item.Type = @Type", true, new pelriTix("@Type", "G"));
        }
    }
}
