/*
 * Maps a tGebinde row: a packaging unit of an article (kArtikel) with its own EAN and UPC and the
 * quantity it holds.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tGebinde: ein Gebinde eines Artikels mit eigener EAN/UPC.
    /// </summary>
    public partial class cylatroGebinde : cylatroObject
    {
        public cylatroGebinde()
            : base("tGebinde", "kGebinde")
        {
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        public string cEAN
        {
            get { return get("cEAN", true); }
            set { set("cEAN", value); }
        }

        public string cUPC
        {
            get { return get("cUPC", true); }
            set { set("cUPC", value); }
        }

        /// <summary>
        /// The quantity is a double; cylatroGebindeList sorts an article's packagings by this
        /// column, smallest first.
        /// </summary>
        public double fAnzahl
        {
            get { return getDouble("fAnzahl"); }
            set { set("fAnzahl", value); }
        }
    }
}
