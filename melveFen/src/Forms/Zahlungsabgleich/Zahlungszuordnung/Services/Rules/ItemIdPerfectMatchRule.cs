namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;

/// <summary>
/// Identifies the item when the transaction's purpose text holds one of its eBay item ids.
/// </summary>
internal sealed class ItemIdPerfectMatchRule : FixedIdentificationScoreRuleBase
{
    public ItemIdPerfectMatchRule(ISchwellenwert schwellenwert)
        : base(nameof(ItemIdPerfectMatchRule), schwellenwert.Scoring.VorgangPerfectMatchScore)
    {
    }

    protected override bool Matches(IOffenerUmsatz umsatz, IOffenerPosten posten) => posten.EbayItemIds.Any(itemId => ImVerwendungszweck(umsatz, new NormalizedString(itemId)));
}
