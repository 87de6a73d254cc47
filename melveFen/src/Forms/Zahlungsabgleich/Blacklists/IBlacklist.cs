/*
 * Overloads test one item or a whole sequence against the blacklist.
 */
using System.Collections.Generic;

namespace melveFen.Forms.Zahlungsabgleich.Blacklists;

internal interface IBlacklist<T>
{
    bool Matches(T item);

    IEnumerable<T> Filter(IEnumerable<T> items);

    IEnumerable<T> Matches(IEnumerable<T> items);
}
