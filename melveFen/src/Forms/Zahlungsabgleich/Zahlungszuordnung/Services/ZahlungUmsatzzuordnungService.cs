/*
 * Assigns open bank transactions to order payment postings. Postings dated within seven days of
 * the transactions' booking range are loaded and grouped by kZahlung. The grouped postings and the
 * transactions then go to the base engine, which is set up with ZahlungRuleSet and a blacklist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;
using prireTec.classes.solsaTec.Zahlungsabgleich;
using CYLATRO.Framework.Core.Tools.Logging;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services;

internal sealed class ZahlungUmsatzzuordnungService : UmsatzzuordnungEngine
{
    public ZahlungUmsatzzuordnungService(ILogger logger, IZahlungFactory zahlungFactory, IPostenScoringService postenScoringService)
        : base(new ZahlungRuleSet(), new OffenerUmsatzBlacklist(), logger, zahlungFactory, postenScoringService)
    {
    }

    public override void Run(IList<IOffenerUmsatz> offeneUmsätze)
    {
        // An empty input returns early, which also keeps Min and Max from throwing.
        if (!offeneUmsätze.Any())
        {
            return;
        }

        // Example: bookings from day 10 to day 20 give a search window from day 3 to day 27.
        var minDatum = offeneUmsätze.Min(umsatz => umsatz.Buchungsdatum) - TimeSpan.FromDays(7);
        var maxDatum = offeneUmsätze.Max(umsatz => umsatz.Buchungsdatum) + TimeSpan.FromDays(7);
        // Rows that share a kZahlung form one posting.
        var offenePosten = cylatroVoffenerpostenauftragzahlungList
            .FindAllByZeitraum(minDatum, maxDatum)
            .GroupBy(offenerPosten => offenerPosten.kZahlung)
            .Select(postenGroup => (IOffenerPosten)new OffenerPostenAuftragZahlung(postenGroup, PostenScoringService))
            .ToList();

        if (!offenePosten.Any())
        {
            return;
        }

        Run(offeneUmsätze, offenePosten);
    }
}
