using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Blacklists;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services;

/// <summary>
/// The transactions that the matching leaves out: those with nothing left to assign.
/// </summary>
internal sealed class OffenerUmsatzBlacklist : IBlacklist<IOffenerUmsatz>
{
    public bool Matches(IOffenerUmsatz item) => item.BetragOffen == 0m;

    public IEnumerable<IOffenerUmsatz> Filter(IEnumerable<IOffenerUmsatz> items) => items.Where(item => !Matches(item));

    public IEnumerable<IOffenerUmsatz> Matches(IEnumerable<IOffenerUmsatz> items) => items.Where(Matches);
}
