/*
 * Drops each Lieferschein whose Id equals the kLieferschein of any given key, and returns the rest
 * as a new list in their original order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Versandverwaltung.Lieferscheinliste.Models;

namespace melveFen.Forms.Versandverwaltung;

internal static class LieferscheinExtensions
{
    public static List<Lieferschein> Except(
        this IReadOnlyList<Lieferschein> lieferscheinList,
        IReadOnlyList<CYLATRO.Data.Contracts.Keys.LieferscheinKey> except
    )
    {
        if (lieferscheinList == null)
        {
            throw new ArgumentNullException(nameof(lieferscheinList));
        }

        // An empty except list keeps every entry, since All returns true when there are no
        // elements.
        return lieferscheinList
            .Where(x => except.All(i => !(i.kLieferschein == x.Id)))
            .ToList();
    }
}
