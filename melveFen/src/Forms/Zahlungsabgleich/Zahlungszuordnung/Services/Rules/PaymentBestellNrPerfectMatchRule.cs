namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;

/// <summary>
/// Identifies the item when the transaction's purpose text holds the order number that the payment provider knows it by.
/// </summary>
internal sealed class PaymentBestellNrPerfectMatchRule : FixedIdentificationScoreRuleBase
{
    public PaymentBestellNrPerfectMatchRule(ISchwellenwert schwellenwert)
        : base(nameof(PaymentBestellNrPerfectMatchRule), schwellenwert.Scoring.VorgangPerfectMatchScore)
    {
    }

    protected override bool Matches(IOffenerUmsatz umsatz, IOffenerPosten posten) => ImVerwendungszweck(umsatz, posten.PaymentBestellNr);
}
