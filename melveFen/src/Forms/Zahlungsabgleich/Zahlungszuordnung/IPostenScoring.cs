using System.Collections.Generic;
using CYLATRO.Framework.Core.Tools.Logging;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;

/// <summary>
/// The score that one open item reached against one transaction.
/// </summary>
internal interface IPostenScoring
{
    IOffenerPosten Posten { get; }

    double Quality { get; }

    IEnumerable<IScore> Scores { get; }

    bool IsRelevant { get; }

    bool IsBlacklisted { get; }

    int Zuweisungswertung { get; }

    string Zuweisungsinfo { get; }

    bool TryApplyZahlung(IOffenerUmsatz umsatz, ILogger logger, IZahlungFactory zahlungFactory, out decimal betrag);

    void AddScore(IScore score);
}
