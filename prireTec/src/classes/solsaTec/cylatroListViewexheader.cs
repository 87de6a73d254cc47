/*
 * Maps a tListViewExHeader row keyed by kListViewExHeader onto three string and eight int
 * properties. Each property is a getter and setter pair over the base record that names its column
 * by a string literal. No property holds state or checks a value, so any int or string is handed
 * to set as given.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tListViewExHeader.
    /// </summary>
    public partial class cylatroListViewexheader : cylatroObject
    {
        /// <summary>
        /// No property exposes the key column kListViewExHeader; it is only named to the base.
        /// </summary>
        public cylatroListViewexheader()
            : base("tListViewExHeader", "kListViewExHeader")
        {
        }

        /// <summary>
        /// cCustomName and cOriginalName are separate columns, so setting one leaves the other as
        /// it is.
        /// </summary>
        public string cCustomName
        {
            get { return get("cCustomName", true); }
            set { set("cCustomName", value); }
        }

        public string cOriginalName
        {
            get { return get("cOriginalName", true); }
            set { set("cOriginalName", value); }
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

        public int nHeaderID
        {
            get { return getInt("nHeaderID"); }
            set { set("nHeaderID", value); }
        }

        public int nListViewID
        {
            get { return getInt("nListViewID"); }
            set { set("nListViewID", value); }
        }

        public int nOrderBy
        {
            get { return getInt("nOrderBy"); }
            set { set("nOrderBy", value); }
        }

        public int nRoundStellen
        {
            get { return getInt("nRoundStellen"); }
            set { set("nRoundStellen", value); }
        }

        public int nSize
        {
            get { return getInt("nSize"); }
            set { set("nSize", value); }
        }

        public int nSort
        {
            get { return getInt("nSort"); }
            set { set("nSort", value); }
        }
    }
}
