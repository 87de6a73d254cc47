/*
 * Represents one billing address of a supplier order as a row of tLieferantenBestellungRA. It has
 * an integer key and string properties for the company, the address and the contact numbers. Each
 * property reads and writes the column with its own name through the base get and set, so every
 * string literal here must name a real column.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tLieferantenBestellungRA: die Rechnungsadresse einer Lieferantenbestellung (die eigene Firma).
    /// </summary>
    public class cylatroLieferantenbestellungra : cylatroObject
    {
        /// <summary>
        /// Hands the table name and its single key column to the base. The key column named here
        /// must be the same column that kLieferantenBestellungRA reads and writes.
        /// </summary>
        public cylatroLieferantenbestellungra()
            : base("tLieferantenBestellungRA", "kLieferantenBestellungRA")
        {
        }

        public int kLieferantenBestellungRA
        {
            get { return getInt("kLieferantenBestellungRA"); }
            set { set("kLieferantenBestellungRA", value); }
        }

        public string cFirma
        {
            get { return get("cFirma", true); }
            set { set("cFirma", value); }
        }

        public string cFirmenZusatz
        {
            get { return get("cFirmenZusatz", true); }
            set { set("cFirmenZusatz", value); }
        }

        public string cStrasse
        {
            get { return get("cStrasse", true); }
            set { set("cStrasse", value); }
        }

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
    }
}
