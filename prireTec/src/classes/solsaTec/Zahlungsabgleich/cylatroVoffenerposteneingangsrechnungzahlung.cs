/*
 * Wraps one row of Zahlungsabgleich.vOffenerPostenEingangsrechnungZahlung, a payment on an
 * incoming invoice, as properties that read and write its columns through the inherited helpers.
 * Rows come from cylatroVoffenerposteneingangsrechnungzahlungList.FindAll, which loads the whole
 * view.
 */
namespace prireTec.classes.solsaTec.Zahlungsabgleich
{
    /// <summary>
    /// Eine Zeile aus Zahlungsabgleich.vOffenerPostenEingangsrechnungZahlung: eine Zahlung auf eine Eingangsrechnung, die noch keinem Umsatz zugeordnet ist.
    /// </summary>
    public class cylatroVoffenerposteneingangsrechnungzahlung : cylatroObject
    {
        public cylatroVoffenerposteneingangsrechnungzahlung()
            : base("Zahlungsabgleich.vOffenerPostenEingangsrechnungZahlung", "kZahlung")
        {
        }

        public int kZahlung
        {
            get { return getInt("kZahlung"); }
            set { set("kZahlung", value); }
        }

        /// <summary>
        /// Links the payment to the invoice that cylatroVoffenerposteneingangsrechnung lists under
        /// the same key.
        /// </summary>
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

        public string cStandardWaehrungISO
        {
            get { return get("cStandardWaehrungISO", true); }
            set { set("cStandardWaehrungISO", value); }
        }

        public string cTransactionId
        {
            get { return get("cTransactionId", true); }
            set { set("cTransactionId", value); }
        }

        /// <summary>
        /// Unlike the order and invoice payment lists, no finder filters this view by dDatum;
        /// FindAll returns every row.
        /// </summary>
        public System.DateTime dDatum
        {
            get { return getDate("dDatum"); }
            set { set("dDatum", value); }
        }

        /// <summary>
        /// Only fBetrag is carried here, with no open or discount amounts as in the other payment
        /// views.
        /// </summary>
        public double fBetrag
        {
            get { return getDouble("fBetrag"); }
            set { set("fBetrag", value); }
        }
    }
}
