/*
 * Adds a fuzzy identification score when the posting's order number resembles a candidate order of
 * the transaction, scaled from the lazy-match score by the best similarity.
 */
using System;
using System.Linq;
using CYLATRO.Common.Scoring;
using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Helpers;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;

internal sealed class BestellNrKeywordMatchVorschlagRule : IRule
{
    private readonly ISchwellenwert _schwellenwert;

    public BestellNrKeywordMatchVorschlagRule(ISchwellenwert schwellenwert)
    {
        _schwellenwert = schwellenwert;
    }

    public void ApplyToScoring(IOffenerUmsatz umsatz, IPostenScoring scoring)
    {
        // Skips transactions with 0.01 or less open, and postings without an order number. The Any
        // check also keeps Max from throwing on an empty candidate list.
        if (umsatz.BetragOffen <= 0.01M
            || !umsatz.MoeglicheAuftraege.Any()
            || scoring.Posten.BestellNr.IsEmpty)
        {
            return;
        }

        // Clamping at 0 keeps negative similarities from adding a score.
        var ähnlichkeitsScore = Math.Max(0.0, umsatz.MoeglicheAuftraege
            .Max(item => item.GetLevenshteinComparisonScore(scoring.Posten.BestellNr.Text)));

        if (ähnlichkeitsScore > 0.0)
        {
            scoring.AddScore(ScoreFactory.CreateIdentificationScore(
                nameof(BestellNrKeywordMatchVorschlagRule),
                _schwellenwert.Scoring.VorgangLazyMatchScore * ähnlichkeitsScore));
        }
    }
}
