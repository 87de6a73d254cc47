namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;

/// <summary>
/// Identifies the item when the transaction's purpose text holds its external order number.
/// </summary>
internal sealed class ExterneBestellNrPerfectMatchRule : FixedIdentificationScoreRuleBase
{
    public ExterneBestellNrPerfectMatchRule(ISchwellenwert schwellenwert)
        : base(nameof(ExterneBestellNrPerfectMatchRule), schwellenwert.Scoring.VorgangPerfectMatchScore)
    {
    }

    protected override bool Matches(IOffenerUmsatz umsatz, IOffenerPosten posten) => ImVerwendungszweck(umsatz, posten.ExterneBestellNr);
}
