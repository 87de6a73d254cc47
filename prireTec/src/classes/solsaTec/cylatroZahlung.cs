/*
 * Maps one tZahlung row onto the base record class and exposes it through ICylatroZahlungDto.
 * Nullable key columns and the date are read through an emptiness check first, so an empty column
 * comes back as null instead of a number or date. The byte flags nAnzahlung and nKeinExport get
 * bool wrappers, one of them inverted. Auftrag and Benutzer build and load a new object from their
 * key on every read, without caching.
 */
using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tZahlung: eine Zahlung auf einen Auftrag oder eine Rechnung.
    /// </summary>
    public class cylatroZahlung : cylatroZahlungBase, CYLATRO.Data.Contracts.TransferObjects.Verkauf.ICylatroZahlungDto
    {
        /// <summary>Wie die Zahlung ihrem Vorgang zugewiesen wurde (nZuweisungstyp).</summary>
        public enum Zuweisungstyp
        {
            /// <summary>
            /// These numbers are what nZuweisungstyp stores and casts back, so existing members
            /// must keep their values.
            /// </summary>
            None = 0,
            Manuell = 1,
            AutomatischeZuweisung = 2,
            HalbautomatischeZuweisung = 3
        }

        public cylatroZahlung()
            : base("tZahlung", "kZahlung")
        {
        }

        /// <summary>Lädt die Zahlung mit dem Schlüssel.</summary>
        public cylatroZahlung(int kZahlung)
            : this()
        {
            // Runs after the parameterless constructor has set table and key column, so the lookup
            // has a key to query by.
            fillFromDB(kZahlung);
        }

        public int kZahlung
        {
            get { return getInt("kZahlung"); }
            set { set("kZahlung", value); }
        }

        /// <summary>Der Name der Zahlungsart.</summary>
        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public DateTime? dDatum
        {
            // An empty column yields null rather than a date parsed from empty text.
            get { return string.IsNullOrEmpty(get("dDatum", true)) ? (DateTime?)null : getDate("dDatum"); }
            set { set("dDatum", value); }
        }

        public decimal fBetrag
        {
            get { return GetDecimalOrDefault("fBetrag"); }
            set { set("fBetrag", value); }
        }

        /// <summary>Der Betrag der Zahlung (<see cref="fBetrag"/>).</summary>
        public decimal Betrag => fBetrag;

        public int? kBestellung
        {
            get { return GetIntOrNull("kBestellung"); }
            set { set("kBestellung", value); }
        }

        /// <summary>Der Auftrag der Zahlung (Verkauf.tAuftrag unter kBestellung), geladen; ohne Auftrag ein leerer.</summary>
        public Verkauf.cylatroAuftrag Auftrag => kBestellung.HasValue ? new Verkauf.cylatroAuftrag(kBestellung.Value) : new Verkauf.cylatroAuftrag();

        public int? kRechnung
        {
            get { return GetIntOrNull("kRechnung"); }
            set { set("kRechnung", value); }
        }

        public int? kGutschrift
        {
            get { return GetIntOrNull("kGutschrift"); }
            set { set("kGutschrift", value); }
        }

        public int? kEingangsrechnung
        {
            get { return GetIntOrNull("kEingangsrechnung"); }
            set { set("kEingangsrechnung", value); }
        }

        public int? kBenutzer
        {
            get { return GetIntOrNull("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        /// <summary>Der Benutzer, der die Zahlung gebucht hat (kBenutzer).</summary>
        public cylatroBenutzer Benutzer
        {
            // Each read builds and loads a new cylatroBenutzer, so two reads give two separate
            // instances; without kBenutzer the result is null.
            get { return kBenutzer.HasValue ? new cylatroBenutzer(kBenutzer.Value) : null; }
            // Assigning null clears kBenutzer to null rather than to 0.
            set { kBenutzer = value?.kBenutzer; }
        }

        public int? kZahlungsart
        {
            get { return GetIntOrNull("kZahlungsart"); }
            set { set("kZahlungsart", value); }
        }

        public int? kZahlungsabgleichUmsatz
        {
            get { return GetIntOrNull("kZahlungsabgleichUmsatz"); }
            set { set("kZahlungsabgleichUmsatz", value); }
        }

        /// <summary>1 für eine Anzahlung.</summary>
        public byte nAnzahlung
        {
            get { return (byte)getInt("nAnzahlung"); }
            set { set("nAnzahlung", value); }
        }

        public bool IstAnzahlung
        {
            get { return nAnzahlung == 1; }
            // Only exactly 1 counts as an advance payment; any other stored value reads as false.
            set { nAnzahlung = value ? (byte)1 : (byte)0; }
        }

        /// <summary>1, wenn die Zahlung nicht an die Buchhaltung exportiert wird.</summary>
        public byte nKeinExport
        {
            get { return (byte)getInt("nKeinExport"); }
            set { set("nKeinExport", value); }
        }

        /// <summary>Ob die Zahlung an die Buchhaltung exportiert wird (nKeinExport 0).</summary>
        public bool IstExport
        {
            get { return nKeinExport == 0; }
            // Inverted flag: setting IstExport to true writes 0 into nKeinExport, false writes 1.
            set { nKeinExport = value ? (byte)0 : (byte)1; }
        }

        public string cHinweis
        {
            get { return get("cHinweis", true); }
            set { set("cHinweis", value); }
        }

        /// <summary>Das von Hand angegebene Konto der Buchhaltung.</summary>
        public string cSKRManuell
        {
            get { return get("cSKRManuell", true); }
            set { set("cSKRManuell", value); }
        }

        public string cExternalTransactionId
        {
            get { return get("cExternalTransactionId", true); }
            set { set("cExternalTransactionId", value); }
        }

        public Zahlungstyp nZahlungstyp
        {
            // The int-to-enum cast does not check range, so an unlisted stored number comes back
            // as an unnamed Zahlungstyp value instead of failing.
            get { return (Zahlungstyp)getInt("nZahlungstyp"); }
            set { set("nZahlungstyp", (int)value); }
        }

        public Zuweisungstyp nZuweisungstyp
        {
            get { return (Zuweisungstyp)getInt("nZuweisungstyp"); }
            set { set("nZuweisungstyp", (int)value); }
        }

        /// <summary>Die Regeln, nach denen der Zahlungsabgleich die Zahlung zugewiesen hat.</summary>
        public string cZuweisungsinfo
        {
            get { return get("cZuweisungsinfo", true); }
            set { set("cZuweisungsinfo", value); }
        }

        public int nZuweisungswertung
        {
            get { return getInt("nZuweisungswertung"); }
            set { set("nZuweisungswertung", value); }
        }

        private int? GetIntOrNull(string cName)
        {
            // Checks the column text before converting: an empty kRechnung gives null, a stored 17
            // gives 17.
            return string.IsNullOrEmpty(get(cName, true)) ? (int?)null : getInt(cName);
        }
    }
}
