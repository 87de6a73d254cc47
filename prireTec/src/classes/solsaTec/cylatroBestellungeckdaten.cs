namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tBestellungEckdaten: die Summen eines Auftrags (Wert, Gutschriften, Gutscheine, Zahlungen), die
    /// <c>spBestellungEckdatenAktualisieren</c> berechnet (not in the first commit; written from the old shipping export,
    /// which reads the order's open amount from these members; the table is the one that procedure's name gives).
    /// </summary>
    public class cylatroBestellungeckdaten : cylatroObject
    {
        public cylatroBestellungeckdaten()
            : base("tBestellungEckdaten", "kBestellung")
        {
        }

        /// <summary>Lädt die Eckdaten des Auftrags; ohne Zeile bleiben alle Werte 0.</summary>
        public cylatroBestellungeckdaten(int kBestellung)
            : this()
        {
            fillFromDB(kBestellung);
        }

        public int kBestellung
        {
            get { return getInt("kBestellung"); }
            set { set("kBestellung", value); }
        }

        /// <summary>Der Bruttowert des Auftrags.</summary>
        public double fWert
        {
            get { return getDouble("fWert"); }
            set { set("fWert", value); }
        }

        public double fGutschrift
        {
            get { return getDouble("fGutschrift"); }
            set { set("fGutschrift", value); }
        }

        public double fGutschein
        {
            get { return getDouble("fGutschein"); }
            set { set("fGutschein", value); }
        }

        /// <summary>Die Summe der Zahlungen.</summary>
        public double fZahlung
        {
            get { return getDouble("fZahlung"); }
            set { set("fZahlung", value); }
        }
    }
}
