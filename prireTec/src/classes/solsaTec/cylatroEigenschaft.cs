/*
 * Maps a tEigenschaft row, a variation of an article, to cName and kEigenschaft. Other partial
 * files add the article, sort order, type, flags and values.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tEigenschaft.
    /// </summary>
    public partial class cylatroEigenschaft : cylatroObject
    {
        public cylatroEigenschaft()
            : base("tEigenschaft", "kEigenschaft")
        {
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int kEigenschaft
        {
            get { return getInt("kEigenschaft"); }
            set { set("kEigenschaft", value); }
        }
    }
}
