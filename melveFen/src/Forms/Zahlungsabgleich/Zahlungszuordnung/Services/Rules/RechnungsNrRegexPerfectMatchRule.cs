namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;

/// <summary>
/// Identifies the item when an invoice number read from the purpose text by the number range's prefix and suffix is its invoice number.
/// </summary>
internal sealed class RechnungsNrRegexPerfectMatchRule : FixedIdentificationScoreRuleBase
{
    public RechnungsNrRegexPerfectMatchRule(ISchwellenwert schwellenwert)
        : base(nameof(RechnungsNrRegexPerfectMatchRule), schwellenwert.Scoring.VorgangPerfectMatchScore)
    {
    }

    protected override bool Matches(IOffenerUmsatz umsatz, IOffenerPosten posten) => !posten.RechnungNr.IsEmpty && umsatz.Rechnungen.Any(nummer => string.Equals(posten.RechnungNr.Text, nummer, StringComparison.InvariantCultureIgnoreCase));
}
