/*
 * Maps one row of tDownloadSprache onto typed properties; a row is identified by the pair
 * kDownload and kSprache, so each language of a download has its own row.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tDownloadSprache: Name und Beschreibung eines Downloads in einer Sprache.
    /// </summary>
    public class cylatroDownloadsprache : cylatroObject
    {
        public cylatroDownloadsprache()
            : base("tDownloadSprache", "kDownload", "kSprache")
        {
        }

        /// <summary>
        /// Holds the same key as tDownload.kDownload and links these texts to that download.
        /// </summary>
        public int kDownload
        {
            get { return getInt("kDownload"); }
            set { set("kDownload", value); }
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

        public string cBeschreibung
        {
            get { return get("cBeschreibung", true); }
            set { set("cBeschreibung", value); }
        }
    }
}
