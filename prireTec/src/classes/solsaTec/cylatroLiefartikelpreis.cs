/*
 * Maps one row of tLiefArtikelPreis, a price tier of a supplier article, onto typed properties.
 * kLiefArtikel links the tier to its supplier article, and fPreisNetto applies from quantity fAb
 * upward, which is how getNettoPreis picks the largest fAb that does not exceed the quantity.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tLiefArtikelPreis.
    /// </summary>
    public partial class cylatroLiefartikelpreis : cylatroObject
    {
        public cylatroLiefartikelpreis()
            : base("tLiefArtikelPreis", "kLiefArtikelPreis")
        {
        }

        public double fAb
        {
            get { return getDouble("fAb"); }
            set { set("fAb", value); }
        }

        public double fPreisNetto
        {
            get { return getDouble("fPreisNetto"); }
            set { set("fPreisNetto", value); }
        }

        public int kLiefArtikel
        {
            get { return getInt("kLiefArtikel"); }
            set { set("kLiefArtikel", value); }
        }

        public int kLiefArtikelPreis
        {
            get { return getInt("kLiefArtikelPreis"); }
            set { set("kLiefArtikelPreis", value); }
        }

        /// <summary>Lädt den Datensatz mit dem Schlüssel.</summary>
        public cylatroLiefartikelpreis(long kLiefArtikelPreis)
            : this()
        {
            // The key is narrowed to int before the row is loaded by its primary key.
            fillFromDB((int)kLiefArtikelPreis);
        }
    }
}
