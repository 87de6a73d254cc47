using CYLATRO.Shared.Logging;

namespace CYLATRO.Infrastructure.Services
{
    /// <summary>
    /// Writes a message to the program's log.
    /// </summary>
    public interface ILoggingService
    {
        void Log(LogLevel logLevel, string message);
    }
}
