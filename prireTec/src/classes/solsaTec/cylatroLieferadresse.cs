/*
 * Maps one row of tlieferadresse onto typed properties that read and write their columns by name
 * through the base record. FillFromWarenlager loads a warehouse by key and copies its name,
 * contact person and postal fields into the matching columns. Every other column keeps whatever
 * value it already had.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tlieferadresse: die Lieferadresse eines Auftrags.
    /// </summary>
    public partial class cylatroLieferadresse : cylatroObject
    {
        /// <summary>
        /// Sets the table and key column that the base loading and the list lookup by
        /// kLieferAdresse both rely on.
        /// </summary>
        public cylatroLieferadresse()
            : base("tlieferadresse", "kLieferAdresse")
        {
        }

        public int kLieferAdresse
        {
            get { return getInt("kLieferAdresse"); }
            set { set("kLieferAdresse", value); }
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
        /// FillFromWarenlager writes the warehouse name here, and the contact person's surname goes
        /// into cName.
        /// </summary>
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

        public string cAdressZusatz
        {
            get { return get("cAdressZusatz", true); }
            set { set("cAdressZusatz", value); }
        }

        /// <summary>
        /// Held as text, so leading zeros of a postal code are kept.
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

        public string cISO
        {
            get { return get("cISO", true); }
            set { set("cISO", value); }
        }

        public string cTel
        {
            get { return get("cTel", true); }
            set { set("cTel", value); }
        }

        public string cMobil
        {
            get { return get("cMobil", true); }
            set { set("cMobil", value); }
        }

        public string cFax
        {
            get { return get("cFax", true); }
            set { set("cFax", value); }
        }

        public string cMail
        {
            get { return get("cMail", true); }
            set { set("cMail", value); }
        }

        /// <summary>Übernimmt die Anschrift des Warenlagers (Name als Firma, Ansprechpartner, Straße, PLZ, Ort, Land).</summary>
        public void FillFromWarenlager(int kWarenLager)
        {
            // Only company, salutation, first name, surname, street, postal code, city and country
            // are set. cTitel, cZusatz, cAdressZusatz, cBundesland, cISO, the phone and fax
            // numbers and cMail keep their earlier values, so a reused record can end up with an
            // old cISO next to the warehouse's cLand.
            var oLager = new cylatroWarenlager(kWarenLager);
            set("cFirma", oLager.cName);
            set("cAnrede", oLager.cAnsprechpartnerAnrede);
            set("cVorname", oLager.cAnsprechpartnerVorname);
            set("cName", oLager.cAnsprechpartnerName);
            set("cStrasse", oLager.cStrasse);
            set("cPLZ", oLager.cPLZ);
            set("cOrt", oLager.cOrt);
            set("cLand", oLager.cLand);
        }
    }
}
