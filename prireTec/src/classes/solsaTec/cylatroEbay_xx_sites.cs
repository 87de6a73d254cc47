namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_xx_sites: eine eBay-Seite (ein Land).
    /// </summary>
    public class cylatroEbay_xx_sites : cylatroObject
    {
        public cylatroEbay_xx_sites()
            : base("ebay_xx_sites", "SiteID")
        {
        }

        public int SiteID
        {
            get { return getInt("SiteID"); }
            set { set("SiteID", value); }
        }

        /// <summary>Die Sprache der Seite (ISO, wie tSpracheUsed.cISO).</summary>
        public string cSprachISO
        {
            get { return get("cSprachISO", true); }
            set { set("cSprachISO", value); }
        }
    }
}
