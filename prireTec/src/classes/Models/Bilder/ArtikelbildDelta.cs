namespace prireTec.classes.Models.Bilder
{
    /// <summary>
    /// Ein Datensatz aus tArtikelbildPlattform: ein Bild eines Artikels auf einer Plattform.
    /// </summary>
    public class ArtikelbildDelta : cylatroObject
    {
        public ArtikelbildDelta()
            : base("tArtikelbildPlattform", "kBild", "kArtikel", "kPlattform", "kShop")
        {
        }
    }
}
