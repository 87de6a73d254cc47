using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tZahlungsabgleichUmsatz: ein importierter Umsatz eines Zahlungsabgleichskontos.
    /// </summary>
    public partial class cylatroZahlungsabgleichumsatz : cylatroObject
    {
        public cylatroZahlungsabgleichumsatz()
            : base("tZahlungsabgleichUmsatz", "kZahlungsabgleichUmsatz")
        {
        }

        /// <summary>Lädt den Umsatz mit dem Schlüssel.</summary>
        public cylatroZahlungsabgleichumsatz(int kZahlungsabgleichUmsatz)
            : this()
        {
            fillFromDB(kZahlungsabgleichUmsatz);
        }

        public int kZahlungsabgleichUmsatz
        {
            get { return getInt("kZahlungsabgleichUmsatz"); }
            set { set("kZahlungsabgleichUmsatz", value); }
        }

        public string cKonto
        {
            get { return get("cKonto", true); }
            set { set("cKonto", value); }
        }

        public string cKontozusatz
        {
            get { return get("cKontozusatz", true); }
            set { set("cKontozusatz", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public DateTime dBuchungsdatum
        {
            get { return getDate("dBuchungsdatum"); }
            set { set("dBuchungsdatum", value); }
        }

        /// <summary>Der Betrag (fBetrag).</summary>
        public decimal Betrag
        {
            get { return GetDecimalOrDefault("fBetrag"); }
            set { set("fBetrag", value); }
        }

        public string cWaehrungISO
        {
            get { return get("cWaehrungISO", true); }
            set { set("cWaehrungISO", value); }
        }

        public string cVerwendungszweck
        {
            get { return get("cVerwendungszweck", true); }
            set { set("cVerwendungszweck", value); }
        }
    }
}
