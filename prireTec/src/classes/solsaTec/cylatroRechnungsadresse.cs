/*
 * Maps one trechnungsadresse row, keyed by kRechnungsAdresse, and exposes its columns through
 * IAdresse so it can be filled from any other address. It can be created empty, loaded by key, or
 * copied from an IAdresse. Every property reads or writes the column of the same name through the
 * base get and set.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus trechnungsadresse: die Rechnungsadresse eines Auftrags (tBestellung.kRechnungsAdresse).
    /// </summary>
    public class cylatroRechnungsadresse : cylatroObject, IAdresse
    {
        /// <summary>
        /// Names only the table and the key column; the other constructors chain here before they
        /// touch any field.
        /// </summary>
        public cylatroRechnungsadresse()
            : base("trechnungsadresse", "kRechnungsAdresse")
        {
        }

        /// <summary>Lädt den Datensatz mit dem Schlüssel.</summary>
        public cylatroRechnungsadresse(int kRechnungsAdresse)
            : this()
        {
            // The constructor chain runs this() first, so the table and key are known before
            // fillFromDB loads the row.
            fillFromDB(kRechnungsAdresse);
        }

        /// <summary>Eine neue Rechnungsadresse mit den Adressfeldern von <paramref name="oQuelle"/>.</summary>
        public cylatroRechnungsadresse(IAdresse oQuelle)
            : this()
        {
            // Copies seventeen address fields one by one. The key, kKunde, cKundenNr, cPostID and
            // cZHaenden are not copied, so a caller must set the customer link itself. A null
            // oQuelle fails here with a NullReferenceException before any field is set.
            cFirma = oQuelle.cFirma;
            cAnrede = oQuelle.cAnrede;
            cTitel = oQuelle.cTitel;
            cVorname = oQuelle.cVorname;
            cName = oQuelle.cName;
            cStrasse = oQuelle.cStrasse;
            cPLZ = oQuelle.cPLZ;
            cOrt = oQuelle.cOrt;
            cLand = oQuelle.cLand;
            cTel = oQuelle.cTel;
            cZusatz = oQuelle.cZusatz;
            cAdressZusatz = oQuelle.cAdressZusatz;
            cMobil = oQuelle.cMobil;
            cMail = oQuelle.cMail;
            cFax = oQuelle.cFax;
            cBundesland = oQuelle.cBundesland;
            // cISO is copied separately from cLand and neither is derived from the other, so a
            // source whose two values don't match keeps the mismatch.
            cISO = oQuelle.cISO;
        }

        /// <summary>
        /// This is the key named to the base constructor; the copy constructor does not touch it.
        /// </summary>
        public int kRechnungsAdresse
        {
            get { return getInt("kRechnungsAdresse"); }
            set { set("kRechnungsAdresse", value); }
        }

        /// <summary>
        /// The link to the customer is kept as a plain int; nothing here checks that the customer
        /// row exists.
        /// </summary>
        public int kKunde
        {
            get { return getInt("kKunde"); }
            set { set("kKunde", value); }
        }

        /// <summary>
        /// The customer number is stored as text beside kKunde. The two are set independently, and
        /// neither is copied from an IAdresse.
        /// </summary>
        public string cKundenNr
        {
            get { return get("cKundenNr", true); }
            set { set("cKundenNr", value); }
        }

        /// <summary>Die Postnummer (Packstation) der Adresse.</summary>
        public string cPostID
        {
            get { return get("cPostID", true); }
            set { set("cPostID", value); }
        }

        /// <summary>Zu Händen.</summary>
        public string cZHaenden
        {
            get { return get("cZHaenden", true); }
            set { set("cZHaenden", value); }
        }

        /// <summary>
        /// cFirma through cISO form the set of fields that the IAdresse copy constructor takes
        /// over.
        /// </summary>
        public string cFirma
        {
            get { return get("cFirma", true); }
            set { set("cFirma", value); }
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

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public string cStrasse
        {
            get { return get("cStrasse", true); }
            set { set("cStrasse", value); }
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

        public string cZusatz
        {
            get { return get("cZusatz", true); }
            set { set("cZusatz", value); }
        }

        public string cAdressZusatz
        {
            get { return get("cAdressZusatz", true); }
            set { set("cAdressZusatz", value); }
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

        public string cFax
        {
            get { return get("cFax", true); }
            set { set("cFax", value); }
        }

        public string cBundesland
        {
            get { return get("cBundesland", true); }
            set { set("cBundesland", value); }
        }

        public string cISO
        {
            get { return get("cISO", true); }
            set { set("cISO", value); }
        }
    }
}
