/*
 * Holds the name of one unit of measure in one language. The base is given the pair kMassEinheit
 * and kSprache as key columns.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tMassEinheitSprache: der Name einer Mengeneinheit in einer Sprache.
    /// </summary>
    public class cylatroMasseinheitSprache : cylatroObject
    {
        public cylatroMasseinheitSprache()
            : base("tMassEinheitSprache", "kMassEinheit", "kSprache")
        {
        }

        public int kMassEinheit
        {
            get { return getInt("kMassEinheit"); }
            set { set("kMassEinheit", value); }
        }

        public int kSprache
        {
            get { return getInt("kSprache"); }
            set { set("kSprache", value); }
        }

        /// <summary>
        /// The name is read as a string through get, like the other text columns.
        /// </summary>
        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }
    }
}
