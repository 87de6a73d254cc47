using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Was der eBay-Angebotsimport (EbayLeecherController) an einem Angebot setzt: aus einem geladenen Angebot wird eine
    /// Standardvorlage (Type "V") und ein laufendes Angebot (Type "L", Status 3, gesendet, wie EbayHelper.cSqlFilterLaufendeAngebote
    /// laufende Angebote erkennt).
    /// </summary>
    public partial class cylatroEbay_item
    {
        /// <summary>Wahr für eine Standardvorlage (Type "V").</summary>
        public bool bIstStandardVorlage => get("Type", true) == "V";

        /// <summary>Eine Auktion (ListingType "Chinese").</summary>
        public bool IstAuktion => ListingType == "Chinese";

        public string ListingURL
        {
            get { return get("ListingURL", true); }
            set { set("ListingURL", value); }
        }

        public System.DateTime StartTime
        {
            get { return getDate("StartTime"); }
            set { set("StartTime", value); }
        }

        public string ApplicationData
        {
            get { return get("ApplicationData", true); }
            set { set("ApplicationData", value); }
        }

        /// <summary>Die Designvorlage des Angebots.</summary>
        public int htmlTemplate
        {
            get { return GetInt32OrDefault("htmlTemplate"); }
            set { set("htmlTemplate", value); }
        }

        /// <summary>Ob der Angebotsimport das Angebot erzeugt hat (nicht aus zentral gepflegten Variations-SKUs).</summary>
        public bool VomLeecherErzeugt
        {
            get { return GetInt32OrDefault("nVomLeecherErzeugt") == 1; }
            set { set("nVomLeecherErzeugt", value ? 1 : 0); }
        }

        /// <summary>Der Schlüssel, unter dem ein geladenes Angebot dasselbe ist: die Angebotsnummer bei eBay.</summary>
        public string Key => ItemID;

        /// <summary>Macht das Angebot zur Standardvorlage: ohne Angebotsnummer, nicht gesendet.</summary>
        public void makeVorlage()
        {
            set("Type", "V");
            ItemID = null;
            Status = 0;
            set("Sent", "N");
        }

        /// <summary>Macht das Angebot zum laufenden Angebot: gesendet, Status 3, ungeplant.</summary>
        public void makeAngebot()
        {
            set("Type", "L");
            Status = 3;
            set("Sent", "Y");
            set("kPlanung", 0);
        }

        /// <summary>Die Angebote in ebay_item mit der Angebotsnummer eines der geladenen Angebote.</summary>
        public static IEnumerable<cylatroEbay_item> GetEbayItemsWithSameKeyByMapItems(IEnumerable<cylatroEbay_mapitem> lMapItems, SqlConnection oVerbindung)
        {
            var lNummern = lMapItems.Select(m => m.ItemID).Where(n => !string.IsNullOrEmpty(n)).Distinct().ToList();
            if (!lNummern.Any())
                return new List<cylatroEbay_item>();
            var lAngebote = new cylatroEbay_itemList();
            lAngebote.fillListFromDB("SELECT * FROM dbo.ebay_item WHERE ItemID IN (" + string.Join(", ", lNummern.Select((n, i) => "@n" + i)) + ")", true,
                lNummern.Select((n, i) => new pelriTix("@n" + i, n)).ToArray());
            return lAngebote;
        }

        /// <summary>Löscht die Angebote und schreibt jedes mit dem Anlass ins eBay-Protokoll.</summary>
        public static void deleteByKeyAndLog(IEnumerable<cylatroEbay_item> lAngebote, string cAnlass)
        {
            foreach (cylatroEbay_item oAngebot in lAngebote)
            {
                deleteByKey(oAngebot.kItem);
                cylatroEbay_log.Log(string.Format("Angebot {0} ({1}, {2}) gelöscht ({3})", oAngebot.kItem, oAngebot.ItemID, oAngebot.Title, cAnlass));
            }
        }
    }
}
