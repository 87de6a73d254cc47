/*
 * Collects the scores found for one open item and turns them into a sum, a relevance decision and
 * an integer rating. Subclasses decide how a payment is applied. Callers add scores through
 * AddScore and then read the derived values. Each of those values is recomputed from the list on
 * every read, so a score added later changes them all.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;
using melveFen.Forms.Zahlungsabgleich.Resources;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;

internal abstract class PostenScoringBase : IPostenScoring
{
    private readonly List<IScore> _scores = new (5);

    protected PostenScoringBase(IOffenerPosten posten, ISchwellenwert schwellenwert)
    {
        Posten = posten;
        Schwellenwert = schwellenwert;
    }

    public IOffenerPosten Posten { get; }

    public virtual double Quality => _scores.Sum(score => score.Value);

    public IEnumerable<IScore> Scores => _scores;

    /// <summary>
    /// The item is relevant only if there is no blacklist score, at least one identification score,
    /// and a sum at or above the threshold. An empty list fails the identification check.
    /// </summary>
    public virtual bool IsRelevant => _scores.All(score => score.Mode != ScoreMode.Blacklist)
                                      && _scores.Any(score => score.Mode == ScoreMode.Identification)
                                      && Quality >= Schwellenwert.PostenScoringMinRelevantValue;

    public bool IsBlacklisted => _scores.Any(score => score.Mode == ScoreMode.Blacklist);

    /// <summary>
    /// This is Quality times 100, rounded half to even. For example, 0.853 gives 85 and 0.125 gives
    /// 12.
    /// </summary>
    public virtual int Zuweisungswertung => (int)System.Math.Round(Quality * 100);

    public virtual string Zuweisungsinfo => string.Join(", ", _scores.Select(score => score.Zuweisungsinfo));

    private ISchwellenwert Schwellenwert { get; }

    public abstract bool TryApplyZahlung(IOffenerUmsatz umsatz, ILogger logger, IZahlungFactory zahlungFactory, out decimal betrag);

    public void AddScore(IScore score)
    {
        _scores.Add(score);
    }
}
