/*
 * Writes each entry's text to the application log at a level matched to its severity. Verbose is
 * written as Info. Errors attach the exception when there is one.
 */
using System;
using melveFen.Classes.Amazon.VCSSelfInvoice.Logging.Entries;
using CYLATRO.Framework.Core.Tools.Logging;

namespace melveFen.Classes.Amazon.VCSSelfInvoice.Logging.Targets;

internal class VCSSelfInvoiceDebugLogTarget : ILogTarget<VCSSelfInvoiceLogEntry>
{
    public void AddEntry(VCSSelfInvoiceLogEntry entry)
    {
        // Every severity is listed explicitly. A value outside these cases throws
        // ArgumentOutOfRangeException, so a new severity must be added here before it is logged
        // through this target.
        switch (entry.Severity)
        {
            case LogeintragSchweregrad.Debug:
                Log.Logger.Debug(entry.ToString());
                break;
            case LogeintragSchweregrad.Verbose:
                Log.Logger.Info(entry.ToString());
                break;
            case LogeintragSchweregrad.Info:
                Log.Logger.Info(entry.ToString());
                break;
            case LogeintragSchweregrad.Warning:
                Log.Logger.Warn(entry.ToString());
                break;
            case LogeintragSchweregrad.Error:
                // The overload with an exception is used only when the entry carries one.
                if (entry.Error != null)
                {
                    Log.Logger.Error(entry.ToString(), entry.Error);
                }
                else
                {
                    Log.Logger.Error(entry.ToString());
                }

                break;
            // Critical is written as error, with the exception like the error case.
            case LogeintragSchweregrad.Critical:
                if (entry.Error != null)
                {
                    Log.Logger.Error(entry.ToString(), entry.Error);
                }
                else
                {
                    Log.Logger.Error(entry.ToString());
                }

                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    /// <inheritdoc />
    public void Dispose()
    {
    }
}
