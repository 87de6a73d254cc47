/*
 * Matches open bank transactions against open items built from incoming-invoice payments, using
 * this service's rule set and a fresh OffenerUmsatzBlacklist. Run loads every such posten row,
 * groups the rows by kZahlung, and hands the resulting items to the engine's two-list Run.
 */
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;
using prireTec.BusinessLayer.Zahlungsabgleich;
using prireTec.classes.solsaTec.Zahlungsabgleich;
using CYLATRO.Framework.Core.Tools.Logging;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services;

internal sealed class EingangsrechnungZahlungUmsatzzuordnungService : UmsatzzuordnungEngine
{
    public EingangsrechnungZahlungUmsatzzuordnungService(ILogger logger, IZahlungFactory zahlungFactory, IPostenScoringService postenScoringService)
        : base(new EingangsrechnungZahlungRuleSet(), new OffenerUmsatzBlacklist(), logger, zahlungFactory, postenScoringService)
    {
    }

    public override void Run(IList<IOffenerUmsatz> offeneUmsätze)
    {
        if (!offeneUmsätze.Any())
        {
            return;
        }

        // Every row is loaded without any date limit, and all rows sharing a kZahlung become one
        // open item.
        var offenePostenEingangsrechnungZahlung = cylatroVoffenerposteneingangsrechnungzahlungList.FindAll()
            .GroupBy(offenerPosten => offenerPosten.kZahlung)
            .Select(postenGroup => new OffenerPostenEingangsrechnungZahlung(postenGroup, PostenScoringService))
            .ToList();

        if (!offenePostenEingangsrechnungZahlung.Any())
        {
            return;
        }

        // OfType only changes the static type so the list fits the engine's IOffenerPosten
        // overload.
        Run(offeneUmsätze, offenePostenEingangsrechnungZahlung.OfType<IOffenerPosten>().ToList());
    }
}
