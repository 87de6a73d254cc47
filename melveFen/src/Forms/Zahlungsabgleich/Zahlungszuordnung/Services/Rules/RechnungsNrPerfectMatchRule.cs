namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;

/// <summary>
/// Identifies the item when the transaction's purpose text holds its invoice number.
/// </summary>
internal sealed class RechnungsNrPerfectMatchRule : FixedIdentificationScoreRuleBase
{
    public RechnungsNrPerfectMatchRule(ISchwellenwert schwellenwert)
        : base(nameof(RechnungsNrPerfectMatchRule), schwellenwert.Scoring.VorgangPerfectMatchScore)
    {
    }

    protected override bool Matches(IOffenerUmsatz umsatz, IOffenerPosten posten) => ImVerwendungszweck(umsatz, posten.RechnungNr);
}
