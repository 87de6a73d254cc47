using System;
using System.Linq;
using CYLATRO.Common.Scoring;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;

/// <summary>
/// Scores the item by how alike its invoice number is to the best of the numbers that follow an invoice keyword in
/// the purpose text (<see cref="IOffenerUmsatz.MoeglicheRechnungen"/>), as <see cref="BestellNrKeywordMatchVorschlagRule"/> does for orders.
/// </summary>
internal sealed class RechnungsNrKeywordMatchVorschlagRule : IRule
{
    private readonly ISchwellenwert _schwellenwert;

    public RechnungsNrKeywordMatchVorschlagRule(ISchwellenwert schwellenwert)
    {
        _schwellenwert = schwellenwert;
    }

    public void ApplyToScoring(IOffenerUmsatz umsatz, IPostenScoring scoring)
    {
        if (umsatz.BetragOffen <= 0.01M
            || !umsatz.MoeglicheRechnungen.Any()
            || scoring.Posten.RechnungNr.IsEmpty)
        {
            return;
        }

        var ähnlichkeitsScore = Math.Max(0.0, umsatz.MoeglicheRechnungen
            .Max(item => item.GetLevenshteinComparisonScore(scoring.Posten.RechnungNr.Text)));

        if (ähnlichkeitsScore > 0.0)
        {
            scoring.AddScore(ScoreFactory.CreateIdentificationScore(
                nameof(RechnungsNrKeywordMatchVorschlagRule),
                _schwellenwert.Scoring.VorgangLazyMatchScore * ähnlichkeitsScore));
        }
    }
}
