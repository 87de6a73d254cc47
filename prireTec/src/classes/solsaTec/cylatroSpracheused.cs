/*
 * Maps one tSpracheUsed row keyed by kSprache, with its German name; kSpracheUsed is only a
 * read-only alias of that key.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tSpracheUsed.
    /// </summary>
    public partial class cylatroSpracheused : cylatroObject
    {
        public cylatroSpracheused()
            : base("tSpracheUsed", "kSprache")
        {
        }

        public string cNameDeu
        {
            get { return get("cNameDeu", true); }
            set { set("cNameDeu", value); }
        }

        public int kSprache
        {
            get { return getInt("kSprache"); }
            set { set("kSprache", value); }
        }

        /// <summary>Der Schlüssel der verwendeten Sprache (kSprache).</summary>
        public int kSpracheUsed
        {
            // Reads kSprache, so it has no setter and follows any change to kSprache.
            get { return kSprache; }
        }
    }
}
