/*
 * Pairs a return-reason key with an optional category, its path text, and whether subcategories
 * are included.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.Kategoriedetails.LegacyCode;

namespace melveFen.Classes.Retouren.Repository
{
    public interface IGrundKategorie
    {
        RueckgabegrundKey Grund { get; }
        IKategorie? Kategorie { get; }
        string CategoryPath { get; }
        bool IncludeSubcategories { get; }
    }
}
