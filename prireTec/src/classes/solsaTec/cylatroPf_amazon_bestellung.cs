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

        /// <summary>
        /// Setzt die Amazon-Bestellung auf versandt gemeldet (<see cref="utils.AmazonOrderStatus.WaitingForPayment"/>), wie der
        /// Versandinfo-Sender (LieferscheinVersandinfoSenden) es nach dem Versand einer ihrer Positionen tut.
        /// </summary>
        public static void setzeAufVersendet(int kAmazonBestellung)
        {
            DB.executeCommandSQL("UPDATE pf_amazon_bestellung SET nStatus = @nStatus WHERE kAmazonBestellung = @kAmazonBestellung",
                new pelriTix("@nStatus", (int)utils.AmazonOrderStatus.WaitingForPayment), new pelriTix("@kAmazonBestellung", kAmazonBestellung));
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

        /// <summary>Das Amazon-Konto der Bestellung.</summary>
        public miroDex User => new miroDex(kUser);
    }
}
