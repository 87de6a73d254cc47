/*
 * Maps a tAdresse row to typed properties, each reading or writing its column by name; the
 * constructor hands the table and key column to cylatroObject. Other parts of this partial class
 * add nTyp, BrowsePK, the SCX lookup GetExistingAdress and the eBay fills, which set these
 * properties from a checkout's billing or delivery columns or from a buyer.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tAdresse: eine Anschrift eines Kunden (Liefer- oder Rechnungsadresse).
    /// </summary>
    public partial class cylatroAdresse : cylatroObject
    {
        public cylatroAdresse()
            : base("tAdresse", "kAdresse")
        {
        }

        public int kAdresse
        {
            get { return getInt("kAdresse"); }
            set { set("kAdresse", value); }
        }

        /// <summary>
        /// GetExistingAdress and cylatroAdresseList select by this column, so an address with
        /// another customer key is not among that customer's.
        /// </summary>
        public int kKunde
        {
            get { return getInt("kKunde"); }
            set { set("kKunde", value); }
        }

        public string cFirma
        {
            get { return get("cFirma", true); }
            set { set("cFirma", value); }
        }

        public string cZusatz
        {
            get { return get("cZusatz", true); }
            set { set("cZusatz", value); }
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

        /// <summary>
        /// From an eBay buyer the name splits at the first space: "First Second Third" gives
        /// "First" here and "Second Third" in cName; one word goes to cName alone, leaving this
        /// empty.
        /// </summary>
        public string cVorname
        {
            get { return get("cVorname", true); }
            set { set("cVorname", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        /// <summary>
        /// From an eBay buyer this is Street1, or Street when Street1 is null or empty.
        /// </summary>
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

        public string cOrt
        {
            get { return get("cOrt", true); }
            set { set("cOrt", value); }
        }

        /// <summary>
        /// Among the eBay fills only the checkout's delivery address sets this, from
        /// cLieferOrtszusatz.
        /// </summary>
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

        /// <summary>
        /// Filling from an eBay buyer leaves this and cUSTID unchanged.
        /// </summary>
        public string cISO
        {
            get { return get("cISO", true); }
            set { set("cISO", value); }
        }

        public string cUSTID
        {
            get { return get("cUSTID", true); }
            set { set("cUSTID", value); }
        }

        public string cPostID
        {
            get { return get("cPostID", true); }
            set { set("cPostID", value); }
        }
    }
}
