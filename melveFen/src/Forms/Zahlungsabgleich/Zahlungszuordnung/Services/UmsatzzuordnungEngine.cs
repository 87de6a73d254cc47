/*
 * Run(transactions, items), which the subclasses' Run(transactions) calls with their own open
 * items, works in three steps. GetScorings builds a score record for each transaction and item
 * pair, skipping blacklisted transactions and dropping pairs that are not relevant.
 * UmsatzZuordnung then removes contested items and applies each transaction's winning pair through
 * the shared payment factory. Last, transactions with nothing left open are taken out of the
 * caller's list, so the next engine sees only the rest.
 */
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Resources;
using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;
using CYLATRO.Framework.Core.Tools.Logging;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services;

/// <summary>
/// Scores every open transaction against every open item with a rule set and assigns each transaction to the item
/// that scored best. Where the best score is shared, the transaction stays open unless the items together make up its
/// amount for one customer; an item that two transactions would serve is left to neither.
/// </summary>
internal abstract class UmsatzzuordnungEngine : IZuordnungService
{
    private readonly IRuleSet _ruleSet;
    private readonly OffenerUmsatzBlacklist _blacklist;
    /// <summary>
    /// Passed to every TryApply, so all assignments of this engine create their payments through
    /// one factory.
    /// </summary>
    private readonly IZahlungFactory _zahlungFactory;

    protected UmsatzzuordnungEngine(IRuleSet ruleSet, OffenerUmsatzBlacklist blacklist, ILogger logger, IZahlungFactory zahlungFactory, IPostenScoringService postenScoringService)
    {
        _ruleSet = ruleSet;
        _blacklist = blacklist;
        Logger = logger;
        _zahlungFactory = zahlungFactory;
        PostenScoringService = postenScoringService;
    }

    protected ILogger Logger { get; }

    protected IPostenScoringService PostenScoringService { get; }

    public abstract void Run(IList<IOffenerUmsatz> offeneUmsätze);

    /// <summary>
    /// Assigns the transactions to the items; a transaction with nothing left open leaves the list.
    /// </summary>
    protected void Run(IList<IOffenerUmsatz> offeneUmsätze, IList<IOffenerPosten> offenePosten)
    {
        Logger.Information(ZahlungResources.UmsatzzuordnungEngine_Run_Auswertung_gestartet);

        var scorings = GetScorings(offeneUmsätze, offenePosten, PostenScoringService).ToList();

        UmsatzZuordnung(scorings);

        // ToList takes a snapshot of the matches first; removing from a List<T> while enumerating
        // a Where over it would throw.
        foreach (var umsatz in offeneUmsätze.Where(umsatz => umsatz.BetragOffen == 0m).ToList())
        {
            offeneUmsätze.Remove(umsatz);
        }
    }

    /// <summary>
    /// The relevant scores of every transaction against every item, a new score record for each pair.
    /// </summary>
    protected IEnumerable<IUmsatzPostenScoring> GetScorings(IList<IOffenerUmsatz> offeneUmsätze, IList<IOffenerPosten> offenePosten, IPostenScoringService postenScoringService)
    {
        Logger.Debug(ZahlungResources.UmsatzzuordnungEngine_GetScorings_Umsatz_Posten_Scorings_werden_ermittelt);

        var scorings = new List<IUmsatzPostenScoring>();
        // A transaction the blacklist filters out gets no scorings, so it is never assigned here
        // but stays in the list while it has an amount open.
        foreach (var umsatz in _blacklist.Filter(offeneUmsätze))
        {
            foreach (var posten in offenePosten)
            {
                // Rules add to the scoring they are given, so each pair needs a fresh record;
                // reusing one would carry scores from one transaction to the next.
                var scoring = postenScoringService.CreatePostenScoring(posten);
                _ruleSet.ApplyToScoring(umsatz, scoring);
                // A transaction without any relevant pair has no group in UmsatzZuordnung and so
                // stays open.
                if (scoring.IsRelevant)
                {
                    scorings.Add(new UmsatzPostenScoring(umsatz, scoring));
                }
            }
        }

        Logger.Debug(ZahlungResources.UmsatzzuordnungEngine_GetScorings_Umsatz_Posten_Scorings_wurden_ermittelt);

        return scorings;
    }

