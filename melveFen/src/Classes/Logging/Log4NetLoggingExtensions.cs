using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace melveFen.Classes.Logging;

public static class Log4NetLoggingExtensions
{
    public const string UpdaterCategoryPrefix = "CYLATRO.Updater";

    /// <summary>
    /// Ensures the log4net-based provider is registered so scoped updater services emit Trace events,
    /// regardless of which module initialized host-level logging.
    /// </summary>
    public static IServiceCollection AddUpdaterClientLogging(this IServiceCollection services)
        => services.AddLogging(logging =>
        {
            logging.AddProvider(new Log4NetLoggerProvider());
            // Default rule for this provider: nothing passes unless a more specific category rule
            // allows it.
            logging.AddFilter<Log4NetLoggerProvider>(null, LogLevel.None);
            // Prefix match lets every updater category through down to Trace, while other
            // categories stay blocked by the rule above.
            logging.AddFilter<Log4NetLoggerProvider>(UpdaterCategoryPrefix, LogLevel.Trace);
        });
}
