/*
 * Adds a fuzzy identification score when the posting's user ID is found in the transaction's
 * normalised purpose text. The lazy-match score is scaled by the comparison score.
 */
namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;

/// <summary>
/// Regel zum Ermitteln, ob im Verwendungszweck der Ebay UserID das Kennzeichen ist.
/// </summary>
internal sealed class EbayUserIdVorschlagRule : IRule
{
    private readonly ISchwellenwert _schwellenwert;

    public EbayUserIdVorschlagRule(ISchwellenwert schwellenwert)
    {
        _schwellenwert = schwellenwert;
    }

    public void ApplyToScoring(IOffenerUmsatz umsatz, IPostenScoring scoring)
    {
        if (umsatz.BetragOffen <= 0.01M)
        {
            return;
        }

        // Adds no score for a null or blank user ID, or when the comparison reports no match.
        if (scoring.Posten.UserId == null
            || string.IsNullOrWhiteSpace(scoring.Posten.UserId.Text)
            || !scoring.Posten.UserId.GetComparisonScore(umsatz.NormalisierterVerwendungszweck, out var score)) 
        {
            return;
        }

        scoring.AddScore(ScoreFactory.CreateIdentificationScore(
            nameof(EbayUserIdVorschlagRule),
            _schwellenwert.Scoring.VorgangLazyMatchScore * score));
    }
}
