namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;

/// <summary>
/// Identifies the item when the transaction's purpose text holds one of its credit note numbers.
/// </summary>
internal sealed class GutschriftNrPerfectMatchRule : FixedIdentificationScoreRuleBase
{
    public GutschriftNrPerfectMatchRule(ISchwellenwert schwellenwert)
        : base(nameof(GutschriftNrPerfectMatchRule), schwellenwert.Scoring.VorgangPerfectMatchScore)
    {
    }

    protected override bool Matches(IOffenerUmsatz umsatz, IOffenerPosten posten) => posten.GutschriftNr.Any(nummer => ImVerwendungszweck(umsatz, nummer));
}
