namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_user.
    /// </summary>
    public partial class cylatroEbay_user : cylatroObject
    {
        public cylatroEbay_user()
            : base("ebay_user", "kEbayUser")
        {
        }

        public string Name
        {
            get { return get("Name", true); }
            set { set("Name", value); }
        }

        public int kEbayuser
        {
            get { return getInt("kEbayuser"); }
            set { set("kEbayuser", value); }
        }
    }
}
