/*
 * Builds the two logger setups used for VCS self-invoicing. The default one reports progress and
 * shows collected errors in a window. The silent one has no progress target and collects
 * exceptions so that they are thrown instead. Both also write to the debug log and the database.
 */
using melveFen.Classes.Amazon.VCSSelfInvoice.Logging.Entries;
using melveFen.Classes.Amazon.VCSSelfInvoice.Logging.Targets;
using CYLATRO.Framework.Core.Tools.Logging;

namespace melveFen.Classes.Amazon.VCSSelfInvoice.Logging;

internal class LoggerFactory
{
    public static LoggerVCSSelfInvoice CreateDefaultVCSSelfInvoice()
    {
        var logtargets = new ILogTarget<VCSSelfInvoiceLogEntry>[]
        {
            new VCSSelfInvoiceProgressLogTarget(),
            new VCSSelfInvoiceDebugLogTarget(),
            new VCSSelfInvoiceSqlLogTarget(),
            new VCSSelfInvoiceExceptionGuiLogTarget()
        };
        return new LoggerVCSSelfInvoice(logtargets);
    }

    public static LoggerVCSSelfInvoice CreateSilentVCSSelfInvoice()
    {
        var logtargets = new ILogTarget<VCSSelfInvoiceLogEntry>[]
        {
            new VCSSelfInvoiceDebugLogTarget(),
            new VCSSelfInvoiceSqlLogTarget(),
            new VCSSelfInvoiceExceptionSilentLogTarget()
        };
        return new LoggerVCSSelfInvoice(logtargets);
    }

    /// <summary>
    /// The user ID set here is copied by Enqueue into every entry that has no logging info of its
    /// own.
    /// </summary>
    public static LoggerVCSSelfInvoice CreateSilentVCSSelfInvoice(int userId)
    {
        var loggerVCSSelfInvoice = CreateSilentVCSSelfInvoice();
        loggerVCSSelfInvoice.LoggingInfo = new LoggingInfo(userId);
        return loggerVCSSelfInvoice;
    }
}
