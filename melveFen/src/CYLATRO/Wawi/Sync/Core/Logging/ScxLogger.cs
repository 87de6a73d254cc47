using System;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Framework.Core.Tools.Logging.Entries;
using CYLATRO.Shared;
using CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Services;

namespace CYLATRO.Wawi.Sync.Core.Logging;

/// <summary>
/// The log of one seller shop's SCX sync as the SCX sync services write into it (in no file, written from its callers):
/// the shop's logger of the run (<see cref="IScxLogger"/>, whose entries go into the run's SCX log session), with the call
/// of the sync (<see cref="CallType"/>) and the module that writes. A proxy writes into the same log.
/// </summary>
public class ScxLogger : IScxLogger
{
    private readonly IScxLogger _log;

    public ScxLogger(IScxLogger log)
        : this(log, SyncCallType.Scx)
    {
    }

    private ScxLogger(IScxLogger log, SyncCallType callType)
    {
        _log = log;
        CallType = callType;
    }

    /// <summary>The call of the sync that the entries belong to.</summary>
    public SyncCallType CallType { get; }

    public ILogEntryData Data => _log.Data;

    public ProgressRange ProgressRange
    {
        get => _log.ProgressRange;
        set => _log.ProgressRange = value;
    }

    public Type Modul
    {
        get => _log.Modul;
        set => _log.Modul = value;
    }

    public IProgress Progress => _log.Progress;

    public ScxExtendedLoggingInfo ExtendedLoggingInfo => _log.ExtendedLoggingInfo;

    /// <summary>A logger into this one for the call <paramref name="callType"/> and the module <paramref name="modul"/>.</summary>
    public ScxLogger CreateProxy(SyncCallType callType, Type modul)
    {
        return new ScxLogger(_log.CreateProxy(modul), callType);
    }

    /// <summary>A logger into this one for the module <paramref name="modul"/>, of the same call.</summary>
    public ScxLogger CreateProxy(Type modul)
    {
        return CreateProxy(CallType, modul);
    }

    IScxLogger IScxLogger.CreateProxy(Type modul) => CreateProxy(modul);

    public IScxLogger CreateProxy(ProgressRange range) => new ScxLogger(_log.CreateProxy(range), CallType);

    public void Debug(string message) => Enqueue(LogeintragSchweregrad.Debug, message);

    public void Information(string message) => Enqueue(LogeintragSchweregrad.Info, message);

    public void Warning(string message) => Enqueue(LogeintragSchweregrad.Warning, message);

    public void Error(string message, Exception error = null) => Enqueue(LogeintragSchweregrad.Error, message, error);

    public void Enqueue(LogeintragSchweregrad severity, string message, ILogEntryData data = null) => _log.Enqueue(severity, message, data);

    public void Enqueue(LogeintragSchweregrad severity, string message, Exception error, ILogEntryData data = null) => _log.Enqueue(severity, message, error, data);

    public void Enqueue(string message, int? percentComplete, ILogEntryData data = null) => _log.Enqueue(message, percentComplete, data);

    public void Dispose() => _log.Dispose();
}
