/*
 * Base for matching open transactions against open invoice items from
 * cylatroVoffenerpostenrechnungList. Rows are grouped by kRechnung, and each group becomes an
 * OffenerPostenRechnung. Subclasses supply only the rule set. Run and GetScorings both reload the
 * items on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Hints;
using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;
using prireTec.classes;
using prireTec.classes.HelperClasses;
using prireTec.classes.solsaTec.Zahlungsabgleich;
using CYLATRO.Framework.Core.Tools.Logging;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services;

internal abstract class RechnungUmsatzzuordnungServiceBase : UmsatzzuordnungEngine
{
    protected RechnungUmsatzzuordnungServiceBase(IRuleSet ruleSet, ILogger zahlungsabgleichLogger, IZahlungFactory zahlungFactory, IPostenScoringService postenScoringService)
        : base(ruleSet, new OffenerUmsatzBlacklist(), zahlungsabgleichLogger, zahlungFactory, postenScoringService)
    {
    }

    /// <summary>
    /// With no open invoice items, the engine is not invoked.
    /// </summary>
    public override void Run(IList<IOffenerUmsatz> offeneUmsätze)
    {
        var offenePosten = GetOffenePosten(PostenScoringService);

        if (!offenePosten.Any())
        {
            return;
        }

        Run(offeneUmsätze, offenePosten);
    }

    public IEnumerable<IUmsatzPostenScoring> GetScorings(IList<IOffenerUmsatz> offeneUmsätze)
    {
        var offenePosten = GetOffenePosten(PostenScoringService);

        return GetScorings(offeneUmsätze, offenePosten, PostenScoringService);
    }

    /// <summary>
    /// The cutoff keeps the current time of day rather than midnight, so an item dated on the
    /// boundary day can be included or excluded depending on when the call runs. There is no
    /// nStorno filter, and the parallel Select does not keep group order.
    /// </summary>
    private static List<IOffenerPosten> GetOffenePosten(IPostenScoringService postenScoringService)
    {
        var offenePostenAuftrag = cylatroVoffenerpostenrechnungList.FindByStartdatum(DateTime.Now - TimeSpan.FromDays(GlobalOptions.AutomatischeZuweisungMaximalesAlter))
            .GroupBy(offenerPosten => offenerPosten.kRechnung)
            .AsParallel()
            .Select(postenGroup => new OffenerPostenRechnung(postenGroup, postenScoringService))
            .ToList();

        return offenePostenAuftrag.Cast<IOffenerPosten>().ToList();
    }
}
