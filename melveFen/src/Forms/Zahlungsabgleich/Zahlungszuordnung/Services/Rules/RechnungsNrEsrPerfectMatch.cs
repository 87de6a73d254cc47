using System.Text.RegularExpressions;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;

/// <summary>
/// Identifies the item when an ESR reference number in the purpose text (27 digits: the reference, filled with zeros
/// from the left, and a check digit) carries its invoice number's digits right before the check digit.
/// </summary>
internal sealed class RechnungsNrEsrPerfectMatch : FixedIdentificationScoreRuleBase
{
    private static readonly Regex EsrReferenz = new(@"(?<!\d)\d{27}(?!\d)");

    public RechnungsNrEsrPerfectMatch(ISchwellenwert schwellenwert)
        : base(nameof(RechnungsNrEsrPerfectMatch), schwellenwert.Scoring.VorgangPerfectMatchScore)
    {
    }

    protected override bool Matches(IOffenerUmsatz umsatz, IOffenerPosten posten)
    {
        var ziffern = Regex.Replace(posten.RechnungNr.Text, @"\D", string.Empty).TrimStart('0');
        if (ziffern.Length == 0)
        {
            return false;
        }

        return EsrReferenz.Matches(umsatz.NormalisierterVerwendungszweck.TextUpper)
                          .Cast<Match>()
                          .Any(referenz => referenz.Value.Substring(0, 26).TrimStart('0').EndsWith(ziffern, StringComparison.Ordinal));
    }
}
