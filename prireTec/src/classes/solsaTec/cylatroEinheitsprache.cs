/*
 * Maps one tEinheitSprache row, a unit's name in one language; Einheit.Sprachen fills these from a
 * query row, and the Anzeige part shows cName as Einheit.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tEinheitSprache: der Name einer Einheit in einer Sprache.
    /// </summary>
    public partial class cylatroEinheitsprache : cylatroObject
    {
        /// <summary>
        /// The key has two columns, so a row is found only by the pair of unit and language, not by
        /// either one alone.
        /// </summary>
        public cylatroEinheitsprache()
            : base("tEinheitSprache", "kEinheit", "kSprache")
        {
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int kEinheit
        {
            get { return getInt("kEinheit"); }
            set { set("kEinheit", value); }
        }

        public int kSprache
        {
            get { return getInt("kSprache"); }
            set { set("kSprache", value); }
        }
    }
}
