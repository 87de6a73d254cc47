using log4net;
using log4net.Core;
using Microsoft.Extensions.Logging;
using ILogger = Microsoft.Extensions.Logging.ILogger;

namespace melveFen.Classes.Logging;

/// <summary>
/// Logging provider that bridges Microsoft.Extensions.Logging based contexts to log4net appenders.
/// </summary>
public sealed class Log4NetLoggerProvider : ILoggerProvider
{
    /// <summary>
    /// Creates a logger instance for the requested category that forwards events to the corresponding log4net logger.
    /// </summary>
    /// <param name="categoryName">Logging category requested by the consumer.</param>
    /// <returns>A logger implementation bound to the configured log4net appender.</returns>
    public ILogger CreateLogger(string categoryName) => new Log4NetLogger(((ILoggerWrapper)LogManager.GetLogger(typeof(Log4NetLoggerProvider).Assembly, categoryName)).Logger);
    
    /// <summary>
    /// Nothing to release; the loggers hold no resources of their own.
    /// </summary>
    public void Dispose()
    {
    }

    /// <summary>
    /// Adapter that translates Microsoft.Extensions log events into log4net calls.
    /// </summary>
    private sealed class Log4NetLogger : ILogger
    {
        /// <summary>
        /// Passed to log4net as the caller boundary so location info skips this adapter's frames.
        /// </summary>
        private static readonly Type DeclaringType = typeof(Log4NetLogger);
        private readonly log4net.Core.ILogger _logger;

        /// <summary>
        /// Initializes a new instance of the <see cref="Log4NetLogger"/> class.
        /// </summary>
        /// <param name="logger">Underlying log4net logger instance.</param>
        internal Log4NetLogger(log4net.Core.ILogger logger)
            => this._logger = logger;

        /// <summary>
        /// Determines whether the configured log4net logger supports the requested log level.
        /// </summary>
        /// <param name="logLevel">Log level requested by the consumer.</param>
        /// <returns><c>true</c> if the message should be forwarded; otherwise <c>false</c>.</returns>
        public bool IsEnabled(LogLevel logLevel)
        {
            // None has no log4net level, so it is rejected before translation rather than mapped
            // to Off.
            if (logLevel is LogLevel.None)
                return false;

            return this._logger.IsEnabledFor(Translate(logLevel));
        }

        /// <summary>
        /// Scope handling is not supported; a no-op disposable scope is returned.
        /// </summary>
        public IDisposable BeginScope<TState>(TState state) => NullScope.Instance;

        /// <summary>
        /// Forwards the log event to log4net using the supplied formatter for the message payload.
        /// </summary>
        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, String> formatter)
        {
            // Checked before the level test, so a null formatter throws even when the level is
            // disabled.
            ArgumentNullException.ThrowIfNull(formatter);

            if (!this.IsEnabled(logLevel))
                return;

            // The formatter runs only after the level check, so disabled events never build their
            // message.
            this._logger.Log(DeclaringType, Translate(logLevel), formatter(state, exception), exception);
        }

        /// <summary>
        /// Maps Microsoft.Extensions log levels to their log4net counterparts.
        /// </summary>
        /// <param name="logLevel">The Microsoft.Extensions log level.</param>
        /// <returns>Matching log4net log level instance.</returns>
        private static Level Translate(LogLevel logLevel)
            => logLevel switch
            {
                LogLevel.Trace => Level.Trace,
                LogLevel.Debug => Level.Debug,
                LogLevel.Information => Level.Info,
                LogLevel.Warning => Level.Warn,
                LogLevel.Error => Level.Error,
                LogLevel.Critical => Level.Fatal,
                _ => Level.Off
            };
    }

    /// <summary>
    /// No-operation scope implementation used because log4net does not expose native scoping capabilities.
    /// </summary>
    private sealed class NullScope : IDisposable
    {
        /// <summary>
        /// Singleton instance shared across consumers to avoid allocations.
        /// </summary>
        internal static readonly NullScope Instance = new();

        /// <summary>
        /// Private so that the shared Instance is the only scope ever handed out.
        /// </summary>
        private NullScope()
        {
        }

        /// <summary>Releases no unmanaged resources.</summary>
        public void Dispose()
        {
        }
    }
}
