/*
 * Read-only key, article number and seven boolean flags for one article, used in Stueckliste
 * validation. The interface holds no rules, only the facts that checks read.
 */
using CYLATRO.Data.Contracts.Keys;

namespace melveFen.ControllerClasses.ArtikelDetails.StuecklisteKonfigurator
{
    interface IStuecklistenValidationInfo
    {
        ArtikelKey ArtikelKey { get; }
        string Artikelnummer { get; }
        bool IsStuecklistenvater { get; }
        bool IsVarkombivater { get; }
        bool IsCurrentArtikel { get; }
        bool IsInaktiv { get; }
        bool IsKonfigurationsartikel { get; }
        bool IsValidForStuecklistenkind { get; }
        bool IsTeilbar { get; }
    }
}
