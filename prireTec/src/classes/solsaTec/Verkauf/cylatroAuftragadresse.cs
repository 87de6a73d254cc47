/*
 * Maps one row of Verkauf.tAuftragAdresse, identified by the order key and the address type
 * together. Each property reads or writes its column by name through the base class accessors.
 * Adresstyp and Kunde are views over nTyp and kKunde, so changing them changes those columns.
 */
using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;

namespace prireTec.classes.solsaTec.Verkauf
{
    /// <summary>
    /// Ein Datensatz aus Verkauf.tAuftragAdresse: die Liefer- (nTyp 0) oder Rechnungsadresse (nTyp 1) eines Auftrags.
    /// </summary>
    public class cylatroAuftragadresse : cylatroObject
    {
        /// <summary>
        /// Passing both kAuftrag and nTyp as key columns means a row is found by the pair: for
        /// example, order 42 with nTyp 1 is that order's billing address, while order 42 with nTyp
        /// 0 is a different row.
        /// </summary>
        public cylatroAuftragadresse()
            : base("Verkauf.tAuftragAdresse", "kAuftrag", "nTyp")
        {
        }

        /// <summary>
        /// This is the same key as cylatroAuftrag.kAuftrag, which is how an order loads its
        /// addresses by passing its own key and an AdressTyp value.
        /// </summary>
        public int kAuftrag
        {
            get { return getInt("kAuftrag"); }
            set { set("kAuftrag", value); }
        }

        public int kKunde
        {
            get { return getInt("kKunde"); }
            set { set("kKunde", value); }
        }

        /// <summary>
        /// The column is read as an int and narrowed to a byte, so the type numbers 0 and 1 named
        /// in the class summary pass through unchanged.
        /// </summary>
        public byte nTyp
        {
            get { return (byte)getInt("nTyp"); }
            set { set("nTyp", value); }
        }

        /// <summary>Der Typ der Adresse (<see cref="nTyp"/>).</summary>
        public AdressTyp Adresstyp
        {
            // The cast does not check its input, so an nTyp with no matching AdressTyp member
            // still comes back as an enum value holding that number. Writing goes through nTyp, so
            // both properties always describe one column.
            get { return (AdressTyp)nTyp; }
            set { nTyp = (byte)value; }
        }

        public string cFirma
        {
            get { return get("cFirma"); }
            set { set("cFirma", value); }
        }

        public string cAnrede
        {
            get { return get("cAnrede"); }
            set { set("cAnrede", value); }
        }

        public string cTitel
        {
            get { return get("cTitel"); }
            set { set("cTitel", value); }
        }

        public string cVorname
        {
            get { return get("cVorname"); }
            set { set("cVorname", value); }
        }

        public string cName
        {
            get { return get("cName"); }
            set { set("cName", value); }
        }

        public string cStrasse
        {
            get { return get("cStrasse"); }
            set { set("cStrasse", value); }
        }

        public string cPLZ
        {
            get { return get("cPLZ"); }
            set { set("cPLZ", value); }
        }

        public string cOrt
        {
            get { return get("cOrt"); }
            set { set("cOrt", value); }
        }

        public string cLand
        {
            get { return get("cLand"); }
            set { set("cLand", value); }
        }

        public string cISO
        {
            get { return get("cISO"); }
            set { set("cISO", value); }
        }

        public string cTel
        {
            get { return get("cTel"); }
            set { set("cTel", value); }
        }

        public string cZusatz
        {
            get { return get("cZusatz"); }
            set { set("cZusatz", value); }
        }

        public string cAdressZusatz
        {
            get { return get("cAdressZusatz"); }
            set { set("cAdressZusatz", value); }
        }

        public string cMobil
        {
            get { return get("cMobil"); }
            set { set("cMobil", value); }
        }

        public string cMail
        {
            get { return get("cMail"); }
            set { set("cMail", value); }
        }

        public string cFax
        {
            get { return get("cFax"); }
            set { set("cFax", value); }
        }

        public string cBundesland
        {
            get { return get("cBundesland"); }
            set { set("cBundesland", value); }
        }

        public string cPostID
        {
            get { return get("cPostID"); }
            set { set("cPostID", value); }
        }

        public string cUstId
        {
            get { return get("cUstId"); }
            set { set("cUstId", value); }
        }

        public string cZHaenden
        {
            get { return get("cZHaenden"); }
            set { set("cZHaenden", value); }
        }

        /// <summary>Ob für die Adresse Zolldokumente erforderlich sind (1) oder nicht (0).</summary>
        public int nZolldokumenteErforderlich
        {
            // The value is stored as a plain integer flag rather than a bool, so callers compare
            // it with 1 or 0.
            get { return getInt("nZolldokumenteErforderlich"); }
            set { set("nZolldokumenteErforderlich", value); }
        }

        /// <summary>Der Kunde der Adresse (tKunde über <see cref="kKunde"/>); gesetzt, setzt er <see cref="kKunde"/>.</summary>
        public cylatroKunde Kunde
        {
            // Each read builds a new customer object from kKunde, so changes made to that object
            // are not held by the address.
            get { return new cylatroKunde(kKunde); }
            // Assigning null writes 0 to kKunde instead of leaving the old customer key in place.
            set { kKunde = value?.kKunde ?? 0; }
        }
    }
}
