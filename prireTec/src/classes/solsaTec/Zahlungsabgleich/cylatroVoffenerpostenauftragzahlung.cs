/*
 * Wraps one row of Zahlungsabgleich.vOffenerPostenAuftragZahlung as a typed object whose
 * properties read their columns through the inherited get, getInt, getDouble and getDate helpers
 * and write them through set. cylatroVoffenerpostenauftragzahlungList fills such objects for
 * payments whose dDatum lies in a given range. The view repeats a payment for each article,
 * delivery note and shipment of its order, so the same kZahlung can occur on several rows.
 */
namespace prireTec.classes.solsaTec.Zahlungsabgleich
{
    /// <summary>
    /// Eine Zeile aus Zahlungsabgleich.vOffenerPostenAuftragZahlung: eine Zahlung auf einen Auftrag ohne Rechnung, die noch keinem Umsatz zugeordnet ist, je Artikel, Lieferschein und Sendung des Auftrags eine Zeile.
    /// </summary>
    public class cylatroVoffenerpostenauftragzahlung : cylatroObject
    {
        /// <summary>
        /// Passes the view name and kZahlung as the column name to the base. Because rows repeat,
        /// kZahlung alone can match more than one row.
        /// </summary>
        public cylatroVoffenerpostenauftragzahlung()
            : base("Zahlungsabgleich.vOffenerPostenAuftragZahlung", "kZahlung")
        {
        }

        public int kZahlung
        {
            get { return getInt("kZahlung"); }
            set { set("kZahlung", value); }
        }

        /// <summary>
        /// Links the payment to its order, the same key that cylatroVoffenerpostenauftrag exposes
        /// for the open order itself.
        /// </summary>
        public int kBestellung
        {
            get { return getInt("kBestellung"); }
            set { set("kBestellung", value); }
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

        public string cKundenNr
        {
            get { return get("cKundenNr", true); }
            set { set("cKundenNr", value); }
        }

        /// <summary>
        /// This view names these columns cEbayUserId and cEbayItemID, whereas the order view uses
        /// cEbayBuyerUserId and cItemID, so code matching payments to orders must pair these
        /// properties by hand.
        /// </summary>
        public string cEbayUserId
        {
            get { return get("cEbayUserId", true); }
            set { set("cEbayUserId", value); }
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

        public string cLieferscheinNr
        {
            get { return get("cLieferscheinNr", true); }
            set { set("cLieferscheinNr", value); }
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
        /// FindAllByZeitraum keeps rows with dDatum from dStart to dEnde, with both ends included.
        /// If dDatum carries a time of day, a dEnde at midnight leaves out later payments on that
        /// day.
        /// </summary>
        public System.DateTime dDatum
        {
            get { return getDate("dDatum"); }
            set { set("dDatum", value); }
        }

        /// <summary>
        /// fBetrag, fBetragOffen and fBetragSkonto are double. Adding up fBetrag across rows that
        /// share a kZahlung can count one payment more than once.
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
    }
}
