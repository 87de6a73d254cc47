/*
 * Maps the supplier's address as one order holds it: the row that the order's
 * kLieferantenBestellungLieferant points to, next to the supplier record reached by kLieferant.
 * Properties read and write the columns of the same name through the base accessors, with no
 * checks. The contact person's salutation, surname and first name are kept in separate fields.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tLieferantenBestellungLieferant: die Anschrift des Lieferanten, wie die Lieferantenbestellung sie festhält.
    /// </summary>
    public class cylatroLieferantenbestellunglieferant : cylatroObject
    {
        /// <summary>
        /// Binds the table name and key column; nothing is loaded, and no constructor here takes a
        /// key.
        /// </summary>
        public cylatroLieferantenbestellunglieferant()
            : base("tLieferantenBestellungLieferant", "kLieferantenBestellungLieferant")
        {
        }

        /// <summary>
        /// This is the value that cylatroLieferantenbestellung.kLieferantenBestellungLieferant
        /// holds to find this address.
        /// </summary>
        public int kLieferantenBestellungLieferant
        {
            get { return getInt("kLieferantenBestellungLieferant"); }
            set { set("kLieferantenBestellungLieferant", value); }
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
        /// Links to the supplier record. The order has its own kLieferant, and nothing in this
        /// class keeps the two equal.
        /// </summary>
        public int kLieferant
        {
            get { return getInt("kLieferant"); }
            set { set("kLieferant", value); }
        }

        public string cFirmenZusatz
        {
            get { return get("cFirmenZusatz", true); }
            set { set("cFirmenZusatz", value); }
        }

        public string cAnsprechpartnerAnrede
        {
            get { return get("cAnsprechpartnerAnrede", true); }
            set { set("cAnsprechpartnerAnrede", value); }
        }

        /// <summary>
        /// The name parts are stored apart; joining them for display is left to callers.
        /// </summary>
        public string cAnsprechpartnerName
        {
            get { return get("cAnsprechpartnerName", true); }
            set { set("cAnsprechpartnerName", value); }
        }

        public string cAnsprechpartnerVorname
        {
            get { return get("cAnsprechpartnerVorname", true); }
            set { set("cAnsprechpartnerVorname", value); }
        }
    }
}
