/*
 * Maps one tEigenschaftSprache row onto typed properties. Each property reads or writes the column
 * of the same name through the base class's get and set.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tEigenschaftSprache: der Name einer Variation in einer Sprache.
    /// </summary>
    public partial class cylatroEigenschaftsprache : cylatroObject
    {
        /// <summary>
        /// The base receives the table name and both key columns, so a row is identified only by
        /// the kEigenschaft and kSprache pair together.
        /// </summary>
        public cylatroEigenschaftsprache()
            : base("tEigenschaftSprache", "kEigenschaft", "kSprache")
        {
        }

        public int kEigenschaft
        {
            get { return getInt("kEigenschaft"); }
            set { set("kEigenschaft", value); }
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
