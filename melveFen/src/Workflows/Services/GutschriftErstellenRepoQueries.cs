/*
 * Holds the SQL text and parameter names used by GutschriftErstellenRepo.
 */
namespace melveFen.Workflows.Services;

internal static class GutschriftErstellenRepoQueries
{
    /// <summary>
    /// These must stay above the queries, because static initializers run in textual order and the
    /// queries interpolate these names.
    /// </summary>
    internal static string RechnungParam = "rec";
    internal static string RetoureParam = "ret";

    /// <summary>
    /// Links invoice positions to return positions through delivery-note positions.
    /// </summary>
    internal static string GetRetourePosKeysByRechnung = @$"
SELECT RetourePos.kRMRetourePos FROM Rechnung.tRechnungPosition as RechnungPos
JOIN Rechnung.tRechnungLieferscheinPosition AS RechnungLief ON RechnungPos.kRechnungPosition = RechnungLief.kRechnungPosition
JOIN tRMRetourePos AS RetourePos ON RetourePos.kLieferscheinPos = RechnungLief.kLieferscheinPosition
WHERE RechnungPos.kRechnung = @{RechnungParam} AND RetourePos.kRMRetoure = @{RetoureParam}";

    public static string IstRechnungStorniert = @$"
SELECT COUNT(*) FROM Rechnung.tRechnungStorno WHERE kRechnung = @{RechnungParam}";
}
