/*
 * Maps one row of tInetKunde onto typed properties, each of which reads or writes a single column
 * through the base class's getInt, get, getDouble and set. The three Ist… flags translate between
 * the column codes and bool. The two collection properties run a new query on every read, and that
 * query is keyed on kInetKunde alone.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tInetKunde: ein Kunde eines Shops, wie der Shop ihn kennt (je Shop unter seinem Schlüssel kInetKunde).
    /// </summary>
    public partial class cylatroInetkunde : cylatroObject
    {
        /// <summary>
        /// Passes the table together with kInetKunde and kShop as its key columns, in the same
        /// order in which the Connector constructor hands its two values to fillFromDB.
        /// </summary>
        public cylatroInetkunde()
            : base("tInetKunde", "kInetKunde", "kShop")
        {
        }

        /// <summary>
        /// This key alone does not pick a row, because the same kInetKunde can appear once for each
        /// shop, so kShop has to be set as well.
        /// </summary>
        public int kInetKunde
        {
            get { return getInt("kInetKunde"); }
            set { set("kInetKunde", value); }
        }

        public int kShop
        {
            get { return getInt("kShop"); }
            set { set("kShop", value); }
        }

        public string cKundenNr
        {
            get { return get("cKundenNr", true); }
            set { set("cKundenNr", value); }
        }

        public string cAnrede
        {
            get { return get("cAnrede", true); }
            set { set("cAnrede", value); }
        }

        public string cTitel
        {
            get { return get("cTitel", true); }
            set { set("cTitel", value); }
        }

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

        public string cAdressZusatz
        {
            get { return get("cAdressZusatz", true); }
            set { set("cAdressZusatz", value); }
        }

        public string cPLZ
        {
            get { return get("cPLZ", true); }
            set { set("cPLZ", value); }
        }

        public string cStadt
        {
            get { return get("cStadt", true); }
            set { set("cStadt", value); }
        }

        public string cBundesland
        {
            get { return get("cBundesland", true); }
            set { set("cBundesland", value); }
        }

        public string cLand
        {
            get { return get("cLand", true); }
            set { set("cLand", value); }
        }

        public string cTel
        {
            get { return get("cTel", true); }
            set { set("cTel", value); }
        }

        public string cFax
        {
            get { return get("cFax", true); }
            set { set("cFax", value); }
        }

        public string cMobil
        {
            get { return get("cMobil", true); }
            set { set("cMobil", value); }
        }

        public string cMail
        {
            get { return get("cMail", true); }
            set { set("cMail", value); }
        }

        public string cWWW
        {
            get { return get("cWWW", true); }
            set { set("cWWW", value); }
        }

        public string cUSTID
        {
            get { return get("cUSTID", true); }
            set { set("cUSTID", value); }
        }

        /// <summary>
        /// Read through getDouble, unlike the text and integer columns around it.
        /// </summary>
        public double fRabatt
        {
            get { return getDouble("fRabatt"); }
            set { set("fRabatt", value); }
        }

        public string cHerkunft
        {
            get { return get("cHerkunft", true); }
            set { set("cHerkunft", value); }
        }

        public string cZusatz
        {
            get { return get("cZusatz", true); }
            set { set("cZusatz", value); }
        }

        /// <summary>
        /// Kept as text, and no date parsing or format check happens here.
        /// </summary>
        public string cGeburtstag
        {
            get { return get("cGeburtstag", true); }
            set { set("cGeburtstag", value); }
        }

        public int kSprache
        {
            get { return getInt("kSprache"); }
            set { set("kSprache", value); }
        }

        public int kKundenGruppe
        {
            get { return getInt("kKundenGruppe"); }
            set { set("kKundenGruppe", value); }
        }

        /// <summary>Ob der Kunde den Newsletter bekommt (cNewsletter "Y").</summary>
        public bool IstNewsletterAktiv
        {
            // Only an exact "Y" counts as subscribed, so "y", " Y", an empty value or anything
            // else reads as false.
            get { return get("cNewsletter", true) == "Y"; }
            // False writes "N" and does not clear the column, so after any set the column holds
            // either "Y" or "N".
            set { set("cNewsletter", value ? "Y" : "N"); }
        }

        /// <summary>Ob der Kunde im Shop ein Kundenkonto hat (nRegistriert).</summary>
        public bool IstRegistriert
        {
            // Only the value 1 counts as registered, so 0, 2 or a missing value all read as false.
            get { return getInt("nRegistriert") == 1; }
            set { set("nRegistriert", value ? 1 : 0); }
        }

        /// <summary>Ob der Kunde aktiv ist (cAktiv "Y").</summary>
        public bool IstAktiv
        {
            // Same rule as the newsletter flag: only an exact "Y" reads as true, and the setter
            // writes "Y" or "N".
            get { return get("cAktiv", true) == "Y"; }
            set { set("cAktiv", value ? "Y" : "N"); }
        }

        /// <summary>Die Zuordnungen des Kunden zu den Shops (tInetKundeShop).</summary>
        public System.Collections.Generic.IEnumerable<cylatroInetkundeshop> Shopzuordnungen
        {
            // Each read of the property runs a new query filtered by kInetKunde only, so a
            // customer key that exists in shops 1 and 2 returns the mappings of both shops.
            get { return cylatroInetkundeshopList.FindByInetKunde(kInetKunde); }
        }

        /// <summary>Die Attribute des Kunden (tInetKundenAttribute).</summary>
        public System.Collections.Generic.IEnumerable<cylatroInetkundenattribute> Kundenattribute
        {
            // Each read queries again and is not filtered by kShop, so attributes stored under the
            // same kInetKunde for other shops are returned too.
            get { return cylatroInetkundenattributeList.FindByInetKunde(kInetKunde); }
        }
    }
}
