using System;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models;

namespace melveFen.Classes.Amazon.VCSSelfInvoice.Logging;

/// <summary>
/// Extensionmethoden für den VCS-Selbstrechnungs-Logger.
/// </summary>
internal static class VCSSelfInvoiceLoggerExtensions
{
    /// <summary>
    /// Erzeugt einen Proxy.
    /// </summary>
    /// <param name="logger">Der Logger.</param>
    /// <param name="modul">Das neue Modul.</param>
    /// <param name="range">Fortschrittsbereich.</param>
    /// <returns>Den neuen Proxy-Logger.</returns>
    public static IVCSSelfInvoiceLogger CreateProxy(this IVCSSelfInvoiceLogger logger, Type modul, ProgressRange range)
    {
        // The range is set on the proxy, so progress of a sub-step is scaled without touching the
        // parent.
        var loggerProxy = logger.CreateProxy(modul);
        loggerProxy.ProgressRange = range;
        return loggerProxy;
    }

    /// <summary>
    /// Konvertiert die Argumente in der Logmessage des VCS-SelfInvoice-Proceduals.
    /// </summary>
    /// <param name="logger">Der Logger.</param>
    /// <param name="args">Die Argumente.</param>
    public static void Convert(this IVCSSelfInvoiceLogger logger, AmazonLogChangedEventArgs args)
    {
        // Maps marketplace log levels onto the logger; an unknown level throws instead of being
        // dropped silently.
        switch (args.AmazonLoglevel)
        {
            case AmazonLoglevel.Debug:
                logger.Debug(args.Message);
                break;
            case AmazonLoglevel.Information:
                logger.Information(args.Message);
                break;
            case AmazonLoglevel.Warning:
                logger.Warning(args.Message);
                break;
            case AmazonLoglevel.Error:
                // Only errors pass the exception along; other levels log the message alone.
                logger.Error(args.Message, args.Exception);
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }
}
