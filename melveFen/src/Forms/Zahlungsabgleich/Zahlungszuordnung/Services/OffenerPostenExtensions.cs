/*
 * Yields the amounts an open item could be paid with: BetragOffen always, then minus Skontobetrag
 * and plus Mahngebühr when each is positive. For example, 100, Skontobetrag 2 and Mahngebühr 0
 * yield 100 and 98.
 */
using System.Collections.Generic;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services;

internal static class OffenerPostenExtensions
{
    public static IEnumerable<decimal> GetBeträge(this IOffenerPosten offenerPosten)
    {
        yield return offenerPosten.BetragOffen;

        if (offenerPosten.Skontobetrag > 0)
        {
            yield return offenerPosten.BetragOffen - offenerPosten.Skontobetrag;
        }

        if (offenerPosten.Mahngebühr > 0)
        {
            yield return offenerPosten.BetragOffen + offenerPosten.Mahngebühr;
        }
    }
}
