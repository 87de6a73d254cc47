namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;

/// <summary>
/// Scores the item higher when the transaction's sender bears the name of its billing address.
/// </summary>
internal sealed class NameLazyMatchRule : IRule
{
    private readonly ISchwellenwert _schwellenwert;

    public NameLazyMatchRule(ISchwellenwert schwellenwert)
    {
        _schwellenwert = schwellenwert;
    }

    /// <summary>
    /// Adds the additional lazy match score, scaled by the share of the name's words that the sender's name holds, when
    /// the name reaches the threshold for names and the share is above NameLazyMatch.
    /// </summary>
    public void ApplyToScoring(IOffenerUmsatz umsatz, IPostenScoring scoring)
    {
        if (!scoring.Posten.Name.GetComparisonScore(umsatz.Name, out var score) || score <= _schwellenwert.NameLazyMatch)
        {
            return;
        }

        scoring.AddScore(ScoreFactory.CreateSimpleScore(nameof(NameLazyMatchRule), _schwellenwert.Scoring.VorgangAdditionalLazyMatchScore * score));
    }
}
