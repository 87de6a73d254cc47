using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_item_reviseerror: eine Fehlermeldung von eBay zu einem Angebot (die Spalten, die die
    /// Fehleransicht liest).
    /// </summary>
    public class cylatroEbay_item_reviseerror : cylatroObject
    {
        public cylatroEbay_item_reviseerror()
            : base("ebay_item_reviseerror", "kItemReviseError")
        {
        }

        public int kItemReviseError
        {
            get { return getInt("kItemReviseError"); }
            set { set("kItemReviseError", value); }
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

        /// <summary>Die Produkte aus dem eBay-Katalog, die eBay zum Angebot vorschlägt, als JSON.</summary>
        public string epidSuggestion
        {
            get { return get("epidSuggestion", true); }
            set { set("epidSuggestion", value); }
        }
    }
}
