namespace melveFen.Forms.Service.Logging;

/// <summary>
/// Provides methods for logging messages for debugging, warnings, and errors.
/// </summary>
public interface ILoggingFacade
{
    /// <summary>
    /// Logs a debug message.
    /// </summary>
    /// <param name="message">The message to log.</param>
    /// <param name="args">An array of objects to format the message.</param>
    void Debug(string message, params object[] args);
}
