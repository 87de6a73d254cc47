namespace prireTec.classes.Models.Bilder
{
    /// <summary>
    /// Ein Bild eines Artikels (tArtikelbildPlattform).
    /// </summary>
    public interface IArtikelbild
    {
        /// <summary>Das Bild (tBild.kBild).</summary>
        int kBild { get; }
    }
}
