/*
 * Keeps one shared registry that maps each Bezugstyp to a FreifeldBezug. RegisterType fills it,
 * and GetRegisteredTypes and HasAusgabeWeg read from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Einstellungen.Freifelder;

public class FreifeldBezugsTypeRepository
{
    public static FreifeldBezugsTypeRepository Instance { get; } = new();

    private readonly IDictionary<cylatroAttributBase.Bezugstyp, FreifeldBezug> _freifeldBezugs = new Dictionary<cylatroAttributBase.Bezugstyp, FreifeldBezug>();

    private FreifeldBezugsTypeRepository()
    {
    }

    public IEnumerable<KeyValuePair<string, cylatroAttributBase.Bezugstyp>> GetRegisteredTypes()
    {
        // IsActive is asked again on every enumeration. OrderBy is stable, so entries that share
        // the default order int.MaxValue keep their enumeration order.
        foreach (var item in _freifeldBezugs
                     .Where(x => x.Value.IsActive())
                     .OrderBy(x => x.Value.Order))
        {
            yield return new KeyValuePair<string, cylatroAttributBase.Bezugstyp>(item.Value.Header, item.Key);
        }
    }

    public bool HasAusgabeWeg(cylatroAttributBase.Bezugstyp bezugstyp)
    {
        if (!_freifeldBezugs.ContainsKey(bezugstyp))
        {
            // An unregistered type answers true, whereas RegisterType defaults withAusgabeWeg to
            // false.
            return true;
        }

        return _freifeldBezugs[bezugstyp].WithBezugsType;
    }

    public void RegisterType(cylatroAttributBase.Bezugstyp bezugstyp, string text, bool withAusgabeWeg = false, int order = int.MaxValue, Func<bool> isActiveCallback = null)
    {
        // Dictionary.Add throws ArgumentException when the same Bezugstyp is registered twice.
        _freifeldBezugs.Add(bezugstyp, new FreifeldBezug(bezugstyp, text, withAusgabeWeg, order, isActiveCallback));
    }
}
