namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;

/// <summary>
/// Identifies the item when the transaction's purpose text holds one of its shipments' tracking ids.
/// </summary>
internal sealed class TrackingIdPerfectMatchRule : FixedIdentificationScoreRuleBase
{
    public TrackingIdPerfectMatchRule(ISchwellenwert schwellenwert)
        : base(nameof(TrackingIdPerfectMatchRule), schwellenwert.Scoring.VorgangPerfectMatchScore)
    {
    }

    protected override bool Matches(IOffenerUmsatz umsatz, IOffenerPosten posten) => posten.TrackingIds.Any(nummer => ImVerwendungszweck(umsatz, nummer));
}
