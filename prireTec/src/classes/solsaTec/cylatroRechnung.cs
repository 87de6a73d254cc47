/*
 * Maps one tRechnung row, keyed by kRechnung, onto typed properties. Each getter and setter reads
 * or writes the column of the same name through the base get, getInt and getDate. The default
 * constructor only names the table and key, and the long constructor then loads a row. Members
 * such as Auftrag, Kunde and Eckdaten build on the keys kept here.
 */
using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tRechnung.
    /// </summary>
    public partial class cylatroRechnung : cylatroObject
    {
        public cylatroRechnung()
            : base("tRechnung", "kRechnung")
        {
        }

        public string cBezahlt
        {
            get { return get("cBezahlt", true); }
            set { set("cBezahlt", value); }
        }

        public string cErloeskonto
        {
            get { return get("cErloeskonto", true); }
            set { set("cErloeskonto", value); }
        }

        public string cRechnungsNr
        {
            get { return get("cRechnungsNr", true); }
            set { set("cRechnungsNr", value); }
        }

        public DateTime dErstellt
        {
            get { return getDate("dErstellt"); }
            set { set("dErstellt", value); }
        }

        /// <summary>Wann die Rechnung per E-Mail versandt wurde.</summary>
        public DateTime dEmailversandt
        {
            get { return getDate("dEmailversandt"); }
            set { set("dEmailversandt", value); }
        }

        public int kFirma
        {
            get { return getInt("kFirma"); }
            set { set("kFirma", value); }
        }

        public int kRechnung
        {
            get { return getInt("kRechnung"); }
            set { set("kRechnung", value); }
        }

        /// <summary>
        /// Stored as a plain int; nZahlungszielTage wraps it as int? and writes 0 when given null.
        /// </summary>
        public int nZahlungsziel
        {
            get { return getInt("nZahlungsziel"); }
            set { set("nZahlungsziel", value); }
        }

        public int tBenutzer_kBenutzer
        {
            get { return getInt("tBenutzer_kBenutzer"); }
            set { set("tBenutzer_kBenutzer", value); }
        }

        public int tBestellung_kBestellung
        {
            get { return getInt("tBestellung_kBestellung"); }
            set { set("tBestellung_kBestellung", value); }
        }

        public int tKunde_kKunde
        {
            get { return getInt("tKunde_kKunde"); }
            set { set("tKunde_kKunde", value); }
        }

        /// <summary>Lädt den Datensatz mit dem Schlüssel.</summary>
        public cylatroRechnung(long kRechnung)
            : this()
        {
            // fillFromDB takes an int, so the long key is cast down and must lie within int range.
            // this() runs first, so the table and key are set before the load.
            fillFromDB((int)kRechnung);
        }

        /// <summary>The log entry of the invoice's deletion for the reason given in the delete dialog.</summary>
        public string GetDeleteLogMessage(string grund)
        {
            // Reads cRechnungsNr and kRechnung at call time. For example, R-100, 7 and the reason
            // Doppelt give "Rechnung R-100 (7) gelöscht. Grund: Doppelt".
            return $"Rechnung {cRechnungsNr} ({kRechnung}) gelöscht. Grund: {grund}";
        }
    }
}
