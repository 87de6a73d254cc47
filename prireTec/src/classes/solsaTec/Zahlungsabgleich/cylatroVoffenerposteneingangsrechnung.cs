/*
 * Wraps one row of Zahlungsabgleich.vOffenerPostenEingangsrechnung, an open incoming invoice, with
 * properties that read and write its columns through the inherited helpers.
 * cylatroVoffenerposteneingangsrechnungList.FindAll loads every such row.
 */
namespace prireTec.classes.solsaTec.Zahlungsabgleich
{
    /// <summary>
    /// Eine Zeile aus Zahlungsabgleich.vOffenerPostenEingangsrechnung: eine offene Eingangsrechnung, die der Zahlungsabgleich
    /// einem ausgehenden Umsatz zuweisen kann.
    /// </summary>
    public class cylatroVoffenerposteneingangsrechnung : cylatroObject
    {
        /// <summary>
        /// Passes the view name and kEingangsrechnung as the column name to the base.
        /// </summary>
        public cylatroVoffenerposteneingangsrechnung()
            : base("Zahlungsabgleich.vOffenerPostenEingangsrechnung", "kEingangsrechnung")
        {
        }

        public int kEingangsrechnung
        {
            get { return getInt("kEingangsrechnung"); }
            set { set("kEingangsrechnung", value); }
        }

        public string cFremdbelegnummer
        {
            get { return get("cFremdbelegnummer", true); }
            set { set("cFremdbelegnummer", value); }
        }

        /// <summary>
        /// The currency column is named cStandardWaehrungISO here, unlike cWaehrungIso in the order
        /// and invoice views.
        /// </summary>
        public string cStandardWaehrungISO
        {
            get { return get("cStandardWaehrungISO", true); }
            set { set("cStandardWaehrungISO", value); }
        }

        /// <summary>
        /// fWert, fWertOffen and fZahlung are double, so combining them with decimal Umsatz amounts
        /// needs an explicit conversion.
        /// </summary>
        public double fWert
        {
            get { return getDouble("fWert"); }
            set { set("fWert", value); }
        }

        public double fWertOffen
        {
            get { return getDouble("fWertOffen"); }
            set { set("fWertOffen", value); }
        }

        public double fZahlung
        {
            get { return getDouble("fZahlung"); }
            set { set("fZahlung", value); }
        }

        public System.DateTime dErstellt
        {
            get { return getDate("dErstellt"); }
            set { set("dErstellt", value); }
        }
    }
}
