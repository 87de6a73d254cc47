
/*
 * Logger contract for the VCS self-invoice feature: an ILogger that is also disposable, carries a
 * user ID through ILoggingInfo, and can create proxy loggers, optionally tied to a module type.
 */
namespace melveFen.Classes.Amazon.VCSSelfInvoice.Logging;

using CYLATRO.Framework.Core.Tools.Logging;
using System;

public interface ILoggingInfo
{
    int UserID { get; set; }
}

public interface IVCSSelfInvoiceLogger : ILogger, IDisposable
{
    ILoggingInfo LoggingInfo { get; set; }

    IVCSSelfInvoiceLogger CreateProxy();
    IVCSSelfInvoiceLogger CreateProxy(Type module);
}
