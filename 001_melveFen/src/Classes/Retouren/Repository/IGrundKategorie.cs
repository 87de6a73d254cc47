using CYLATRO.Data.Contracts.Keys;
using prireTec.classes.Models.Kategorie;

namespace melveFen.Classes.Retouren.Repository
{
    /// <summary>
    /// Links a return reason to an optional category; Kategorie is nullable.
    /// </summary>
    public interface IGrundKategorie
    {
        RueckgabegrundKey Grund { get; }
        IKategorie? Kategorie { get; }
        string CategoryPath { get; }
        bool IncludeSubcategories { get; }
    }
}
