using System;
using System.Linq;
using CYLATRO.Common.Scoring;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;

/// <summary>
/// Scores the item by how alike the best of its credit note numbers is to the numbers that follow a credit note keyword
/// in the purpose text (<see cref="IOffenerUmsatz.MoeglicheGutschriften"/>), as <see cref="BestellNrKeywordMatchVorschlagRule"/> does for orders.
/// </summary>
internal sealed class GutschriftNrKeywordMatchVorschlagRule : IRule
{
    private readonly ISchwellenwert _schwellenwert;

    public GutschriftNrKeywordMatchVorschlagRule(ISchwellenwert schwellenwert)
    {
        _schwellenwert = schwellenwert;
    }

    public void ApplyToScoring(IOffenerUmsatz umsatz, IPostenScoring scoring)
    {
        if (umsatz.BetragOffen <= 0.01M
            || !umsatz.MoeglicheGutschriften.Any()
            || !scoring.Posten.GutschriftNr.Any())
        {
            return;
        }

        var ähnlichkeitsScore = Math.Max(0.0, umsatz.MoeglicheGutschriften
            .Max(item => scoring.Posten.GutschriftNr.Max(gutschrift => item.GetLevenshteinComparisonScore(gutschrift.Text))));

        if (ähnlichkeitsScore > 0.0)
        {
            scoring.AddScore(ScoreFactory.CreateIdentificationScore(
                nameof(GutschriftNrKeywordMatchVorschlagRule),
                _schwellenwert.Scoring.VorgangLazyMatchScore * ähnlichkeitsScore));
        }
    }
}
