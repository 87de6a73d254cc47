/*
 * Concrete VCS self-invoice logger. Its Enqueue overloads wrap the arguments into
 * VCSSelfInvoiceLogEntry objects. Progress messages are always enqueued with Info severity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.Amazon.VCSSelfInvoice.Logging.Entries;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Framework.Core.Tools.Logging.Entries;
using CYLATRO.Shared;

namespace melveFen.Classes.Amazon.VCSSelfInvoice.Logging;

public class LoggerVCSSelfInvoice : VCSSelfInvoiceLogger<LoggerVCSSelfInvoice, VCSSelfInvoiceLogEntry>
{
    public LoggerVCSSelfInvoice(IEnumerable<ILogTarget<VCSSelfInvoiceLogEntry>> targets) : base(targets)
    {
    }

    public LoggerVCSSelfInvoice(ILogTarget<VCSSelfInvoiceLogEntry> target) : base(target)
    {
    }

    /// <summary>
    /// Holt das Ziel, welches als Fortschrittsanzeige fungiert.
    /// </summary>
    public IProgress Progress => AllTargets.OfType<IProgress>().FirstOrDefault();

    /// <inheritdoc/>
    public override void Enqueue(LogeintragSchweregrad severity, string message, ILogEntryData data)
    {
        // Hands the wrapped entry to the base Enqueue, which fills in missing logging info before
        // passing it on.
        Enqueue(new VCSSelfInvoiceLogEntry(severity, message, data));
    }

    /// <inheritdoc/>
    public override void Enqueue(LogeintragSchweregrad severity, string message, Exception error, ILogEntryData data)
    {
        Enqueue(new VCSSelfInvoiceLogEntry(severity, message, error, data));
    }

    /// <inheritdoc/>
    public override void Enqueue(string message, int? percentComplete, ILogEntryData data)
    {
        Enqueue(new VCSSelfInvoiceLogEntry(LogeintragSchweregrad.Info, message, percentComplete, data));
    }

    /// <inheritdoc/>
    public override LoggerVCSSelfInvoice CreateProxy()
    {
        // The proxy takes this logger as its only target, so everything it logs is forwarded here.
        // It gets its own LoggingInfo that copies only the user ID, or 0 if there is none, so
        // changes to the proxy's info leave this logger unchanged.
        var loggerVCSSelfInvoice = new LoggerVCSSelfInvoice(this);
        loggerVCSSelfInvoice.LoggingInfo = new LoggingInfo() { UserID = LoggingInfo?.UserID ?? 0 };
        return loggerVCSSelfInvoice;
    }
}
