using System;
using System.Diagnostics;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Framework.Core.Tools.Logging.Entries;

namespace CYLATRO.Wawi.Sync.Core.Logging;

/// <summary>
/// The log of a POS sync, as <see cref="DbeSLogger"/> is the shop sync's: one session of the sync log of kind
/// <see cref="LogsitzungTyp.POS"/> (Sync.tLogsitzung), its entries in Sync.tLogeintrag for the POS shop, ended on dispose
/// with the worst severity written. A proxy (each POS service takes one, with its own module) writes into the session of
/// the logger it was built on. The stopwatch entries give the time since the last start.
/// </summary>
public class PosLogger : ILogger
{
    private readonly PosLogger _parent;
    private readonly SyncLogsitzung _sitzung;
    private readonly Stopwatch _stopwatch = new Stopwatch();

    public PosLogger(int shopId)
    {
        ShopId = shopId;
        _sitzung = new SyncLogsitzung(LogsitzungTyp.POS);
    }

    private PosLogger(PosLogger parent)
    {
        _parent = parent;
        ShopId = parent.ShopId;
        Modul = parent.Modul;
        CallType = parent.CallType;
    }

    /// <summary>The POS shop the entries are written for.</summary>
    public int ShopId { get; set; }

    public Type Modul { get; set; }

    /// <summary>The call of the sync that the entries belong to (their source, Sync.tLogeintrag.nQuelle).</summary>
    public SyncCallType CallType { get; set; }

    public ILogEntryData Data { get; } = new LogEntryData();

    public ProgressRange ProgressRange { get; set; } = ProgressRange.Full;

    /// <summary>A logger for one POS service: the same session, its own module.</summary>
    public PosLogger CreateProxy()
    {
        return new PosLogger(this);
    }

    public void Debug(string message) => Schreiben(LogeintragSchweregrad.Debug, message, null, ShopId);

    /// <summary>A debug entry with the data it is about (the POS order) as its extended message, in JSON.</summary>
    public void Debug(string message, object data) => Schreiben(LogeintragSchweregrad.Debug, message, data == null ? null : Newtonsoft.Json.JsonConvert.SerializeObject(data), ShopId);

    public void Information(string message) => Schreiben(LogeintragSchweregrad.Info, message, null, ShopId);

    public void Warning(string message) => Schreiben(LogeintragSchweregrad.Warning, message, null, ShopId);

    /// <summary>A warning with an extended message (the log viewer shows it under the entry).</summary>
    public void WarningExtendedMessage(string message, string extendedMessage) => Schreiben(LogeintragSchweregrad.Warning, message, extendedMessage, ShopId);

    public void Error(string message) => Schreiben(LogeintragSchweregrad.Error, message, null, ShopId);

    public void Error(Exception exception) => Error(null, exception);

    public void Error(string message, Exception exception) => Schreiben(LogeintragSchweregrad.Error, message ?? exception?.Message, exception?.ToString(), ShopId);

    /// <summary>A debug entry that starts the time of a step anew.</summary>
    public void DebugStartStopwatch(string message)
    {
        _stopwatch.Restart();
        Debug(message);
    }

    /// <summary>A debug entry with the time since the step's start.</summary>
    public void DebugEndStopwatch(string message)
    {
        _stopwatch.Stop();
        Debug($"{message} ({_stopwatch.ElapsedMilliseconds} ms)");
    }

    public void Enqueue(LogeintragSchweregrad severity, string message, ILogEntryData data = null)
    {
        Schreiben(severity, message, null, ShopId);
    }

    public void Enqueue(LogeintragSchweregrad severity, string message, Exception error, ILogEntryData data = null)
    {
        Schreiben(severity, message ?? error?.Message, error?.ToString(), ShopId);
    }

    /// <summary>A progress entry: the POS sync shows no progress, so only its message is written (as information).</summary>
    public void Enqueue(string message, int? percentComplete, ILogEntryData data = null)
    {
        if (!string.IsNullOrEmpty(message))
        {
            Schreiben(LogeintragSchweregrad.Info, message, null, ShopId);
        }
    }

    private void Schreiben(LogeintragSchweregrad severity, string message, string extendedMessage, int shopId)
    {
        if (_parent != null)
        {
            _parent.Schreiben(severity, message, extendedMessage, shopId);
            return;
        }

        _sitzung.Schreiben(severity, message, extendedMessage, shopId, CallType);
    }

    /// <summary>Ends the session (a proxy's session ends with its root).</summary>
    public void Dispose()
    {
        if (_parent == null)
        {
            _sitzung.Beenden();
        }
    }
}
