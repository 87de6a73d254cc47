/*
 * Matches open bank transactions to open invoice payments: it loads payments dated around the
 * transactions, merges rows per payment and hands both lists to the inherited engine run, which
 * uses the payment rule set and blacklist fixed in the constructor.
 */
namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services;

using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;
using CYLATRO.Framework.Core.Tools.Logging;
using prireTec.classes.solsaTec.Zahlungsabgleich;
using System;
using System.Collections.Generic;
using System.Linq;

internal sealed class RechnungZahlungUmsatzzuordnungService : UmsatzzuordnungEngine
{
    public RechnungZahlungUmsatzzuordnungService(
        ILogger logger,
        IZahlungFactory zahlungFactory,
        IPostenScoringService postenScoringService)
        : base(new ZahlungRuleSet(), new OffenerUmsatzBlacklist(), logger, zahlungFactory, postenScoringService)
    {
    }

    public override void Run(IList<IOffenerUmsatz> offeneUmsätze)
    {
        // An empty list has no Min or Max date, so the method leaves before computing the window.
        if (!offeneUmsätze.Any())
        {
            return;
        }

        // Widens the window by seven days on each side, e.g. bookings from the 10th to the 20th
        // query the 3rd to the 27th.
        var start = offeneUmsätze.Min(umsatz => umsatz.Buchungsdatum) - TimeSpan.FromDays(7);
        var ende = offeneUmsätze.Max(umsatz => umsatz.Buchungsdatum) + TimeSpan.FromDays(7);
        // Rows sharing kZahlung become one posten, so a payment spread over several rows is scored
        // as one candidate.
        var offeneRechnungszahlungen = cylatroVoffenerpostenrechnungzahlungList.FindAllByZeitraum(start, ende)
            .GroupBy(offenerPosten => offenerPosten.kZahlung)
            .Select(
                postenGroup => (IOffenerPosten)new OffenerPostenRechnungZahlung(
                    postenGroup,
                    PostenScoringService))
            .ToList();

        // With no candidates the engine run is skipped.
        if (!offeneRechnungszahlungen.Any())
        {
            return;
        } 

        this.Run(offeneUmsätze, offeneRechnungszahlungen);
    }
}
