using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_item_adderror: eine Fehlermeldung von eBay zu einem Angebot (die Spalten, die die
    /// Fehleransicht liest).
    /// </summary>
    public class cylatroEbay_item_adderror : cylatroObject
    {
        public cylatroEbay_item_adderror()
            : base("ebay_item_adderror", "kItemAddError")
        {
        }

        public int kItemAddError
        {
            get { return getInt("kItemAddError"); }
            set { set("kItemAddError", value); }
        }

        public int kItem
        {
            get { return getInt("kItem"); }
            set { set("kItem", value); }
        }

        public DateTime dZeitpunkt
        {
            get { return getDate("dZeitpunkt"); }
            set { set("dZeitpunkt", value); }
        }

        public string ShortMessage
        {
            get { return get("ShortMessage", true); }
            set { set("ShortMessage", value); }
        }

        public string LongMessage
        {
            get { return get("LongMessage", true); }
            set { set("LongMessage", value); }
        }

        public string cAbhilfe
        {
            get { return get("cAbhilfe", true); }
            set { set("cAbhilfe", value); }
        }

        /// <summary>Das eBay-Konto des Angebots.</summary>
        public int kEbayuser
        {
            get { return getInt("kEbayuser"); }
            set { set("kEbayuser", value); }
        }

        /// <summary>Löscht die Fehlermeldungen eines Angebots.</summary>
        public static void DeleteInDbByKitem(int kItem)
        {
            DB.executeNonQuery("DELETE FROM dbo.ebay_item_adderror WHERE kItem = @kItem", new pelriTix("@kItem", kItem));
        }

        /// <summary>Die Produkte aus dem eBay-Katalog, die eBay zum Angebot vorschlägt, als JSON.</summary>
        public string epidSuggestion
        {
            get { return get("epidSuggestion", true); }
            set { set("epidSuggestion", value); }
        }
    }
}
