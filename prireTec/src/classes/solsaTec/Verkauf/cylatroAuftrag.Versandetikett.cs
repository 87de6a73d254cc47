namespace prireTec.classes.solsaTec.Verkauf
{
    /// <summary>
    /// Was ein Versandetikett vom Auftrag braucht.
    /// </summary>
    public partial class cylatroAuftrag
    {
        /// <summary>Das Amazon-Konto (pf_user.kUser), über das der Auftrag kam.</summary>
        public int kAmazonUser
        {
            get { return getInt("kAmazonUser"); }
            set { set("kAmazonUser", value); }
        }

        /// <summary>1, wenn der Auftrag mit Premiumversand kam (bei Amazon: Prime, bei eBay: eBay Plus).</summary>
        public int nPremiumVersand
        {
            get { return getInt("nPremiumVersand"); }
            set { set("nPremiumVersand", value); }
        }
    }
}
