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

        /// <summary>Die eBay-Seite Deutschland (SiteID 77).</summary>
        public static cylatroEbay_xx_sites EbayXxSitesDeutschland => new cylatroEbay_xx_sites { SiteID = 77 };

        public int SiteID
        {
            get { return getInt("SiteID"); }
            set { set("SiteID", value); }
        }

        /// <summary>Der Name der Seite (Spalte gewählt, wie ihre Auswahllisten ihn zeigen).</summary>
        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        /// <summary>Die Sprache der Seite (ISO, wie tSpracheUsed.cISO).</summary>
        public string cSprachISO
        {
            get { return get("cSprachISO", true); }
            set { set("cSprachISO", value); }
        }
    }
}
