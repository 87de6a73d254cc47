/*
 * Forwards each module message to one log4net logger, turning the module's log level into the
 * nearest log4net level.
 */
using CYLATRO.Infrastructure.Services;
using CYLATRO.Shared.Logging;
using log4net;

namespace melveFen.WawiKern.CoreConnector
{
    /// <summary>
    /// Writes the modules' messages to the program's log (log4net), at the level that matches theirs.
    /// </summary>
    public class LoggingService : ILoggingService
    {
        /// <summary>
        /// One static logger, named after this type, serves every instance the container creates.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(LoggingService));

        public void Log(LogLevel logLevel, string message)
        {
            switch (logLevel)
            {
                case LogLevel.Debug:
                    Logger.Debug(message);
                    break;
                case LogLevel.Warning:
                    Logger.Warn(message);
                    break;
                case LogLevel.Error:
                // Danger has no log4net counterpart, so it is logged as Error, the same as Error.
                case LogLevel.Danger:
                    Logger.Error(message);
                    break;
                case LogLevel.Fatal:
                    Logger.Fatal(message);
                    break;
                // Any level not listed above is logged at Info, so every message reaches the log.
                default:
                    Logger.Info(message);
                    break;
            }
        }
    }
}
