using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;

/// <summary>
/// Adds a simple score when the transaction's open amount is one the item can be paid with (its open amount, less
/// cash discount or plus dunning fee) in the item's currency. An amount alone never identifies an item.
/// </summary>
internal sealed class ZahlungBetragRule : IRule
{
    private readonly ISchwellenwert _schwellenwert;

    public ZahlungBetragRule(ISchwellenwert schwellenwert)
    {
        _schwellenwert = schwellenwert;
    }

    public void ApplyToScoring(IOffenerUmsatz umsatz, IPostenScoring scoring)
    {
        var posten = scoring.Posten;
        if (!string.IsNullOrEmpty(posten.Waehrung) && !string.IsNullOrEmpty(umsatz.Waehrung)
            && !string.Equals(posten.Waehrung, umsatz.Waehrung, StringComparison.OrdinalIgnoreCase))
        {
            return;
        }

        if (posten.GetBeträge().Any(betrag => betrag != 0m && Math.Round(betrag, 2, MidpointRounding.AwayFromZero) == umsatz.BetragOffen))
        {
            scoring.AddScore(ScoreFactory.CreateSimpleScore(nameof(ZahlungBetragRule), _schwellenwert.Scoring.VorgangAdditionalMatchScore));
        }
    }
}
