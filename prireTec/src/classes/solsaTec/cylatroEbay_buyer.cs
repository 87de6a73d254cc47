namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_buyer: ein Käufer bei eBay.
    /// </summary>
    public class cylatroEbay_buyer : cylatroObject
    {
        public cylatroEbay_buyer()
            : base("ebay_buyer", "kBuyer")
        {
        }

        /// <summary>Der eBay-Benutzername des Käufers.</summary>
        public string UserID
        {
            get { return get("UserID", true); }
            set { set("UserID", value); }
        }
    }
}
