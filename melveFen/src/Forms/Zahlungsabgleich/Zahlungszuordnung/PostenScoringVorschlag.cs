/*
 * Scores suggestions that, when applied, are marked as semi-automatic assignments. Relevance
 * follows a looser rule than the base rule.
 */
using System.Linq;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;
using melveFen.Forms.Zahlungsabgleich.Resources;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;

internal sealed class PostenScoringVorschlag : PostenScoringBase
{
    public static readonly ISchwellenwert Schwellenwert = new SchwellenwertVorschlag();

    public PostenScoringVorschlag(IOffenerPosten posten)
        : base(posten, Schwellenwert)
    {
    }

    /// <summary>
    /// Unlike the base rule, no identification score is required. A single simple score of 0.4 is
    /// relevant here because 0.4 is at least the 0.3 threshold. Schwellenwert here is this class's
    /// static field, which is the same instance passed to the base.
    /// </summary>
    public override bool IsRelevant => Scores.All(score => score.Mode != ScoreMode.Blacklist)
                                       && Quality >= Schwellenwert.PostenScoringMinRelevantValue;

    public override bool TryApplyZahlung(IOffenerUmsatz umsatz, ILogger logger, IZahlungFactory zahlungFactory,
        out decimal betrag)
    {
        return Posten.TryApplyZahlung(umsatz, zahlung =>
        {
            zahlung.Zuweisungsinfo = Zuweisungsinfo;
            zahlung.Zuweisungswertung = Zuweisungswertung;
            // A note that is empty or only whitespace is replaced by the resource text. Otherwise
            // the resource text is put in front, joined with ", ", so the existing note is kept.
            zahlung.Hinweis = string.IsNullOrWhiteSpace(zahlung.Hinweis)
                ? ZahlungResources.PostenScoringVorschlag_TryApplyZahlung_halbautomatische_Zuweisung
                : string.Join(", ",
                    ZahlungResources.PostenScoringVorschlag_TryApplyZahlung_halbautomatische_Zuweisung,
                    zahlung.Hinweis);
            zahlung.Zuweisungstyp = Zuweisungstyp.HalbautomatischeZuweisung;
        }, logger, zahlungFactory, out betrag);
    }
}
