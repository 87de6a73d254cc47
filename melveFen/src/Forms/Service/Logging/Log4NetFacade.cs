using log4net;

namespace melveFen.Forms.Service.Logging;

/// <summary>
/// Writes the action services' log entries to a log4net logger.
/// </summary>
public class Log4NetFacade : ILoggingFacade
{
    private readonly ILog _log;

    public Log4NetFacade(ILog log)
    {
        _log = log;
    }

    public void Debug(string message, params object[] args)
    {
        if (args == null || args.Length == 0)
        {
            _log.Debug(message);
        }
        else
        {
            _log.DebugFormat(message, args);
        }
    }
}
