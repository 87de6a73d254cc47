/*
 * Maps one row of tArtikelHistory, an article posting, to typed properties. Each getter reads the
 * column of the same name through the base class's typed getters, and each setter writes it back
 * under that name.
 */
using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Eintrag der Artikelhistorie: eine Buchung am Artikel (Buchungsart, Menge, Zeitpunkt, Kommentar).
    /// </summary>
    public class jallaZahistory : cylatroObject
    {
        /// <summary>
        /// Passes the table name and its key column to the base, so the column names used below
        /// must exist in tArtikelHistory.
        /// </summary>
        public jallaZahistory()
            : base("tArtikelHistory", "kArtikelHistory")
        {
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        public int kBuchungsart
        {
            get { return getInt("kBuchungsart"); }
            set { set("kBuchungsart", value); }
        }

        /// <summary>Die gebuchte Menge; Abgänge negativ.</summary>
        public double fAnzahl
        {
            get { return getDouble("fAnzahl"); }
            set { set("fAnzahl", value); }
        }

        public DateTime dGebucht
        {
            get { return getDate("dGebucht"); }
            set { set("dGebucht", value); }
        }

        public string cKommentar
        {
            get { return get("cKommentar", true); }
            set { set("cKommentar", value); }
        }
    }
}
