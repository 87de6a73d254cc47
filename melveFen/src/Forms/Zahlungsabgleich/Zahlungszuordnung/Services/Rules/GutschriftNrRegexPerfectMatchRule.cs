namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;

/// <summary>
/// Identifies the item when a credit note number read from the purpose text by the number range's prefix and suffix is one of its credit note numbers.
/// </summary>
internal sealed class GutschriftNrRegexPerfectMatchRule : FixedIdentificationScoreRuleBase
{
    public GutschriftNrRegexPerfectMatchRule(ISchwellenwert schwellenwert)
        : base(nameof(GutschriftNrRegexPerfectMatchRule), schwellenwert.Scoring.VorgangPerfectMatchScore)
    {
    }

    protected override bool Matches(IOffenerUmsatz umsatz, IOffenerPosten posten) => posten.GutschriftNr.Any(gutschrift => umsatz.Gutschriften.Any(nummer => string.Equals(gutschrift.Text, nummer, StringComparison.InvariantCultureIgnoreCase)));
}
