namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tLogistik.
    /// </summary>
    public partial class cylatroLogistik : cylatroObject
    {
        public cylatroLogistik()
            : base("tLogistik", "kLogistik")
        {
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int kLogistik
        {
            get { return getInt("kLogistik"); }
            set { set("kLogistik", value); }
        }

        /// <summary>Der Versendercode, den eBay für den Logistiker kennt.</summary>
        public string cEbayCC
        {
            get { return get("cEbayCC", true); }
            set { set("cEbayCC", value); }
        }

        /// <summary>Der Versendercode, den Amazon für den Logistiker kennt.</summary>
        public string cAmazonCC
        {
            get { return get("cAmazonCC", true); }
            set { set("cAmazonCC", value); }
        }
    }
}
