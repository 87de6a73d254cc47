using System;
using System.Diagnostics;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Framework.Core.Tools.Logging.Entries;
using CYLATRO.Shared;
using prireTec;

namespace CYLATRO.Wawi.Sync.Core.Logging;

/// <summary>
/// The log of a shop sync (dbeS): one session of the sync log (Sync.tLogsitzung, kind <see cref="LogsitzungTyp.DBES"/>),
/// started with the first entry, its entries in Sync.tLogeintrag for the shop of <see cref="LoggingInfo"/>, and ended on
/// dispose with the worst severity written (successful, with warnings, failed). A proxy writes into the session of the
/// logger it was built on, with its own shop and its share of the progress. A failed write to the log is traced and
/// never stops the sync.
/// </summary>
public class DbeSLogger : ILogger
{
    private readonly DbeSLogger _parent;
    private readonly SyncLogsitzung _sitzung = new SyncLogsitzung(LogsitzungTyp.DBES);
    private readonly Fortschritt _progress = new Fortschritt();

    public DbeSLogger()
    {
    }

    private DbeSLogger(DbeSLogger parent, ProgressRange progressRange)
    {
        _parent = parent;
        ProgressRange = progressRange;
        LoggingInfo = new DbeSLoggingInfo { ShopId = parent.LoggingInfo.ShopId, Shopname = parent.LoggingInfo.Shopname };
    }

    /// <summary>The shop the entries are written for.</summary>
    public DbeSLoggingInfo LoggingInfo { get; set; } = new DbeSLoggingInfo();

    /// <summary>The progress of the whole sync, its last message and percentage (a proxy's progress is its root's).</summary>
    public IProgress Progress => _parent?.Progress ?? _progress;

    public ILogEntryData Data { get; } = new LogEntryData();

    public ProgressRange ProgressRange { get; set; } = ProgressRange.Full;

    public Type Modul { get; set; }

    /// <summary>A logger for a part of the sync (a shop of several): the same session, the part's range of the progress.</summary>
    public DbeSLogger CreateProxy(ProgressRange progressRange)
    {
        return new DbeSLogger(this, progressRange);
    }

    public void Debug(string message) => Enqueue(LogeintragSchweregrad.Debug, message, Data);

    public void Information(string message) => Enqueue(LogeintragSchweregrad.Info, message, Data);

    public void Warning(string message) => Enqueue(LogeintragSchweregrad.Warning, message, Data);

    public void Error(Exception exception) => Enqueue(LogeintragSchweregrad.Error, null, exception, Data);

    public void Error(string message, Exception exception) => Enqueue(LogeintragSchweregrad.Error, message, exception, Data);

    /// <summary>A warning with an extended message (the log viewer shows it under the entry).</summary>
    public void WarningExtendedMessage(string message, string extendedMessage) => Schreiben(LogeintragSchweregrad.Warning, message, extendedMessage, LoggingInfo.ShopId);

    public void ProgressLog(string message, int? percentComplete = null) => Enqueue(message, percentComplete, Data);

    public void Enqueue(LogeintragSchweregrad severity, string message, ILogEntryData data = null)
    {
        Schreiben(severity, message, null, LoggingInfo.ShopId);
    }

    public void Enqueue(LogeintragSchweregrad severity, string message, Exception error, ILogEntryData data = null)
    {
        Schreiben(severity, message ?? error?.Message, error?.ToString(), LoggingInfo.ShopId);
    }

    /// <summary>A progress entry: written as information, its percentage mapped into this logger's range and reported.</summary>
    public void Enqueue(string message, int? percentComplete, ILogEntryData data = null)
    {
        if (!string.IsNullOrEmpty(message))
        {
            Schreiben(LogeintragSchweregrad.Info, message, null, LoggingInfo.ShopId);
        }

        Melden(message, percentComplete.HasValue ? ProgressRange.Map(percentComplete.Value) : (int?)null);
    }

    private void Melden(string message, int? percent)
    {
        if (_parent != null)
        {
            _parent.Melden(message, percent.HasValue ? _parent.ProgressRange.Map(percent.Value) : (int?)null);
            return;
        }

        if (!string.IsNullOrEmpty(message))
        {
            _progress.StatusMessage = message;
        }

        if (percent.HasValue)
        {
            _progress.PercentComplete = percent.Value;
        }
    }

    internal void Schreiben(LogeintragSchweregrad severity, string message, string extendedMessage, int shopId)
    {
        if (_parent != null)
        {
            _parent.Schreiben(severity, message, extendedMessage, shopId);
            return;
        }

        _sitzung.Schreiben(severity, message, extendedMessage, shopId);
    }

    /// <summary>Ends the session (a proxy's session ends with its root).</summary>
    public void Dispose()
    {
        if (_parent == null)
        {
            _sitzung.Beenden();
        }
    }

    /// <summary>The last message and percentage of the sync, read by its dialog.</summary>
    private sealed class Fortschritt : IProgress
    {
        public int PercentComplete { get; set; }

        public string StatusMessage { get; set; } = string.Empty;
    }
}
