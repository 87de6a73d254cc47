/*
 * Wraps one row of Zahlungsabgleich.vOffenerPostenRechnungZahlung, a payment on an invoice that is
 * not yet assigned to an Umsatz. Its typed properties read through the inherited get, getInt,
 * getDouble and getDate helpers and write through set. cylatroVoffenerpostenrechnungzahlungList
 * fills these objects for payments whose dDatum lies in a range. The view repeats a payment for
 * each credit note, article, delivery note and shipment of its invoice, so one kZahlung can appear
 * on several rows.
 */
namespace prireTec.classes.solsaTec.Zahlungsabgleich
{
    /// <summary>
    /// Eine Zeile aus Zahlungsabgleich.vOffenerPostenRechnungZahlung: eine Zahlung auf eine Rechnung, die noch keinem Umsatz zugeordnet ist, je Gutschrift, Artikel, Lieferschein und Sendung der Rechnung eine Zeile.
    /// </summary>
    public class cylatroVoffenerpostenrechnungzahlung : cylatroObject
    {
        /// <summary>
        /// Passes the view name and kZahlung as the column name to the base. Because rows repeat,
        /// kZahlung alone can match more than one row.
        /// </summary>
        public cylatroVoffenerpostenrechnungzahlung()
            : base("Zahlungsabgleich.vOffenerPostenRechnungZahlung", "kZahlung")
        {
        }

        public int kZahlung
        {
            get { return getInt("kZahlung"); }
            set { set("kZahlung", value); }
        }

        /// <summary>
        /// kRechnung and kAuftrag tie the payment to the invoice and its order, the same keys that
        /// cylatroVoffenerpostenrechnung carries.
        /// </summary>
        public int kRechnung
        {
            get { return getInt("kRechnung"); }
            set { set("kRechnung", value); }
        }

        public int kAuftrag
        {
            get { return getInt("kAuftrag"); }
            set { set("kAuftrag", value); }
        }

        /// <summary>
        /// Spelled cRechnungsNr here but cRechnungsnr in cylatroVoffenerpostenrechnung, so the two
        /// classes expose the number under different property names.
        /// </summary>
        public string cRechnungsNr
        {
            get { return get("cRechnungsNr", true); }
            set { set("cRechnungsNr", value); }
        }

        public string cKundenNr
        {
            get { return get("cKundenNr", true); }
            set { set("cKundenNr", value); }
        }

        public string cGutschriftNr
        {
            get { return get("cGutschriftNr", true); }
            set { set("cGutschriftNr", value); }
        }

        public string cBestellNr
        {
            get { return get("cBestellNr", true); }
            set { set("cBestellNr", value); }
        }

        public string cExterneBestellNr
        {
            get { return get("cExterneBestellNr", true); }
            set { set("cExterneBestellNr", value); }
        }

        public string cEbayBuyerUserId
        {
            get { return get("cEbayBuyerUserId", true); }
            set { set("cEbayBuyerUserId", value); }
        }

        public string cEbayItemID
        {
            get { return get("cEbayItemID", true); }
            set { set("cEbayItemID", value); }
        }

        public string cEbayCheckoutVerwendungszweck
        {
            get { return get("cEbayCheckoutVerwendungszweck", true); }
            set { set("cEbayCheckoutVerwendungszweck", value); }
        }

        /// <summary>
        /// cLieferscheinnummer follows the invoice view's name, not the cLieferscheinNr of the
        /// order views.
        /// </summary>
        public string cLieferscheinnummer
        {
            get { return get("cLieferscheinnummer", true); }
            set { set("cLieferscheinnummer", value); }
        }

        public string cTrackingID
        {
            get { return get("cTrackingID", true); }
            set { set("cTrackingID", value); }
        }

        public string cWaehrungIso
        {
            get { return get("cWaehrungIso", true); }
            set { set("cWaehrungIso", value); }
        }

        public string cRechnungsadresseFirma
        {
            get { return get("cRechnungsadresseFirma", true); }
            set { set("cRechnungsadresseFirma", value); }
        }

        public string cRechnungsadresseName
        {
            get { return get("cRechnungsadresseName", true); }
            set { set("cRechnungsadresseName", value); }
        }

        public string cRechnungsadresseVorname
        {
            get { return get("cRechnungsadresseVorname", true); }
            set { set("cRechnungsadresseVorname", value); }
        }

        public string cLieferadresseFirma
        {
            get { return get("cLieferadresseFirma", true); }
            set { set("cLieferadresseFirma", value); }
        }

        public string cLieferadresseName
        {
            get { return get("cLieferadresseName", true); }
            set { set("cLieferadresseName", value); }
        }

        public string cLieferadresseVorname
        {
            get { return get("cLieferadresseVorname", true); }
            set { set("cLieferadresseVorname", value); }
        }

        public string cTransactionId
        {
            get { return get("cTransactionId", true); }
            set { set("cTransactionId", value); }
        }

        /// <summary>
        /// FindAllByZeitraum includes both dStart and dEnde. If dDatum holds a time of day, a dEnde
        /// at midnight leaves out later payments on that day.
        /// </summary>
        public System.DateTime dDatum
        {
            get { return getDate("dDatum"); }
            set { set("dDatum", value); }
        }

        /// <summary>
        /// All amounts here are double. Adding up fBetrag across rows that share a kZahlung can
        /// count one payment more than once.
        /// </summary>
        public double fBetrag
        {
            get { return getDouble("fBetrag"); }
            set { set("fBetrag", value); }
        }

        public double fBetragOffen
        {
            get { return getDouble("fBetragOffen"); }
            set { set("fBetragOffen", value); }
        }

        public double fBetragSkonto
        {
            get { return getDouble("fBetragSkonto"); }
            set { set("fBetragSkonto", value); }
        }

        /// <summary>
        /// This payment view carries fMahngebuehr, which the order payment view lacks.
        /// </summary>
        public double fMahngebuehr
        {
            get { return getDouble("fMahngebuehr"); }
            set { set("fMahngebuehr", value); }
        }
    }
}
