/*
 * Matches a posting when any non-empty eBay checkout text of it occurs as a substring of the
 * transaction's purpose text, after spaces are stripped and the text is uppercased. A match yields
 * the fixed perfect-match score.
 */
using System.Linq;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;

/// <summary>
///  Löst ein absolute sicheren Vorgeschlag aus,
///  wenn der ebayCheckoutVerwendungszweck im Verwendungszweck des Bankumsatzes gefunden wird.
/// </summary>
internal sealed class EbayCheckoutVerwendungszweckPerfectMatchRule : FixedIdentificationScoreRuleBase
{
    public EbayCheckoutVerwendungszweckPerfectMatchRule(ISchwellenwert schwellenwert)
        : base(
            nameof(EbayCheckoutVerwendungszweckPerfectMatchRule),
            schwellenwert.Scoring.VorgangPerfectMatchScore)
    {
    }

    protected override bool Matches(IOffenerUmsatz umsatz, IOffenerPosten posten)
    {
        // Transactions with 0.01 or less still open are never matched.
        if (umsatz.BetragOffen <= 0.01M)
        {
            return false;
        }

        // Example: the purpose text "abc 123" becomes "ABC123", which contains a posting's
        // uppercased text "C123".
        var umsatzNormalisierterVerwendungszweck = umsatz.Verwendungszweck
            .Replace(" ", "")
            .ToUpper();

        if (string.IsNullOrWhiteSpace(umsatzNormalisierterVerwendungszweck))
        {
            return false;
        }

        return posten.EbayCheckoutVerwendungszweck.Any(postenVerwendungszweck =>
            !postenVerwendungszweck.IsEmpty &&
            umsatzNormalisierterVerwendungszweck.Contains(postenVerwendungszweck.TextUpper));
    }
}
