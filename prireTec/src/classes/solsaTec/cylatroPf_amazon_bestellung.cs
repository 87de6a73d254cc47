namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus pf_amazon_bestellung: eine Bestellung eines Amazon-Kontos.
    /// </summary>
    public partial class cylatroPf_amazon_bestellung : cylatroPf_amazon_bestellungBase
    {
        public cylatroPf_amazon_bestellung()
            : base("pf_amazon_bestellung", "kAmazonBestellung")
        {
        }

        /// <summary>Lädt die Bestellung mit dem Schlüssel.</summary>
        public cylatroPf_amazon_bestellung(int kAmazonBestellung)
            : this()
        {
            fillFromDB(kAmazonBestellung);
        }

        public int kAmazonBestellung
        {
            get { return getInt("kAmazonBestellung"); }
            set { set("kAmazonBestellung", value); }
        }

        /// <summary>Die Bestellnummer bei Amazon.</summary>
        public string cOrderId
        {
            get { return get("cOrderId", true); }
            set { set("cOrderId", value); }
        }

        /// <summary>Das Amazon-Konto (pf_user.kUser).</summary>
        public int kUser
        {
            get { return getInt("kUser"); }
            set { set("kUser", value); }
        }
    }
}
