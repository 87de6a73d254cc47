/*
 * Implements ILogger with members that do nothing: Dispose and each Enqueue overload discard their
 * arguments, and the properties only hold what is assigned to them, so code that requires an
 * ILogger can run without producing any log output.
 */
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Framework.Core.Tools.Logging.Entries;
using System;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Models;

internal sealed class DummyLogger : ILogger
{
    public void Dispose()
    {
    }

    public ProgressRange ProgressRange { get; set; }
    public Type Modul { get; set; }
    public ILogEntryData Data { get; }

    public void Enqueue(LogeintragSchweregrad severity, string message, ILogEntryData? data = null)
    {
    }

    public void Enqueue(LogeintragSchweregrad severity, string message, Exception error, ILogEntryData? data = null)
    {
    }

    public void Enqueue(string message, int? percentComplete, ILogEntryData? data = null)
    {
    }
}
