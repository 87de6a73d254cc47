namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;

/// <summary>
/// <see cref="ItemIdPerfectMatchRule"/> for suggestions: like the other suggestion rules it scores only a transaction with
/// more than 0.01 still open.
/// </summary>
internal sealed class ItemIdPerfectMatchVorschlagRule : FixedIdentificationScoreRuleBase
{
    public ItemIdPerfectMatchVorschlagRule(ISchwellenwert schwellenwert)
        : base(nameof(ItemIdPerfectMatchVorschlagRule), schwellenwert.Scoring.VorgangPerfectMatchScore)
    {
    }

    protected override bool Matches(IOffenerUmsatz umsatz, IOffenerPosten posten) => umsatz.BetragOffen > 0.01M && posten.EbayItemIds.Any(itemId => ImVerwendungszweck(umsatz, new NormalizedString(itemId)));
}
