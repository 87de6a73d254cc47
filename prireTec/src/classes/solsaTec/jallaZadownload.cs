/*
 * Maps one tArtikelDownload row, which links an article to a download, through the inherited
 * getInt and set.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tArtikelDownload: ein Download eines Artikels.
    /// </summary>
    public class jallaZadownload : cylatroObject
    {
        /// <summary>
        /// The key has two parts, kArtikel and kDownload, so one article can carry several
        /// downloads.
        /// </summary>
        public jallaZadownload()
            : base("tArtikelDownload", "kArtikel", "kDownload")
        {
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        public int kDownload
        {
            get { return getInt("kDownload"); }
            set { set("kDownload", value); }
        }
    }
}
