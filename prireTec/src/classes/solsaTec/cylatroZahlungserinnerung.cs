/*
 * Maps one row of tZahlungserinnerung to typed properties. Every getter and setter goes through
 * the base row accessors by column name. The parameterless constructor binds the object to table
 * tZahlungserinnerung with key column kZahlungsErinnerung. No constructor here loads a row, so
 * callers either fill the object themselves or get it from cylatroZahlungserinnerungList, which
 * loads the reminders of one invoice ordered by this key.
 */
using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tZahlungserinnerung: eine Mahnung (Mahnstufe) einer Rechnung in ihrer Mahnhistorie.
    /// </summary>
    public class cylatroZahlungserinnerung : cylatroObject
    {
        public cylatroZahlungserinnerung()
            : base("tZahlungserinnerung", "kZahlungsErinnerung")
        {
        }

        public int kZahlungsErinnerung
        {
            get { return getInt("kZahlungsErinnerung"); }
            set { set("kZahlungsErinnerung", value); }
        }

        /// <summary>
        /// kRechnung is the column cylatroZahlungserinnerungList.FindByRechnung filters on, so
        /// every reminder of an invoice must carry that invoice's key.
        /// </summary>
        public int kRechnung
        {
            get { return getInt("kRechnung"); }
            set { set("kRechnung", value); }
        }

        /// <summary>
        /// kMahnstufe is a key, stored separately from the level number kept in nMahnstufeAktuell.
        /// </summary>
        public int kMahnstufe
        {
            get { return getInt("kMahnstufe"); }
            set { set("kMahnstufe", value); }
        }

        /// <summary>Die Mahnstufe der Rechnung, als die Mahnung erstellt wurde.</summary>
        public int nMahnstufeAktuell
        {
            get { return getInt("nMahnstufeAktuell"); }
            set { set("nMahnstufeAktuell", value); }
        }

        /// <summary>Das Mahnschreiben (tMahnung), das die Mahnung ausgibt.</summary>
        public int kMahnung
        {
            get { return getInt("kMahnung"); }
            set { set("kMahnung", value); }
        }

        public DateTime dMahndatum
        {
            get { return getDate("dMahndatum"); }
            set { set("dMahndatum", value); }
        }

        /// <summary>Das überschrittene Zahlungsziel.</summary>
        public DateTime dZahlungsziel
        {
            get { return getDate("dZahlungsziel"); }
            set { set("dZahlungsziel", value); }
        }

        /// <summary>Die neue Zahlungsfrist.</summary>
        public DateTime dZahlungsfrist
        {
            get { return getDate("dZahlungsfrist"); }
            set { set("dZahlungsfrist", value); }
        }

        /// <summary>
        /// fBrutto and fGebuehr are separate columns; this class never adds the fee to the gross
        /// amount.
        /// </summary>
        public decimal fBrutto
        {
            get { return GetDecimalOrDefault("fBrutto"); }
            set { set("fBrutto", value); }
        }

        public decimal fGebuehr
        {
            get { return GetDecimalOrDefault("fGebuehr"); }
            set { set("fGebuehr", value); }
        }

        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        public DateTime dErstellt
        {
            get { return getDate("dErstellt"); }
            set { set("dErstellt", value); }
        }

        public string cKommentar
        {
            get { return get("cKommentar"); }
            set { set("cKommentar", value); }
        }
    }
}
