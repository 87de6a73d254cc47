namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_mapitemsuchstrings: ein Paar Suchtexte, zwischen denen der Angebotsimport die
    /// Artikelbeschreibung aus der Beschreibung eines eBay-Angebots schneidet (EbayLeecherController). Die Spalten sind die,
    /// die der Angebotsimport setzt und liest; SourceCodeBezogen (0/1: im Quelltext statt im aufbereiteten Text gesucht)
    /// heißt wie die Eigenschaft, keine Datei nennt die Spalte.
    /// </summary>
    public class cylatroEbay_mapitemsuchstrings : cylatroObject
    {
        public cylatroEbay_mapitemsuchstrings()
            : base("ebay_mapitemsuchstrings", "kEbay_mapitemSuchString")
        {
        }

        public int kEbay_mapitemSuchString
        {
            get { return getInt("kEbay_mapitemSuchString"); }
            set { set("kEbay_mapitemSuchString", value); }
        }

        /// <summary>Der Text, der vor der Artikelbeschreibung steht.</summary>
        public string cSuchStringAnfang
        {
            get { return get("cSuchStringAnfang", true); }
            set { set("cSuchStringAnfang", value); }
        }

        /// <summary>Der Text, der nach der Artikelbeschreibung steht.</summary>
        public string cSuchStringEnde
        {
            get { return get("cSuchStringEnde", true); }
            set { set("cSuchStringEnde", value); }
        }

        /// <summary>Ob die Suchtexte im Quelltext der Beschreibung gesucht werden (Expertenmodus).</summary>
        public bool SourceCodeBezogen
        {
            get { return getInt("SourceCodeBezogen") == 1; }
            set { set("SourceCodeBezogen", value ? 1 : 0); }
        }
    }
}