    private void UmsatzZuordnung(List<IUmsatzPostenScoring> scorings)
    {
        Logger.Debug(ZahlungResources.UmsatzzuordnungEngine_UmsatzZuordnung_Umsatzzuordnung_gestartet);

        // An item that the best scores of two transactions point at is served by neither.
        var besteJeUmsatz = scorings.GroupBy(scoring => scoring.Umsatz)
                                    .SelectMany(gruppe => gruppe.Where(scoring => scoring.PostenScoring.Quality == gruppe.Max(item => item.PostenScoring.Quality)))
                                    .ToList();
        // Example: U1's best is P1 at quality 5 and U2's best is P1 at quality 3. P1 is removed
        // from every scoring, including lower ones of other transactions, and U1 falls back to its
        // best remaining item. The best pairs are found once, before any removal, so an item that
        // becomes a transaction's top only after a removal is not checked for conflicts.
        foreach (var doppelt in besteJeUmsatz.GroupBy(scoring => scoring.PostenScoring.Posten).Where(gruppe => gruppe.Select(scoring => scoring.Umsatz).Distinct().Count() > 1))
        {
            Logger.Debug(ZahlungResources.UmsatzzuordnungEngine_UmsatzZuordnung____Der_Posten_kann_von_zwei_Umsätzen_bedient_werden___alle_Matchings_vom_Posten_werden_entfernt_und_ignoriert);
            scorings.RemoveAll(scoring => scoring.PostenScoring.Posten == doppelt.Key);
        }

        // Every group holds at least one scoring, which makes kandidaten[0] below valid.
        foreach (var umsatzScorings in scorings.GroupBy(scoring => scoring.Umsatz).ToList())
        {
            DumpUmsatzPostenScorings(umsatzScorings.Key, umsatzScorings);

            var kandidaten = umsatzScorings.OrderByDescending(scoring => scoring.PostenScoring.Quality).ToList();
            var erster = kandidaten[0];
            Logger.Debug(ZahlungResources.UmsatzzuordnungEngine_UmsatzZuordnung_Nächster_Kandidat_ + erster.PostenScoring.Posten);

            var gleichAuf = kandidaten.Where(scoring => scoring.PostenScoring.Quality == erster.PostenScoring.Quality).ToList();
            if (gleichAuf.Count == 1)
            {
                if (kandidaten.Count > 1)
                {
                    Logger.Debug(ZahlungResources.UmsatzzuordnungEngine_UmsatzZuordnung_Zweiter_Kandidat_ + kandidaten[1].PostenScoring.Posten);
                }

                Logger.Debug(ZahlungResources.UmsatzzuordnungEngine_UmsatzZuordnung____Zuordnung_anwenden);
                erster.TryApply(Logger, _zahlungFactory);
                continue;
            }

            // gleichAuf holds erster and at least one other item here, so index 1 exists.
            Logger.Debug(ZahlungResources.UmsatzzuordnungEngine_UmsatzZuordnung_Zweiter_Kandidat_ + gleichAuf[1].PostenScoring.Posten);

            // Items that score alike are assigned together only when they are one customer's and make up the amount.
            var kunden = gleichAuf.Select(scoring => scoring.PostenScoring.Posten.KundenNr.TextUpper).Distinct().ToList();
            // An empty customer number is not counted as one customer, even if all the tied items
            // share it.
            if (kunden.Count == 1 && kunden[0].Length > 0)
            {
                Logger.Debug(ZahlungResources.UmsatzzuordnungEngine_UmsatzZuordnung____Der_Umsatz_kann_mehreren_Posten_zugeordnet_werden___Kunde_stimmt_überein);
                // Example: tied items of customer K1 with 40 and 60 open and a transaction with
                // 100 open are all assigned. With 90 open, none are.
                if (gleichAuf.Sum(scoring => scoring.PostenScoring.Posten.BetragOffen) == erster.Umsatz.BetragOffen)
                {
                    Logger.Debug(ZahlungResources.UmsatzzuordnungEngine_UmsatzZuordnung____Der_Umsatz_kann_mehreren_Posten_zugeordnet_werden___Summe_stimmt_überein__Mehrfachzuweisung_wird_durchgeführt);
                    foreach (var scoring in gleichAuf)
                    {
                        scoring.TryApply(Logger, _zahlungFactory);
                    }

                    continue;
                }
            }

            // Reached when the tied items belong to different customers, have no customer number
            // or do not add up to the amount; nothing is applied and the transaction stays open.
            Logger.Debug(ZahlungResources.UmsatzzuordnungEngine_UmsatzZuordnung____Der_Umsatz_kann_mehreren_Posten_zugeordnet_werden___alle_Matchings_vom_Umsatz_werden_entfernt_und_ignoriert);
        }

        Logger.Debug(ZahlungResources.UmsatzzuordnungEngine_UmsatzZuordnung____Kein_weiterer_Kandidat_gefunden);
    }

    /// <summary>
    /// Logs the candidates in grouping order, before they are sorted, with each one's quality and
    /// assignment info.
    /// </summary>
    private void DumpUmsatzPostenScorings(IOffenerUmsatz umsatz, IEnumerable<IUmsatzPostenScoring> scorings)
    {
        Logger.Debug(string.Format(ZahlungResources.UmsatzzuordnungEngine_DumpUmsatzPostenScorings_Mögliche_Zuordnungsgruppen_für_Umsatz___0_, umsatz.Id));
        foreach (var scoring in scorings)
        {
            Logger.Debug($"{scoring.PostenScoring.Posten}: {scoring.PostenScoring.Quality} ({scoring.PostenScoring.Zuweisungsinfo})");
        }
    }
}
