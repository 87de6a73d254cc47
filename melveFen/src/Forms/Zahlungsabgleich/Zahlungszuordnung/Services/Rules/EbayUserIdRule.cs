namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;

/// <summary>
/// Identifies the item when the transaction's purpose text holds the eBay user id of its buyer, as far as the
/// threshold for user ids asks.
/// </summary>
internal sealed class EbayUserIdRule : IRule
{
    private readonly ISchwellenwert _schwellenwert;

    public EbayUserIdRule(ISchwellenwert schwellenwert)
    {
        _schwellenwert = schwellenwert;
    }

    public void ApplyToScoring(IOffenerUmsatz umsatz, IPostenScoring scoring)
    {
        if (scoring.Posten.UserId == null
            || !scoring.Posten.UserId.GetComparisonScore(umsatz.NormalisierterVerwendungszweck, out var score)
            || score < _schwellenwert.EbayUserId)
        {
            return;
        }

        scoring.AddScore(ScoreFactory.CreateIdentificationScore(nameof(EbayUserIdRule), _schwellenwert.Scoring.VorgangLazyMatchScore * score));
    }
}
