/*
 * Base for VCS self-invoice loggers. It attaches the logger's user information to each entry
 * before it is queued, and it creates proxy loggers for submodules.
 */
using System;
using System.Collections.Generic;
using melveFen.Classes.Amazon.VCSSelfInvoice.Logging.Entries;
using CYLATRO.Framework.Core.Tools.Logging;

namespace melveFen.Classes.Amazon.VCSSelfInvoice.Logging;

public abstract class VCSSelfInvoiceLogger<TLogger, TLogEntry> : LoggerBase<TLogEntry>, IVCSSelfInvoiceLogger
    where TLogEntry : VCSSelfInvoiceLogEntry
    where TLogger : IVCSSelfInvoiceLogger
{
    /// <summary>
    /// Erzeugt einen Proxy für den Logger,
    /// der im Root-Logger angereicherte Informationen bereitstellen kann.
    /// </summary>
    public abstract TLogger CreateProxy();

    protected VCSSelfInvoiceLogger(IEnumerable<ILogTarget<TLogEntry>> targets)
        : base(targets)
    {
    }

    protected VCSSelfInvoiceLogger(ILogTarget<TLogEntry> target)
        : base(target)
    {
    }

    protected override void Enqueue(TLogEntry entry)
    {
        // An entry without logging info takes the logger's object. An entry with its own keeps a
        // positive user ID, otherwise the logger's ID is written into it. For example, an entry
        // with ID 0 under a logger with ID 42 ends up with 42.
        if (entry.LoggingInfo == null)
        {
            entry.LoggingInfo = LoggingInfo;
        }
        else if (LoggingInfo != null)
        {
            entry.LoggingInfo.UserID = entry.LoggingInfo.UserID > 0 ? entry.LoggingInfo.UserID : LoggingInfo.UserID;
        }
        base.Enqueue(entry);
    }

    /// <inheritdoc/>
    public ILoggingInfo LoggingInfo { get; set; }

    /// <inheritdoc/>
    IVCSSelfInvoiceLogger IVCSSelfInvoiceLogger.CreateProxy()
    {
        return CreateProxy();
    }

    /// <inheritdoc/>
    public IVCSSelfInvoiceLogger CreateProxy(Type modul)
    {
        // The proxy comes from the derived class's CreateProxy, and only its Modul is set here.
        var logger = CreateProxy();
        logger.Modul = modul;
        return logger;
    }
}
