/*
 * Maps the delivery address row of a supplier order, the row that the order's
 * kLieferantenBestellungLA points to. Each property reads and writes the column of the same name
 * through the base accessors, with no checks or formatting, so values are stored as given. Besides
 * the postal fields it holds a person's salutation, title and name parts, a customer number and
 * contact channels.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tLieferantenBestellungLA: die Lieferadresse einer Lieferantenbestellung.
    /// </summary>
    public class cylatroLieferantenbestellungla : cylatroObject
    {
        /// <summary>
        /// Binds the table name and key column; no constructor here takes a key, so building one
        /// does not load a row.
        /// </summary>
        public cylatroLieferantenbestellungla()
            : base("tLieferantenBestellungLA", "kLieferantenBestellungLA")
        {
        }

        /// <summary>
        /// This is the value that cylatroLieferantenbestellung.kLieferantenBestellungLA holds to
        /// find this address.
        /// </summary>
        public int kLieferantenBestellungLA
        {
            get { return getInt("kLieferantenBestellungLA"); }
            set { set("kLieferantenBestellungLA", value); }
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
        /// Kept as a string, so leading zeros in a postal code stay as entered.
        /// </summary>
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

        public string cLandISO
        {
            get { return get("cLandISO", true); }
            set { set("cLandISO", value); }
        }
    

        public string cFirmenZusatz
        {
            get { return get("cFirmenZusatz", true); }
            set { set("cFirmenZusatz", value); }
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

        public string cKundennummer
        {
            get { return get("cKundennummer", true); }
            set { set("cKundennummer", value); }
        }

        public string cAdresszusatz
        {
            get { return get("cAdresszusatz", true); }
            set { set("cAdresszusatz", value); }
        }

        public string cBundesland
        {
            get { return get("cBundesland", true); }
            set { set("cBundesland", value); }
        }

        /// <summary>
        /// The contact fields are free text with no format check here.
        /// </summary>
        public string cMail
        {
            get { return get("cMail", true); }
            set { set("cMail", value); }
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
    }
}
