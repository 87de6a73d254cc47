/*
 * Writes every payment log entry to the global Log.Logger, mapping its severity to a logger level
 * and using the entry's ToString output as the message. It accepts the base type ZahlungLogEntry,
 * so LoggerFactory uses it in both logger kinds.
 */
using melveFen.Forms.Zahlungsabgleich.Logging.Entries;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Framework.Core.Tools.Logging.Entries;

namespace melveFen.Forms.Zahlungsabgleich.Logging.Targets;

internal sealed class ZahlungDebugLogTarget : ILogTarget<ZahlungLogEntry>
{
    /// <summary>
    /// Holds no resources, so disposal does nothing.
    /// </summary>
    public void Dispose()
    {
    }

    public void AddEntry(ZahlungLogEntry entry)
    {
        switch (entry.Severity)
        {
            case LogeintragSchweregrad.Debug:
                Log.Logger.Debug(entry.ToString());
                break;
            case LogeintragSchweregrad.Info:
                Log.Logger.Info(entry.ToString());
                break;
            // Note has no level of its own and is written as Info.
            case LogeintragSchweregrad.Note:
                Log.Logger.Info(entry.ToString());
                break;
            case LogeintragSchweregrad.Warning:
                Log.Logger.Warn(entry.ToString());
                break;
            case LogeintragSchweregrad.Error:
                // The exception is passed to the logger only when the entry has one.
                var exception = entry.Error;
                if (exception != null)
                {
                    Log.Logger.Error(entry.ToString(), exception);
                }
                else
                {
                    Log.Logger.Error(entry.ToString());
                }

                break;
            case LogeintragSchweregrad.Critical:
                // Critical is written at error level.
                Log.Logger.Error(entry.ToString());
                break;
            // A severity value outside the listed cases throws, so a new severity needs its own
            // case here.
            default:
                throw new ArgumentOutOfRangeException();
        }
    }
}
