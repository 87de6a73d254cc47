using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Umsatzfilterung;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Zahlungsabgleich.Blacklists;

/// <summary>
/// The import filters that drop a fetched transaction (action <see cref="cylatroZahlungsabgleichfilter.Aktion.entfernen"/>):
/// a transaction matches when one of the filters for its account's module, or for all modules, matches it.
/// </summary>
internal class GlobalZahlungsabgleichUmsatzBlacklist : IBlacklist<IZahlungsabgleichFilterItem>
{
    private readonly IList<IBlacklistRule<IZahlungsabgleichFilterItem>> _rules;

    public GlobalZahlungsabgleichUmsatzBlacklist(IEnumerable<IBlacklistRule<IZahlungsabgleichFilterItem>> rules)
    {
        _rules = rules.ToList();
    }

    /// <summary>The dropping filters of the account's module and of all modules (module 0), as rules.</summary>
    public static IEnumerable<IBlacklistRule<IZahlungsabgleichFilterItem>> CreateDbBlackList(cylatroZahlungsabgleichfilterList filter, IZahlungsabgleichZahlungseingangKonto konto)
    {
        return CreateRules(filter, konto, cylatroZahlungsabgleichfilter.Aktion.entfernen);
    }

    protected static IEnumerable<IBlacklistRule<IZahlungsabgleichFilterItem>> CreateRules(cylatroZahlungsabgleichfilterList filter, IZahlungsabgleichZahlungseingangKonto konto, cylatroZahlungsabgleichfilter.Aktion aktion)
    {
        return filter
            .Where(item => item.nAktion == aktion && (item.kZahlungsabgleichModul == 0 || item.kZahlungsabgleichModul == konto.Modul.InstanceId))
            .Select(item => new ZahlungsabgleichFilterRegel(item))
            .ToList();
    }

    public bool Matches(IZahlungsabgleichFilterItem item) => _rules.Any(rule => rule.Matches(item));

    public IEnumerable<IZahlungsabgleichFilterItem> Filter(IEnumerable<IZahlungsabgleichFilterItem> items) => items.Where(item => !Matches(item));

    public IEnumerable<IZahlungsabgleichFilterItem> Matches(IEnumerable<IZahlungsabgleichFilterItem> items) => items.Where(Matches);
}
