/*
 * Concrete logger for incoming payment reconciliation that turns each Enqueue call into a
 * ZahlungsabgleichLogEntry and passes it to the inherited protected Enqueue, which fills in the
 * account. Proxies are chained by registering an existing logger as the new logger's only target.
 */
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging.Entries;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Framework.Core.Tools.Logging.Entries;
using CYLATRO.Shared;
using System.Linq;

namespace melveFen.Forms.Zahlungsabgleich.Logging;

internal class LoggerZahlungsabgleich : ZahlungsabgleichLogger<LoggerZahlungsabgleich, ZahlungsabgleichLogEntry>
{
    #region Constructors and Destructors

    public LoggerZahlungsabgleich(IEnumerable<ILogTarget<ZahlungsabgleichLogEntry>> targets)
        : base(targets)
    {
    }

    public LoggerZahlungsabgleich(ILogTarget<ZahlungsabgleichLogEntry> target)
        : base(target)
    {
    }

    #endregion

    #region Public Properties

    /// <summary>
    /// First target that implements IProgress, or null when none does, as in a logger built only
    /// from debug and exception targets.
    /// </summary>
    public IProgress? Progress => AllTargets.OfType<IProgress>().FirstOrDefault();

    #endregion

    #region Public Methods and Operators

    public override void Enqueue(LogeintragSchweregrad severity, string message, ILogEntryData? data)
    {
        this.Enqueue(new ZahlungsabgleichLogEntry(severity, message, data));
    }

    public override void Enqueue(LogeintragSchweregrad severity, string message, Exception error, ILogEntryData? data)
    {
        this.Enqueue(new ZahlungsabgleichLogEntry(severity, message, error, data));
    }

    /// <summary>
    /// Progress messages are always logged at Info severity.
    /// </summary>
    public override void Enqueue(string message, int? percentComplete, ILogEntryData? data)
    {
        this.Enqueue(new ZahlungsabgleichLogEntry(LogeintragSchweregrad.Info, message, percentComplete, data));
    }

    /// <summary>
    /// The constructor copies nothing from the parent, so the proxy's Konto starts unset.
    /// </summary>
    public override LoggerZahlungsabgleich CreateProxy()
    {
        return new LoggerZahlungsabgleich(this);
    }

    #endregion
}
