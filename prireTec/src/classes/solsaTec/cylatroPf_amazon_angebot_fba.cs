namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus pf_amazon_angebot_fba: der FBA-Bestand eines Amazon-Angebots (Seller-SKU) eines Accounts mit seiner FNSKU.
    /// </summary>
    public partial class cylatroPf_amazon_angebot_fba : cylatroObject
    {
        public cylatroPf_amazon_angebot_fba()
            : base("pf_amazon_angebot_fba", "cSellerSKU", "kUser")
        {
        }

        public string cSellerSKU
        {
            get { return get("cSellerSKU", true); }
            set { set("cSellerSKU", value); }
        }

        public int kUser
        {
            get { return getInt("kUser"); }
            set { set("kUser", value); }
        }

        /// <summary>Die Nummer, unter der Amazon den Artikel im Fulfillment führt.</summary>
        public string cFNSKU
        {
            get { return get("cFNSKU", true); }
            set { set("cFNSKU", value); }
        }
    }
}
