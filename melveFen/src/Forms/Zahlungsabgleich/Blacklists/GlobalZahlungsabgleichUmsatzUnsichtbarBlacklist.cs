using System.Collections.Generic;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Zahlungsabgleich.Blacklists;

/// <summary>
/// The import filters that keep a fetched transaction but set it invisible (action
/// <see cref="cylatroZahlungsabgleichfilter.Aktion.unsichtbar"/>).
/// </summary>
internal class GlobalZahlungsabgleichUmsatzUnsichtbarBlacklist : GlobalZahlungsabgleichUmsatzBlacklist
{
    public GlobalZahlungsabgleichUmsatzUnsichtbarBlacklist(IEnumerable<IBlacklistRule<IZahlungsabgleichFilterItem>> rules)
        : base(rules)
    {
    }

    /// <summary>The hiding filters of the account's module and of all modules (module 0), as rules.</summary>
    public new static IEnumerable<IBlacklistRule<IZahlungsabgleichFilterItem>> CreateDbBlackList(cylatroZahlungsabgleichfilterList filter, IZahlungsabgleichZahlungseingangKonto konto)
    {
        return CreateRules(filter, konto, cylatroZahlungsabgleichfilter.Aktion.unsichtbar);
    }
}
