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

        /// <summary>Das Bild aus tBild.</summary>
        public IBild Bild => new Bild(kBild);
    }
}
