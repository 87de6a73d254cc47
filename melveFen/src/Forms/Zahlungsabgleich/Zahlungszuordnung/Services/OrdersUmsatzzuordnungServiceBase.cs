/*
 * Base for matching open transactions against open order items, built from
 * cylatroVoffenerpostenauftragList rows within the configured maximum age. Rows are grouped by
 * kBestellung, and each group becomes an OffenerPostenAuftrag. Subclasses supply only the rule
 * set. Run loads items with nStorno 0, while GetScoringsIncludeStorno loads every item for
 * scoring. Each call reloads the items, so no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Hints;
using prireTec.BusinessLayer.Zahlungsabgleich;
using prireTec.classes;
using prireTec.classes.HelperClasses;
using prireTec.classes.solsaTec.Zahlungsabgleich;
using CYLATRO.Framework.Core.Tools.Logging;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services;

internal abstract class OrdersUmsatzzuordnungServiceBase : UmsatzzuordnungEngine
{
    protected OrdersUmsatzzuordnungServiceBase(IRuleSet ruleSet, ILogger zahlungsabgleichLogger, IZahlungFactory zahlungFactory, IPostenScoringService postenScoringService)
        : base(ruleSet, new OffenerUmsatzBlacklist(), zahlungsabgleichLogger, zahlungFactory, postenScoringService)
    {
    }

    /// <summary>
    /// Passing 0 keeps only rows whose nStorno is false, so cancelled orders are never assigned
    /// automatically. With no open items, the engine is not invoked.
    /// </summary>
    public override void Run(IList<IOffenerUmsatz> offeneUmsätze)
    {
        var offenePosten = GetOffenePosten(PostenScoringService, 0);

        if (!offenePosten.Any())
        {
            return;
        }

        Run(offeneUmsätze, offenePosten);
    }

    /// <summary>
    /// Includes Storno Bestellungen in die potentiellen Übereinstimmungen
    /// </summary>
    /// <param name="offeneUmsätze">Eine Liste der offenen Zahlungsabgleich Umsätze</param>
    /// <returns> Die einzigen Postenscorings zu einem Umsatz <see cref="IUmsatzPostenScoring"/></returns>
    public IEnumerable<IUmsatzPostenScoring> GetScoringsIncludeStorno(IList<IOffenerUmsatz> offeneUmsätze)
    {
        // Passing -1 skips the nStorno filter altogether, so cancelled and uncancelled orders are
        // both scored.
        var offenePosten = GetOffenePosten(PostenScoringService, -1);

        return GetScorings(offeneUmsätze, offenePosten, PostenScoringService);
    }

    /// <summary>
    /// Any nStorno above -1 keeps rows whose flag, read as 1 or 0, equals it; with 5, no row
    /// matches. The start date is today minus AutomatischeZuweisungMaximalesAlter days, cut to
    /// midnight. The parallel Select does not keep group order.
    /// </summary>
    private static List<IOffenerPosten> GetOffenePosten(IPostenScoringService postenScoringService, int nStorno = -1)
    {
        var offenePostenAuftragListe = cylatroVoffenerpostenauftragList.FindByStartdatum((DateTime.Now - TimeSpan.FromDays(GlobalOptions.AutomatischeZuweisungMaximalesAlter)).Date);

        var offenePostenAuftrag = nStorno > -1 
            ? offenePostenAuftragListe
                .Where(item => (item.nStorno ? 1 : 0) == nStorno)
                .GroupBy(offenerPosten => offenerPosten.kBestellung)
                .AsParallel()
                .Select(postenGroup => new OffenerPostenAuftrag(postenGroup, postenScoringService))
                .ToList()
            : offenePostenAuftragListe
                .GroupBy(offenerPosten => offenerPosten.kBestellung)
                .AsParallel()
                .Select(postenGroup => new OffenerPostenAuftrag(postenGroup, postenScoringService))
                .ToList();

        return offenePostenAuftrag.Cast<IOffenerPosten>().ToList();
    }
}
