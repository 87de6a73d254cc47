/*
 * Picks the text of a transaction that a filter compares, chosen by the filter's stored column.
 */
using System;
using System.Globalization;
using melveFen.Forms.Zahlungsabgleich.Blacklists;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Umsatzfilterung.Interface;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Zahlungsabgleich.Umsatzfilterung
{
    /// <summary>The transaction's text in the column; the amount as the invariant culture writes it.</summary>
    internal sealed class Spalte(cylatroZahlungsabgleichfilter.Filterspalte spalte) : ISpalte
    {
        /// <summary>
        /// Any unlisted column falls back to the purpose text, and a null value becomes an empty
        /// string so the operators always get a string. The amount, e.g. -12.5, is written with a
        /// period whatever the user's culture, so filter values must use that form.
        /// </summary>
        public string GetValue(IZahlungsabgleichFilterItem umsatz) => spalte switch
        {
            cylatroZahlungsabgleichfilter.Filterspalte.name => umsatz.Name,
            cylatroZahlungsabgleichfilter.Filterspalte.konto => umsatz.Konto,
            cylatroZahlungsabgleichfilter.Filterspalte.kontozusatz => umsatz.Kontozusatz,
            cylatroZahlungsabgleichfilter.Filterspalte.betrag => umsatz.Betrag.ToString(CultureInfo.InvariantCulture),
            _ => umsatz.Verwendungszweck
        } ?? string.Empty;
    }
}
