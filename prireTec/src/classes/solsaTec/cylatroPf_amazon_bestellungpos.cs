namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus pf_amazon_bestellungpos: eine Position einer Amazon-Bestellung.
    /// </summary>
    public partial class cylatroPf_amazon_bestellungpos : cylatroObject
    {
        public cylatroPf_amazon_bestellungpos()
            : base("pf_amazon_bestellungpos", "kAmazonBestellungPos")
        {
        }

        /// <summary>Die Kennung der Position bei Amazon.</summary>
        public string cOrderItemId
        {
            get { return get("cOrderItemId", true); }
            set { set("cOrderItemId", value); }
        }
    }
}
