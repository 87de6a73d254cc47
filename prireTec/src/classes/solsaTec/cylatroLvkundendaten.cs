/*
 * Reads a customer with address from the view Kunde.lvKundenDaten, keyed by kKunde. The list
 * class's FindByMail and FindByName fill objects of this type from that view. FindByMail matches
 * cEMail, which has no property here, and FindByName matches cName.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Zeile der Sicht Kunde.lvKundenDaten: ein Kunde der Wawi mit seiner Adresse.
    /// </summary>
    public class cylatroLvkundendaten : cylatroObject
    {
        public cylatroLvkundendaten()
            : base("Kunde.lvKundenDaten", "kKunde")
        {
        }

        public int kKunde
        {
            get { return getInt("kKunde"); }
            set { set("kKunde", value); }
        }

        public string cKundenNr
        {
            get { return get("cKundenNr", true); }
            set { set("cKundenNr", value); }
        }

        /// <summary>
        /// FindByName compares this column for equality with its argument, or with an empty string
        /// when the argument is null.
        /// </summary>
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
    }
}
