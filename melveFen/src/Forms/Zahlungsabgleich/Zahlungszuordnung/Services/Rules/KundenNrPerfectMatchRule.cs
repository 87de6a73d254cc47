namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;

/// <summary>
/// Identifies the item when the transaction's purpose text holds its customer number.
/// </summary>
internal sealed class KundenNrPerfectMatchRule : FixedIdentificationScoreRuleBase
{
    public KundenNrPerfectMatchRule(ISchwellenwert schwellenwert)
        : base(nameof(KundenNrPerfectMatchRule), schwellenwert.Scoring.VorgangPerfectMatchScore)
    {
    }

    protected override bool Matches(IOffenerUmsatz umsatz, IOffenerPosten posten) => ImVerwendungszweck(umsatz, posten.KundenNr);
}
