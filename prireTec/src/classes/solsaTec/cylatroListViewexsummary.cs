/*
 * Maps a tListViewExSummary row, keyed by kListViewExSummary, onto one string and four int
 * properties that read and write their columns by name through the base record.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tListViewExSummary.
    /// </summary>
    public partial class cylatroListViewexsummary : cylatroObject
    {
        /// <summary>
        /// The class exposes no property for the key column, so code that needs the key can reach
        /// it only through the base's getInt.
        /// </summary>
        public cylatroListViewexsummary()
            : base("tListViewExSummary", "kListViewExSummary")
        {
        }

        public string cRechnername
        {
            get { return get("cRechnername", true); }
            set { set("cRechnername", value); }
        }

        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        public int kBenutzerAdmin
        {
            get { return getInt("kBenutzerAdmin"); }
            set { set("kBenutzerAdmin", value); }
        }

        public int nListViewID
        {
            get { return getInt("nListViewID"); }
            set { set("nListViewID", value); }
        }

        public int nSummaryID
        {
            get { return getInt("nSummaryID"); }
            set { set("nSummaryID", value); }
        }
    }
}
