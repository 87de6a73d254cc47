/*
 * Logger for outgoing payments that turns each Enqueue call into a ZahlungsausgangLogEntry, stamps
 * it with the logger's Request and then, through the base class, with its Konto before passing it
 * on. Proxies register the parent as their only target and take over its Request.
 */
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging.Entries;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Framework.Core.Tools.Logging.Entries;
using CYLATRO.Shared;
using System.Linq;

namespace melveFen.Forms.Zahlungsabgleich.Logging;

internal class ZahlungsabgleichAusgangLogger : ZahlungsabgleichLogger<ZahlungsabgleichAusgangLogger, ZahlungsausgangLogEntry>, IZahlungsabgleichAusgangLogger
{
    #region Constructors and Destructors

    public ZahlungsabgleichAusgangLogger(IEnumerable<ILogTarget<ZahlungsausgangLogEntry>> targets)
        : base(targets)
    {
    }

    public ZahlungsabgleichAusgangLogger(ILogTarget<ZahlungsausgangLogEntry> target)
        : base(target)
    {
        // When the target is a parent logger its Request is copied, so proxies tag entries with
        // the same request; any other target leaves Request null.
        this.Request = (target as ZahlungsabgleichAusgangLogger)?.Request;
    }

    #endregion

    #region Public Properties

    public IZahlungsabgleichZahlungsausgangRequest? Request { get; set; }

    public IProgress? Progress => Targets.OfType<IProgress>().FirstOrDefault();

    #endregion

    #region Public Methods and Operators

    public override ZahlungsabgleichAusgangLogger CreateProxy()
    {
        return new ZahlungsabgleichAusgangLogger(this);
    }

    protected override void Enqueue(ZahlungsausgangLogEntry entry)
    {
        // An entry that already has a Request keeps it; only missing ones get this logger's value.
        if (entry.Request == null)
        {
            entry.Request = this.Request;
        }

        base.Enqueue(entry);
    }

    public override void Enqueue(LogeintragSchweregrad severity, string message, ILogEntryData? data)
    {
        this.Enqueue(new ZahlungsausgangLogEntry(severity, message, data));
    }

    public override void Enqueue(LogeintragSchweregrad severity, string message, Exception error, ILogEntryData? data)
    {
        this.Enqueue(new ZahlungsausgangLogEntry(severity, message, error, data));
    }

    public override void Enqueue(string message, int? percentComplete, ILogEntryData? data)
    {
        this.Enqueue(new ZahlungsausgangLogEntry(LogeintragSchweregrad.Info, message, percentComplete, data));
    }

    /// <summary>
    /// Lets callers that hold only the interface get the same proxy as the typed CreateProxy.
    /// </summary>
    IZahlungsabgleichAusgangLogger IZahlungsabgleichAusgangLogger.CreateProxy()
    {
        return this.CreateProxy();
    }

    #endregion
}
