namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;

/// <summary>
/// Scores the item higher when the transaction's sender bears the name of its shipping address.
/// </summary>
internal sealed class ShippingAddressNameLazyMatchRule : IRule
{
    private readonly ISchwellenwert _schwellenwert;

    public ShippingAddressNameLazyMatchRule(ISchwellenwert schwellenwert)
    {
        _schwellenwert = schwellenwert;
    }

    /// <summary>
    /// Adds the additional lazy match score, scaled by the share of the name's words that the sender's name holds, when
    /// the name reaches the threshold for names and the share is above ShippingAddressNameLazyMatch.
    /// </summary>
    public void ApplyToScoring(IOffenerUmsatz umsatz, IPostenScoring scoring)
    {
        if (!scoring.Posten.ShippingAddressName.GetComparisonScore(umsatz.Name, out var score) || score <= _schwellenwert.ShippingAddressNameLazyMatch)
        {
            return;
        }

        scoring.AddScore(ScoreFactory.CreateSimpleScore(nameof(ShippingAddressNameLazyMatchRule), _schwellenwert.Scoring.VorgangAdditionalLazyMatchScore * score));
    }
}
