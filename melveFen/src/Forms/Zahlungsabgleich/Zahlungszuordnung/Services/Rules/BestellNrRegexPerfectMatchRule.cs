/*
 * Gives the fixed perfect-match score when the posting's order number equals any non-blank order
 * number of the transaction, ignoring case.
 */
using System;
using System.Linq;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;

internal class BestellNrRegexPerfectMatchRule : FixedIdentificationScoreRuleBase
{
    public BestellNrRegexPerfectMatchRule(ISchwellenwert schwellenwert)
        : base(nameof(BestellNrRegexPerfectMatchRule), schwellenwert.Scoring.VorgangPerfectMatchScore)
    {
    }

    protected override bool Matches(IOffenerUmsatz umsatz, IOffenerPosten posten)
    {
        if (posten.BestellNr.IsEmpty)
        {
            return false;
        }

        // Blank transaction order numbers are skipped, and partial matches never count.
        return umsatz.Auftraege
            .Where(item => !string.IsNullOrWhiteSpace(item))
            .Any(umsatzBestellNr =>
                string.Equals(posten.BestellNr.Text, umsatzBestellNr, StringComparison.InvariantCultureIgnoreCase));
    }
}
