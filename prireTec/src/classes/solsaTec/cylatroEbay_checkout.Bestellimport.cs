/*
 * Adds billing and shipping address columns to the checkout that the order import fills from an
 * eBay order, together with the position count, the checkout kind and the new flag. Every property
 * reads and writes the same-named column of ebay_checkout through get, getInt and set. The class
 * holds no state beyond the base record and enforces no rule between fields. The table binding and
 * key come from the other parts of this partial class.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Kaufabwicklung, wie der Bestellimport des eBay-Abgleichs (CallEbayOrderImport) sie aus einer eBay-Bestellung anlegt: Rechnungs-
    /// und Lieferadresse, Kontakt, Zahl der Positionen, Art (1: aus dem Bestellimport) und ob sie neu ist; die Spalten nennt der Bestellimport.
    /// </summary>
    public partial class cylatroEbay_checkout
    {
        /// <summary>
        /// First name, last name and company are separate billing columns, and nothing here
        /// requires any of them to be filled.
        /// </summary>
        public string cVorname
        {
            get { return get("cVorname", true); }
            set { set("cVorname", value); }
        }

        public string cNachname
        {
            get { return get("cNachname", true); }
            set { set("cNachname", value); }
        }

        public string cFirma
        {
            get { return get("cFirma", true); }
            set { set("cFirma", value); }
        }

        public string cStrasse
        {
            get { return get("cStrasse", true); }
            set { set("cStrasse", value); }
        }

        /// <summary>
        /// cAdresszusatz is kept apart from cStrasse; the street line is not split into street and
        /// house number here.
        /// </summary>
        public string cAdresszusatz
        {
            get { return get("cAdresszusatz", true); }
            set { set("cAdresszusatz", value); }
        }

        public string cPLZ
        {
            get { return get("cPLZ", true); }
            set { set("cPLZ", value); }
        }

        public string cOrt
        {
            get { return get("cOrt", true); }
            set { set("cOrt", value); }
        }

        /// <summary>
        /// The country is stored twice, as cLand and as cLandIso. Neither is derived from the
        /// other, so whoever writes one must keep the other consistent.
        /// </summary>
        public string cLand
        {
            get { return get("cLand", true); }
            set { set("cLand", value); }
        }

        public string cLandIso
        {
            get { return get("cLandIso", true); }
            set { set("cLandIso", value); }
        }

        public string cTel
        {
            get { return get("cTel", true); }
            set { set("cTel", value); }
        }

        public string cEMail
        {
            get { return get("cEMail", true); }
            set { set("cEMail", value); }
        }

        /// <summary>
        /// The cLiefer columns mirror the billing columns one for one, except that there is no
        /// delivery e-mail. They add cLieferOrtszusatz, which has no billing counterpart.
        /// </summary>
        public string cLieferVorname
        {
            get { return get("cLieferVorname", true); }
            set { set("cLieferVorname", value); }
        }

        public string cLieferNachname
        {
            get { return get("cLieferNachname", true); }
            set { set("cLieferNachname", value); }
        }

        public string cLieferFirma
        {
            get { return get("cLieferFirma", true); }
            set { set("cLieferFirma", value); }
        }

        public string cLieferStrasse
        {
            get { return get("cLieferStrasse", true); }
            set { set("cLieferStrasse", value); }
        }

        public string cLieferAdresszusatz
        {
            get { return get("cLieferAdresszusatz", true); }
            set { set("cLieferAdresszusatz", value); }
        }

        public string cLieferPLZ
        {
            get { return get("cLieferPLZ", true); }
            set { set("cLieferPLZ", value); }
        }

        public string cLieferOrt
        {
            get { return get("cLieferOrt", true); }
            set { set("cLieferOrt", value); }
        }

        public string cLieferOrtszusatz
        {
            get { return get("cLieferOrtszusatz", true); }
            set { set("cLieferOrtszusatz", value); }
        }

        public string cLieferLand
        {
            get { return get("cLieferLand", true); }
            set { set("cLieferLand", value); }
        }

        public string cLieferLandIso
        {
            get { return get("cLieferLandIso", true); }
            set { set("cLieferLandIso", value); }
        }

        public string cLieferTel
        {
            get { return get("cLieferTel", true); }
            set { set("cLieferTel", value); }
        }

        /// <summary>
        /// nAnzahlPos is a stored number, not counted from ebay_checkoutpos, and nothing in this
        /// class recomputes it when positions change.
        /// </summary>
        public int nAnzahlPos
        {
            get { return getInt("nAnzahlPos"); }
            set { set("nAnzahlPos", value); }
        }

        /// <summary>
        /// nCheckoutType is a plain int with no named constants. Apart from 1 for the order import,
        /// its values are not interpreted anywhere in this class.
        /// </summary>
        public int nCheckoutType
        {
            get { return getInt("nCheckoutType"); }
            set { set("nCheckoutType", value); }
        }

        /// <summary>
        /// nNeu is an int flag, not a bool, so callers compare it numerically.
        /// </summary>
        public int nNeu
        {
            get { return getInt("nNeu"); }
            set { set("nNeu", value); }
        }
    }
}
