/*
 * Maps one row of tBestellungColor to typed properties, reading and writing its kColor key and
 * cName through the base object's named members.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tBestellungColor.
    /// </summary>
    public partial class cylatroBestellungcolor : cylatroObject
    {
        /// <summary>
        /// Binds the object to tBestellungColor, keyed by kColor.
        /// </summary>
        public cylatroBestellungcolor()
            : base("tBestellungColor", "kColor")
        {
        }

        public int kColor
        {
            get { return getInt("kColor"); }
            set { set("kColor", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }
    }
}
