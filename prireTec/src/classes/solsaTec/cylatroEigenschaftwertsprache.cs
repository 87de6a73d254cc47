/*
 * Holds one per-language name of a variation value. cylatroEigenschaftwert.Sprachen queries these
 * rows on every read, without caching.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tEigenschaftWertSprache: der Name eines Variationswerts in einer Sprache.
    /// </summary>
    public partial class cylatroEigenschaftwertsprache : cylatroObject
    {
        /// <summary>
        /// The key is the pair of kEigenschaftWert and kSprache. Sprachen filters only by
        /// kEigenschaftWert, so it returns the rows for every language.
        /// </summary>
        public cylatroEigenschaftwertsprache()
            : base("tEigenschaftWertSprache", "kEigenschaftWert", "kSprache")
        {
        }

        public int kEigenschaftWert
        {
            get { return getInt("kEigenschaftWert"); }
            set { set("kEigenschaftWert", value); }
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
    }
}
