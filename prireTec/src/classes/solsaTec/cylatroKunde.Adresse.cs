/*
 * Gives the customer record string properties for address and contact fields, each passing its
 * field name to the base class's get and set. It also has a static lookup of a customer's standard
 * billing address that needs no loaded customer: it queries cylatroAdresse rows through a generic
 * list and takes the first match, using the FirstOrDefault that System.Linq supplies.
 */
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Kunde mit seiner Anschrift und seinen Kontaktdaten.
    /// </summary>
    public partial class cylatroKunde
    {
        /// <summary>Die Kundennummer.</summary>
        public string cKundenNr
        {
            get { return get("cKundenNr", true); }
            set { set("cKundenNr", value); }
        }

        /// <summary>Die Anrede.</summary>
        public string cAnrede
        {
            get { return get("cAnrede", true); }
            set { set("cAnrede", value); }
        }

        /// <summary>Der Titel.</summary>
        public string cTitel
        {
            get { return get("cTitel", true); }
            set { set("cTitel", value); }
        }

        /// <summary>Die Firma.</summary>
        public string cFirma
        {
            get { return get("cFirma", true); }
            set { set("cFirma", value); }
        }

        /// <summary>Die Straße mit Hausnummer.</summary>
        public string cStrasse
        {
            // Street and house number share one field, and nothing here splits them.
            get { return get("cStrasse", true); }
            set { set("cStrasse", value); }
        }

        /// <summary>Der Adresszusatz.</summary>
        public string cAdressZusatz
        {
            get { return get("cAdressZusatz", true); }
            set { set("cAdressZusatz", value); }
        }

        /// <summary>Die Postleitzahl.</summary>
        public string cPLZ
        {
            get { return get("cPLZ", true); }
            set { set("cPLZ", value); }
        }

        /// <summary>Der Ort.</summary>
        public string cOrt
        {
            get { return get("cOrt", true); }
            set { set("cOrt", value); }
        }

        /// <summary>Das Bundesland.</summary>
        public string cBundesland
        {
            get { return get("cBundesland", true); }
            set { set("cBundesland", value); }
        }

        /// <summary>Der ISO-Code des Landes.</summary>
        public string cISO
        {
            // Separate from the cLand property in another part of this class; each reads its own
            // field, and neither updates the other.
            get { return get("cISO", true); }
            set { set("cISO", value); }
        }

        /// <summary>Die Telefonnummer.</summary>
        public string cTel
        {
            get { return get("cTel", true); }
            set { set("cTel", value); }
        }

        /// <summary>Die Mobilnummer.</summary>
        public string cMobil
        {
            get { return get("cMobil", true); }
            set { set("cMobil", value); }
        }

        /// <summary>Die Faxnummer.</summary>
        public string cFax
        {
            get { return get("cFax", true); }
            set { set("cFax", value); }
        }

        /// <summary>Die E-Mail-Adresse.</summary>
        public string cEMail
        {
            // Separate from cMail in another part of this class, so the two values can differ.
            get { return get("cEMail", true); }
            set { set("cEMail", value); }
        }

        /// <summary>Die Umsatzsteuer-ID.</summary>
        public string cUSTID
        {
            get { return get("cUSTID", true); }
            set { set("cUSTID", value); }
        }

        /// <summary>Die Standard-Rechnungsadresse des Kunden (tAdresse, nStandard 1, nTyp 1); null, wenn er keine hat.</summary>
        public static cylatroAdresse GetRechnungsAdresse(int kKunde)
        {
            // The customer key is bound as a parameter, and the filter also requires nStandard = 1
            // and nTyp = 1. If several rows match, FirstOrDefault takes the first one the list
            // yields. If none match, it returns null: for example, a customer whose only address
            // has nStandard 0 gets null.
            return new cylatroObjectList<cylatroAdresse>()
                .FindCompleteBySql("kKunde = @kKunde AND nStandard = 1 AND nTyp = 1", "kAdresse", new pelriTix("@kKunde", kKunde)).FirstOrDefault();
        }

        /// <summary>Die Webseite.</summary>
        public string cWWW
        {
            get { return get("cWWW", true); }
            set { set("cWWW", value); }
        }
    }
}
