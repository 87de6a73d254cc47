/*
 * Wraps one row of Zahlungsabgleich.vOffenerPostenAuftrag as a typed object. Each property reads
 * its column through the inherited getInt, get, getDouble or getDate helper and writes it back
 * through set, passing the column name as a string. cylatroVoffenerpostenauftragList fills these
 * objects by kBestellung, by creation date, or by order number and customer text. One order yields
 * a row per article, delivery note and shipment, so several objects can carry the same
 * kBestellung.
 */
namespace prireTec.classes.solsaTec.Zahlungsabgleich
{
    /// <summary>
    /// Eine Zeile aus Zahlungsabgleich.vOffenerPostenAuftrag: ein offener Auftrag, den der Zahlungsabgleich zuweisen kann, je
    /// Artikel, Lieferschein und Sendung eine Zeile.
    /// </summary>
    public class cylatroVoffenerpostenauftrag : cylatroObject
    {
        /// <summary>
        /// Passes the view name and kBestellung as the column name to the cylatroObject base. The
        /// strings in the accessors below, not the property names, decide which column is read.
        /// </summary>
        public cylatroVoffenerpostenauftrag()
            : base("Zahlungsabgleich.vOffenerPostenAuftrag", "kBestellung")
        {
        }

        /// <summary>
        /// FindByBestellung filters on this column, so it can return more than one row for a single
        /// order.
        /// </summary>
        public int kBestellung
        {
            get { return getInt("kBestellung"); }
            set { set("kBestellung", value); }
        }

        /// <summary>Wahr, wenn der Auftrag storniert ist.</summary>
        public bool nStorno
        {
            // Counts as cancelled when getInt yields 1 or when the column's text equals "True"
            // ignoring case, so a numeric flag and a boolean read as text are both accepted. For
            // example, a stored text of "TRUE" passes the second test.
            get { return getInt("nStorno") == 1 || string.Equals(get("nStorno", true), "True", System.StringComparison.OrdinalIgnoreCase); }
            // Always writes 1 or 0, never a boolean, which the getter's first test reads back.
            set { set("nStorno", value ? 1 : 0); }
        }

        /// <summary>
        /// FindByNummerUndKunde matches this column with LIKE against the search text wrapped in
        /// percent signs, so a search for 123 also finds 0123 and 1234.
        /// </summary>
        public string cBestellNr
        {
            get { return get("cBestellNr", true); }
            set { set("cBestellNr", value); }
        }

        public string cEbayBuyerUserId
        {
            get { return get("cEbayBuyerUserId", true); }
            set { set("cEbayBuyerUserId", value); }
        }

        public string cEbayCheckoutVerwendungszweck
        {
            get { return get("cEbayCheckoutVerwendungszweck", true); }
            set { set("cEbayCheckoutVerwendungszweck", value); }
        }

        public string cExterneBestellNr
        {
            get { return get("cExterneBestellNr", true); }
            set { set("cExterneBestellNr", value); }
        }

        public string cItemID
        {
            get { return get("cItemID", true); }
            set { set("cItemID", value); }
        }

        /// <summary>
        /// FindByNummerUndKunde searches this column together with cRechnungsadresseName and
        /// cRechnungsadresseFirma for its customer text, and a match in any one of the three is
        /// enough.
        /// </summary>
        public string cKundenNr
        {
            get { return get("cKundenNr", true); }
            set { set("cKundenNr", value); }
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

        public string cLieferscheinNr
        {
            get { return get("cLieferscheinNr", true); }
            set { set("cLieferscheinNr", value); }
        }

        public string cPaymentBestellNr
        {
            get { return get("cPaymentBestellNr", true); }
            set { set("cPaymentBestellNr", value); }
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

        /// <summary>
        /// These amounts are double, while cylatroVoffenerumsatz.fBetragOffen is decimal, so
        /// comparing or subtracting them needs an explicit conversion in C#.
        /// </summary>
        public double fSkontoBetrag
        {
            get { return getDouble("fSkontoBetrag"); }
            set { set("fSkontoBetrag", value); }
        }

        public double fMahngebuehr
        {
            get { return getDouble("fMahngebuehr"); }
            set { set("fMahngebuehr", value); }
        }

        public double fWertOffen
        {
            get { return getDouble("fWertOffen"); }
            set { set("fWertOffen", value); }
        }

        public System.DateTime dErstellt
        {
            // FindByStartdatum keeps rows with dErstellt on or after its start, and
            // FindByNummerUndKunde sorts by this column descending before taking the first 100
            // rows.
            get { return getDate("dErstellt"); }
            set { set("dErstellt", value); }
        }
    }
}
