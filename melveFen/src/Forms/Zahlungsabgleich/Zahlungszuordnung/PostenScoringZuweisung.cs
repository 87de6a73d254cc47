/*
 * Scores automatic assignments and keeps the base relevance rule with its 0.5 threshold. When a
 * payment is applied, it is stamped with this scoring's info and rating and marked as an automatic
 * assignment.
 */
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;
using melveFen.Forms.Zahlungsabgleich.Resources;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;

internal sealed class PostenScoringZuweisung : PostenScoringBase
{
    public static readonly ISchwellenwert Schwellenwert = new SchwellenwertZuweisung();

    public PostenScoringZuweisung(IOffenerPosten posten)
        : base(posten, Schwellenwert)
    {
    }

    public override bool TryApplyZahlung(IOffenerUmsatz umsatz, ILogger logger, IZahlungFactory zahlungFactory,
        out decimal betrag)
    {
        // The stamping callback is handed to the open item, which performs the application itself.
        // betrag is filled by that call.
        return Posten.TryApplyZahlung(umsatz, zahlung =>
        {
            zahlung.Zuweisungsinfo = Zuweisungsinfo;
            zahlung.Zuweisungswertung = Zuweisungswertung;
            zahlung.Hinweis = string.IsNullOrWhiteSpace(zahlung.Hinweis)
                ? ZahlungResources.PostenScoringZuweisung_TryApplyZahlung_automatische_Zuweisung
                : string.Join(", ", ZahlungResources.PostenScoringZuweisung_TryApplyZahlung_automatische_Zuweisung,
                    zahlung.Hinweis);
            zahlung.Zuweisungstyp = Zuweisungstyp.AutomatischeZuweisung;
        }, logger, zahlungFactory, out betrag);
    }
}
