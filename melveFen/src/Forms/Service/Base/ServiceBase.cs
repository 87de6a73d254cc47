using melveFen.Forms.Service.DialogMessage;
using melveFen.Forms.Service.Logging;

namespace melveFen.Forms.Service.Base;

/// <summary>
/// Base of the sales area's action services: each logs its steps under its <see cref="ServiceName"/> and reports
/// to the user through <see cref="DialogMessage"/>.
/// </summary>
public abstract class ServiceBase
{
    private readonly ILoggingFacade _logger;

    protected ServiceBase(ILoggingFacade logger, IDialogMessageFacade dialogMessage)
    {
        _logger = logger;
        DialogMessage = dialogMessage;
    }

    /// <summary>The name that the service's log entries begin with.</summary>
    protected string ServiceName { get; set; }

    /// <summary>The messages and questions to the user.</summary>
    protected IDialogMessageFacade DialogMessage { get; }

    /// <summary>Logs the step (a method's name) of the service.</summary>
    protected void LogDebug(string message)
    {
        _logger.Debug("{0}: {1}", ServiceName, message);
    }
}
