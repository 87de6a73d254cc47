/*
 * Gives typed access to a tMerkmalSprache row, with a way to load the characteristic the row
 * belongs to.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tMerkmalSprache: der Name eines Merkmals in einer Sprache.
    /// </summary>
    public partial class cylatroMerkmalsprache : cylatroObject
    {
        /// <summary>
        /// Rows are identified by kMerkmal together with kSprache.
        /// </summary>
        public cylatroMerkmalsprache()
            : base("tMerkmalSprache", "kMerkmal", "kSprache")
        {
        }

        public int kMerkmal
        {
            get { return getInt("kMerkmal"); }
            set { set("kMerkmal", value); }
        }

        public int kSprache
        {
            get { return getInt("kSprache"); }
            set { set("kSprache", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        /// <summary>Das Merkmal dieses Namens.</summary>
        public cylatroMerkmal Merkmal
        {
            // Each read constructs and loads a fresh cylatroMerkmal, so every access queries the
            // database again.
            get { return new cylatroMerkmal(kMerkmal); }
        }
    }
}
