namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine eBay-Seite, auf der ein Konto Angebote hat (<see cref="cylatroEbay_user.EbayUserSites"/>).
    /// </summary>
    public class cylatroEbay_usersite : cylatroObject
    {
        public int SiteID
        {
            get { return getInt("SiteID"); }
            set { set("SiteID", value); }
        }

        /// <summary>Die eBay-Seite.</summary>
        public cylatroEbay_xx_sites EbaySite => new cylatroEbay_xx_sites { SiteID = SiteID };
    }
}
