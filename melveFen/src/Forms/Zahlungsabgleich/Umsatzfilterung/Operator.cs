/*
 * Tests one filter's comparison on a transaction's column text. ZahlungsabgleichFilterRegel calls
 * IsMatch with the text that Spalte produced.
 */
using System;
using System.Globalization;
using melveFen.Forms.Zahlungsabgleich.Blacklists;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Umsatzfilterung.Interface;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Zahlungsabgleich.Umsatzfilterung
{
    /// <summary>Compares without regard to case; an empty filter value matches nothing.</summary>
    internal sealed class Operator(cylatroZahlungsabgleichfilter.Filteroperator filteroperator) : IOperator
    {
        public bool IsMatch(string filterspalte, string filterwert)
        {
            // This guard also covers filters stored without a value, because the rule passes those
            // as an empty string.
            if (string.IsNullOrEmpty(filterwert))
            {
                return false;
            }

            // Any operator other than equals, startswith and endswith tests for containment. For
            // example, the value "miete" matches "Miete Mai" under startswith and containment, but
            // not under equals or endswith.
            return filteroperator switch
            {
                cylatroZahlungsabgleichfilter.Filteroperator.equals => string.Equals(filterspalte, filterwert, StringComparison.OrdinalIgnoreCase),
                cylatroZahlungsabgleichfilter.Filteroperator.startswith => filterspalte.StartsWith(filterwert, StringComparison.OrdinalIgnoreCase),
                cylatroZahlungsabgleichfilter.Filteroperator.endswith => filterspalte.EndsWith(filterwert, StringComparison.OrdinalIgnoreCase),
                _ => filterspalte.IndexOf(filterwert, StringComparison.OrdinalIgnoreCase) >= 0
            };
        }
    }
}
