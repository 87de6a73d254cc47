namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;

/// <summary>
/// Identifies the item when the transaction's purpose text holds its order number.
/// </summary>
internal sealed class BestellNrPerfectMatchRule : FixedIdentificationScoreRuleBase
{
    public BestellNrPerfectMatchRule(ISchwellenwert schwellenwert)
        : base(nameof(BestellNrPerfectMatchRule), schwellenwert.Scoring.VorgangPerfectMatchScore)
    {
    }

    protected override bool Matches(IOffenerUmsatz umsatz, IOffenerPosten posten) => ImVerwendungszweck(umsatz, posten.BestellNr);
}
