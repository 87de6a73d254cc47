/*
 * Maps one row of tArtikelMerkmal to typed properties. The base receives the table name and three
 * key columns: kArtikel, kMerkmal and kMerkmalWert. Each property reads and writes the column of
 * its own name.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>Ein Datensatz aus tArtikelMerkmal: ein Merkmalwert eines Artikels (die Spalten, die EbaySpecificRepository nennt).</summary>
    public class jallaZamerkmal : cylatroObject
    {
        public jallaZamerkmal()
            : base("tArtikelMerkmal", "kArtikel", "kMerkmal", "kMerkmalWert")
        {
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        public int kMerkmal
        {
            get { return getInt("kMerkmal"); }
            set { set("kMerkmal", value); }
        }

        public int kMerkmalWert
        {
            get { return getInt("kMerkmalWert"); }
            set { set("kMerkmalWert", value); }
        }
    }
}
