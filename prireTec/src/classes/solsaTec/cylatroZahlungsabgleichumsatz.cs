using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tZahlungsabgleichUmsatz: ein Umsatz eines Zahlungsabgleich-Kontos.
    /// </summary>
    public class cylatroZahlungsabgleichumsatz : cylatroObject, cyteVo.IDispatchableObjekt
    {
        public cylatroZahlungsabgleichumsatz()
            : base("dbo.tZahlungsabgleichUmsatz", "kZahlungsabgleichUmsatz")
        {
        }

        /// <summary>Lädt den Umsatz mit dem Schlüssel.</summary>
        public cylatroZahlungsabgleichumsatz(int kZahlungsabgleichUmsatz)
            : this()
        {
            fillFromDB(kZahlungsabgleichUmsatz);
        }

        /// <summary>Ein Umsatz aus einer Sicht auf tZahlungsabgleichUmsatz.</summary>
        protected cylatroZahlungsabgleichumsatz(string table, string key)
            : base(table, key)
        {
        }

        /// <summary>
        /// Während die Workflows einen abgerufenen Umsatz vor dem Einsortieren sehen, ist er noch nicht gespeichert:
        /// <see cref="Save"/> schreibt ihn dann nicht.
        /// </summary>
        public bool DisallowSaving { get; set; }

        /// <summary>Ein Workflow hat entschieden, den abgerufenen Umsatz nicht zu importieren.</summary>
        public bool NichtImportieren { get; set; }

        /// <summary>Speichert den Umsatz, außer während <see cref="DisallowSaving"/>.</summary>
        public new void Save()
        {
            if (!DisallowSaving)
            {
                base.Save();
            }
        }

        /// <summary>Der Schlüssel des Umsatzes, unter dem die Workflows ihn führen (0, solange ein abgerufener nicht gespeichert ist).</summary>
        public int BrowsePK => kZahlungsabgleichUmsatz;

        public int kZahlungsabgleichUmsatz
        {
            get { return getInt("kZahlungsabgleichUmsatz"); }
            set { set("kZahlungsabgleichUmsatz", value); }
        }

        public int kZahlungsabgleichKonto
        {
            get { return getInt("kZahlungsabgleichKonto"); }
            set { set("kZahlungsabgleichKonto", value); }
        }

        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        public decimal fBetrag
        {
            get { return GetDecimalOrDefault("fBetrag"); }
            set { set("fBetrag", value); }
        }

        public string cInternerKommentar
        {
            get { return get("cInternerKommentar", true); }
            set { set("cInternerKommentar", value); }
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

        public string cReferenzTransaktionID
        {
            get { return get("cReferenzTransaktionID", true); }
            set { set("cReferenzTransaktionID", value); }
        }

        public string cTransaktionID
        {
            get { return get("cTransaktionID", true); }
            set { set("cTransaktionID", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public string cVerwendungszweck
        {
            get { return get("cVerwendungszweck", true); }
            set { set("cVerwendungszweck", value); }
        }

        public string cWaehrungISO
        {
            get { return get("cWaehrungISO", true); }
            set { set("cWaehrungISO", value); }
        }

        public string cZusatzinformationen
        {
            get { return get("cZusatzinformationen", true); }
            set { set("cZusatzinformationen", value); }
        }

        public string cReferenz
        {
            get { return get("cReferenz", true); }
            set { set("cReferenz", value); }
        }

        public string cStatusText
        {
            get { return get("cStatusText", true); }
            set { set("cStatusText", value); }
        }

        public DateTime dAbgleichszeitpunkt
        {
            get { return getDate("dAbgleichszeitpunkt"); }
            set { set("dAbgleichszeitpunkt", value); }
        }

        public DateTime dBuchungsdatum
        {
            get { return getDate("dBuchungsdatum"); }
            set { set("dBuchungsdatum", value); }
        }

        public int nBuchungstyp
        {
            get { return getInt("nBuchungstyp"); }
            set { set("nBuchungstyp", value); }
        }

        public byte nStatus
        {
            get { return (byte)getInt("nStatus"); }
            set { set("nStatus", (int)value); }
        }

        public bool nSichtbar
        {
            get { return getInt("nSichtbar") == 1 || string.Equals(get("nSichtbar", true), "True", StringComparison.OrdinalIgnoreCase); }
            set { set("nSichtbar", value ? 1 : 0); }
        }

        /// <summary>Der Betrag des Umsatzes (wie fBetrag).</summary>
        public decimal Betrag
        {
            get { return fBetrag; }
            set { fBetrag = value; }
        }

        /// <summary>Der Betrag, den die letzte Zuweisung einem Vorgang zugewiesen hat (nicht in der Tabelle).</summary>
        public decimal BetragZugewiesen { get; set; }

        /// <summary>Der Betrag, der noch keinem Vorgang zugewiesen ist (nicht in der Tabelle).</summary>
        public decimal BetragOffen { get; set; }

        /// <summary>Der Auftrag, dem die letzte Zuweisung galt (nicht in der Tabelle).</summary>
        public int ZuweisungszielAuftragId { get; set; }

        /// <summary>Die Rechnung, dem die letzte Zuweisung galt (nicht in der Tabelle).</summary>
        public int ZuweisungszielRechnungId { get; set; }

        /// <summary>Die Rechnungskorrektur, dem die letzte Zuweisung galt (nicht in der Tabelle).</summary>
        public int ZuweisungszielRechnungskorrekturId { get; set; }
    }
}
