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

        /// <summary>Lädt die Amazon-Bestellposition der Auftragsposition (ihr kAmazonBestellungPos).</summary>
        public cylatroPf_amazon_bestellungpos(cylatroBestellpos oBestellpos)
            : this()
        {
            fillFromDB(oBestellpos.kAmazonBestellungPos);
        }

        /// <summary>Die Kennung der Position bei Amazon.</summary>
        public string cOrderItemId
        {
            get { return get("cOrderItemId", true); }
            set { set("cOrderItemId", value); }
        }

        /// <summary>Der Schlüssel der Position.</summary>
        public int kAmazonBestellungPos
        {
            get { return getInt("kAmazonBestellungPos"); }
            set { set("kAmazonBestellungPos", value); }
        }

        /// <summary>Die Amazon-Bestellung der Position.</summary>
        public int kAmazonBestellung
        {
            get { return getInt("kAmazonBestellung"); }
            set { set("kAmazonBestellung", value); }
        }

        /// <summary>Das Versandzentrum, wenn Amazon die Position selbst versendet; leer: der Händler versendet.</summary>
        public string cFulfillmentCenterId
        {
            get { return get("cFulfillmentCenterId", true); }
            set { set("cFulfillmentCenterId", value); }
        }

        /// <summary>1: die Position ist versandt.</summary>
        public int nVersandt
        {
            get { return getInt("nVersandt"); }
            set { set("nVersandt", value); }
        }
    }
}
