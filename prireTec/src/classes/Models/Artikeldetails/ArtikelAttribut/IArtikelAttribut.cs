using CYLATRO.Data.Contracts.Keys;

namespace prireTec.classes.Models.Artikeldetails.ArtikelAttribut
{
    /// <summary>
    /// Ein Attribut eines Artikels mit seinen Werten je Sprache (tArtikelAttribut, tArtikelAttributSprache).
    /// </summary>
    public interface IArtikelAttribut
    {
        AttributKey AttributKey { get; }
    }
}
