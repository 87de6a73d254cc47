namespace prireTec.classes.solsaTec.Zahlungsabgleich
{
    /// <summary>
    /// Eine Zeile aus Zahlungsabgleich.vOffenerUmsatz: ein Umsatz, von dessen Betrag noch ein Teil keinem Vorgang
    /// zugewiesen ist.
    /// </summary>
    public class cylatroVoffenerumsatz : cylatroZahlungsabgleichumsatz
    {
        public cylatroVoffenerumsatz()
            : base("Zahlungsabgleich.vOffenerUmsatz", "kZahlungsabgleichUmsatz")
        {
        }

        /// <summary>Der Betrag abzüglich der Zahlungen (tZahlung), die dem Umsatz zugewiesen sind.</summary>
        public decimal fBetragOffen
        {
            get { return GetDecimalOrDefault("fBetragOffen"); }
            set { set("fBetragOffen", value); }
        }
    }
}
