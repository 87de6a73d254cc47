using CYLATRO.Data.Contracts.Keys;

namespace prireTec.classes.Models.Artikeldetails.ArtikelFreifeld
{
    /// <summary>
    /// Ein eigenes Feld eines Artikels (ein Attribut mit tAttribut.nIstFreifeld = 1) mit seinen Werten je Sprache.
    /// </summary>
    public interface IArtikelFreifeld
    {
        AttributKey AttributKey { get; }
    }
}
