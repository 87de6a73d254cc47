/*
 * Maps a row of tZustandSprache, whose key is the pair kZustand and kSprache, so a condition has
 * one name per language.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tZustandSprache: der Name eines Artikelzustands in einer Sprache.
    /// </summary>
    public partial class cylatroZustandsprache : cylatroObject
    {
        public cylatroZustandsprache()
            : base("tZustandSprache", "kZustand", "kSprache")
        {
        }

        public int kZustand
        {
            get { return getInt("kZustand"); }
            set { set("kZustand", value); }
        }

        public int kSprache
        {
            get { return getInt("kSprache"); }
            set { set("kSprache", value); }
        }

        /// <summary>
        /// cylatroZustandList joins this name in for the standard language only.
        /// </summary>
        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }
    }
}
