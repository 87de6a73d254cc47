/*
 * Reads open invoices from the view lvOffenePosten, one object per invoice keyed by kRechnung,
 * with customer keys, kFirma, kKundengruppe, two dates, gross and open amounts and three dunning
 * columns. Dates use getDate, amounts use GetDecimalOrDefault into decimal, and keys and counts
 * use getInt. The three string columns use get with one argument, unlike the two-argument form the
 * other classes here use.
 */
using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Zeile der Sicht lvOffenePosten: eine offene Rechnung mit ihrer zuletzt gemahnten Mahnstufe (0: noch nicht gemahnt).
    /// </summary>
    public class cylatroLvoffeneposten : cylatroObject
    {
        /// <summary>
        /// kRechnung is the key handed to the base, so one row stands for one invoice.
        /// </summary>
        public cylatroLvoffeneposten()
            : base("lvOffenePosten", "kRechnung")
        {
        }

        public int kRechnung
        {
            get { return getInt("kRechnung"); }
            set { set("kRechnung", value); }
        }

        public string cRechnungsNr
        {
            get { return get("cRechnungsNr"); }
            set { set("cRechnungsNr", value); }
        }

        public int kKunde
        {
            get { return getInt("kKunde"); }
            set { set("kKunde", value); }
        }

        public string cKundenNr
        {
            get { return get("cKundenNr"); }
            set { set("cKundenNr", value); }
        }

        public string cName
        {
            get { return get("cName"); }
            set { set("cName", value); }
        }

        public int kFirma
        {
            get { return getInt("kFirma"); }
            set { set("kFirma", value); }
        }

        public int kKundengruppe
        {
            get { return getInt("kKundengruppe"); }
            set { set("kKundengruppe", value); }
        }

        public DateTime dErstellt
        {
            get { return getDate("dErstellt"); }
            set { set("dErstellt", value); }
        }

        public DateTime dZahlungsziel
        {
            get { return getDate("dZahlungsziel"); }
            set { set("dZahlungsziel", value); }
        }

        public decimal fBrutto
        {
            get { return GetDecimalOrDefault("fBrutto"); }
            set { set("fBrutto", value); }
        }

        /// <summary>
        /// fOffen and fBrutto are separate columns, and the class does not derive one from the
        /// other.
        /// </summary>
        public decimal fOffen
        {
            get { return GetDecimalOrDefault("fOffen"); }
            set { set("fOffen", value); }
        }

        /// <summary>
        /// kMahnstufe, nMahnstufe and nMahnstopp are three distinct int columns, and the class sets
        /// none of them from another.
        /// </summary>
        public int kMahnstufe
        {
            get { return getInt("kMahnstufe"); }
            set { set("kMahnstufe", value); }
        }

        public int nMahnstufe
        {
            get { return getInt("nMahnstufe"); }
            set { set("nMahnstufe", value); }
        }

        public int nMahnstopp
        {
            get { return getInt("nMahnstopp"); }
            set { set("nMahnstopp", value); }
        }
    }
}
