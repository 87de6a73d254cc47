namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_mapitem: ein eBay-Angebot, das der Angebotsimport (EbayLeecherController) geladen hat und
    /// einem Artikel zuordnet. Den Tabellennamen nennt der Angebotsimport (TRUNCATE TABLE [ebay_mapitem]); den Schlüssel
    /// nennt keine Datei: kEbay_mapitem ist nach dem Schlüssel der Suchtexte (kEbay_mapitemSuchString) gewählt.
    /// </summary>
    public class cylatroEbay_mapitem : cylatroEbay_mapitemBase
    {
        public cylatroEbay_mapitem()
            : base("ebay_mapitem", "kEbay_mapitem")
        {
        }

        public int kEbay_mapitem
        {
            get { return getInt("kEbay_mapitem"); }
            set { set("kEbay_mapitem", value); }
        }

        /// <summary>Die Angebotsnummer bei eBay.</summary>
        public string ItemID
        {
            get { return get("ItemID", true); }
            set { set("ItemID", value); }
        }
    }
}
