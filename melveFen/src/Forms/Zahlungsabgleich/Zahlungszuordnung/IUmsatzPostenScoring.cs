using CYLATRO.Framework.Core.Tools.Logging;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;

/// <summary>
/// Pairs one bank transaction with the score it reached against one open item.
/// </summary>
internal interface IUmsatzPostenScoring
{
    IOffenerUmsatz Umsatz { get; }

    IPostenScoring PostenScoring { get; }

    /// <summary>
    /// Zahlung im Wawi anlegen & Flags des Umsatzes setzen.
    /// </summary>
    /// <returns>
    /// true: Flags wurden gesetzt und/ oder eine Zahlung im Wawi erstellt.
    /// false: es wurde keine Aktion ausgefuehrt.
    /// </returns>
    bool TryApply(ILogger logger, IZahlungFactory zahlungFactory);
}
