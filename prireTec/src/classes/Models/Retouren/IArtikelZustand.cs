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

        /// <summary>Ob Ware in diesem Zustand als Bestand geführt wird.</summary>
        bool Bestandsfuehrend { get; }

        /// <summary>Ob Ware in diesem Zustand auf den Artikel selbst gebucht wird statt auf einen Zustandsartikel.</summary>
        bool AufStandardBuchen { get; }

        /// <summary>Die Farbe, mit der der Zustand gezeigt wird.</summary>
        string Color { get; }
    }
}
