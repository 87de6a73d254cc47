/*
 * Wraps one tArtikelbildPlattform row as a column-backed record: each property reads or writes its
 * named column through the base class's getInt and set. The IArtikelbild members map those raw
 * columns onto the same view that Artikelbild offers, so callers can treat both types alike.
 */
namespace prireTec.classes.Models.Bilder
{
    /// <summary>
    /// Ein Datensatz aus tArtikelbildPlattform: ein Bild eines Artikels auf einer Plattform.
    /// </summary>
    public class ArtikelbildDelta : cylatroObject, IArtikelbild
    {
        public ArtikelbildDelta()
            : base("tArtikelbildPlattform", "kBild", "kArtikel", "kPlattform", "kShop")
        {
        }

        public int kBild
        {
            get { return getInt("kBild"); }
            set { set("kBild", value); }
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        public int kPlattform
        {
            get { return getInt("kPlattform"); }
            set { set("kPlattform", value); }
        }

        public int kShop
        {
            get { return getInt("kShop"); }
            set { set("kShop", value); }
        }

        public int nNr
        {
            get { return getInt("nNr"); }
            set { set("nNr", value); }
        }

        public int nInet
        {
            get { return getInt("nInet"); }
            set { set("nInet", value); }
        }

        /// <summary>
        /// kBild and InterneBildNummer read the same column, so they always agree.
        /// </summary>
        public int InterneBildNummer => kBild;

        public solsaTec.cylatroPlattform.PlattformTyp InternerPlattformTyp => (solsaTec.cylatroPlattform.PlattformTyp)kPlattform;

        public int InternePlattformNummer => kShop;

        public int Nummer { get => nNr; set => nNr = value; }

        /// <summary>
        /// Any nonzero nInet reads as true, and writing stores exactly 1 or 0. For example, a
        /// stored 2 reads true but is written back as 1.
        /// </summary>
        public bool Sync { get => nInet != 0; set => nInet = value ? 1 : 0; }

        /// <summary>Das Bild aus tBild.</summary>
        public IBild Bild => new Bild(kBild);
    }
}
