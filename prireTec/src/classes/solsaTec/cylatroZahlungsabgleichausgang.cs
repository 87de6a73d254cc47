namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tZahlungsabgleichAusgang: eine Auszahlung über ein Zahlungsabgleich-Konto, mit der Zahlung
    /// (tZahlung) und dem Umsatz, der sie auf dem Konto zeigt.
    /// </summary>
    public class cylatroZahlungsabgleichausgang : cylatroObject
    {
        public cylatroZahlungsabgleichausgang()
            : base("dbo.tZahlungsabgleichAusgang", "kZahlungsabgleichAusgang")
        {
        }

        public int kZahlungsabgleichAusgang
        {
            get { return getInt("kZahlungsabgleichAusgang"); }
            set { set("kZahlungsabgleichAusgang", value); }
        }

        public int kZahlungAusgang
        {
            get { return getInt("kZahlungAusgang"); }
            set { set("kZahlungAusgang", value); }
        }

        public int kZahlungsabgleichUmsatzAusgang
        {
            get { return getInt("kZahlungsabgleichUmsatzAusgang"); }
            set { set("kZahlungsabgleichUmsatzAusgang", value); }
        }
    }
}
