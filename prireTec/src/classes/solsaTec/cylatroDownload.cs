/*
 * Maps one row of tDownload onto typed properties keyed by kDownload: a file path, a count, a sort
 * position, a number of days and a creation time.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tDownload: eine Datei, die der Käufer eines Artikels herunterladen kann (wie oft, wie lange).
    /// </summary>
    public class cylatroDownload : cylatroObject
    {
        /// <summary>
        /// Passes the table name and kDownload as the only primary key column to the base, whose
        /// get and set methods back every property below by column name.
        /// </summary>
        public cylatroDownload()
            : base("tDownload", "kDownload")
        {
        }

        public int kDownload
        {
            get { return getInt("kDownload"); }
            set { set("kDownload", value); }
        }

        public string cPfad
        {
            get { return get("cPfad", true); }
            set { set("cPfad", value); }
        }

        public int nAnzahl
        {
            get { return getInt("nAnzahl"); }
            set { set("nAnzahl", value); }
        }

        public int nSort
        {
            get { return getInt("nSort"); }
            set { set("nSort", value); }
        }

        public int nTage
        {
            get { return getInt("nTage"); }
            set { set("nTage", value); }
        }

        public System.DateTime dErstellt
        {
            get { return GetDateTimeOrDefault("dErstellt"); }
            set { set("dErstellt", value); }
        }
    }
}
