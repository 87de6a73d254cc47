/*
 * Implements the logger interface with no effect: every Enqueue overload and Dispose discard their
 * input, Data is never assigned and stays null, and the two settable properties only hold what
 * they are given.
 */
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Framework.Core.Tools.Logging.Entries;

namespace melveFen.Forms.Zahlungsabgleich.Modules;

internal class DummyLogger : ILogger
{
    public ProgressRange ProgressRange { get; set; }

    public Type Modul { get; set; }

    public ILogEntryData Data { get; }

    public void Dispose()
    {
    }

    public void Enqueue(LogeintragSchweregrad severity, string message, ILogEntryData data = null)
    {
    }

    public void Enqueue(LogeintragSchweregrad severity, string message, Exception error, ILogEntryData data = null)
    {
    }

    public void Enqueue(string message, int? percentComplete, ILogEntryData data = null)
    {
    }
}
