namespace CYLATRO.Shared.Logging
{
    /// <summary>
    /// Severity of a log entry, from the least to the most severe.
    /// </summary>
    public enum LogLevel
    {
        Debug,
        Info,
        Notice,
        Success,
        Warning,
        Error,
        Danger,
        Fatal
    }
}
