using System.Linq;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;

/// <summary>
/// <see cref="ItemIdPerfectMatchRule"/> for suggestions: like the other suggestion rules it scores only a transaction with
/// more than 0.01 still open.
/// </summary>
internal sealed class ItemIdPerfectMatchVorschlagRule : IRule
{
    private readonly ISchwellenwert _schwellenwert;

    public ItemIdPerfectMatchVorschlagRule(ISchwellenwert schwellenwert)
    {
        _schwellenwert = schwellenwert;
    }

    public void ApplyToScoring(IOffenerUmsatz umsatz, IPostenScoring scoring)
    {
        if (umsatz.BetragOffen <= 0.01M
            || !scoring.Posten.EbayItemIds.Any(itemId => umsatz.NormalisierterVerwendungszweck.TextUpper.Contains(new NormalizedString(itemId).TextUpper)))
        {
            return;
        }

        scoring.AddScore(ScoreFactory.CreateIdentificationScore(
            nameof(ItemIdPerfectMatchVorschlagRule),
            _schwellenwert.Scoring.VorgangPerfectMatchScore));
    }
}
