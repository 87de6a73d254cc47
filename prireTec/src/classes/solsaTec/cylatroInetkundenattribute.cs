/*
 * Maps one name and value attribute of a shop customer.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tInetKundenAttribute: ein Attribut (Name und Wert) eines Kunden eines Shops.
    /// </summary>
    public class cylatroInetkundenattribute : cylatroObject
    {
        /// <summary>
        /// cName is the third key column beside kInetKunde and kShop, so the attribute name is part
        /// of what identifies the row.
        /// </summary>
        public cylatroInetkundenattribute()
            : base("tInetKundenAttribute", "kInetKunde", "kShop", "cName")
        {
        }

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

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        /// <summary>
        /// The value is held as text, whatever kind of data it represents.
        /// </summary>
        public string cValue
        {
            get { return get("cValue", true); }
            set { set("cValue", value); }
        }
    }
}
