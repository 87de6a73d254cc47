using prireTec.classes.Models.Retouren.ValueObjects;

namespace prireTec.classes.Models.Retouren
{
    /// <summary>
    /// Ein Zustand, in dem ein Artikel gelagert wird (neu, B-Ware, …).
    /// </summary>
    public interface IArtikelZustand
    {
        ArtikelZustandId Id { get; }

        string Name { get; }
    }
}
