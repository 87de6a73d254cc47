using System;

namespace CYLATRO.Framework.Core.Tools.Logging.Entries
{
    /// <summary>
    /// One log entry: severity, message, progress, error and the module that wrote it. Its logger fills in the
    /// module and maps the progress into its range before the targets see it.
    /// </summary>
    public class LogEntryBase
    {
        public LogEntryBase(LogeintragSchweregrad severity, string message, ILogEntryData data)
            : this(severity, message, null, null, data)
        {
        }

        public LogEntryBase(LogeintragSchweregrad severity, int? percentComplete, ILogEntryData data)
            : this(severity, null, null, percentComplete, data)
        {
        }

        public LogEntryBase(LogeintragSchweregrad severity, string message, Exception error, ILogEntryData data)
            : this(severity, message, error, null, data)
        {
        }

        public LogEntryBase(LogeintragSchweregrad severity, string message, int? percentComplete, ILogEntryData data)
            : this(severity, message, null, percentComplete, data)
        {
        }

        private LogEntryBase(LogeintragSchweregrad severity, string message, Exception error, int? percentComplete, ILogEntryData data)
        {
            Timestamp = DateTime.UtcNow;
            Severity = severity;
            Message = message;
            Error = error;
            PercentComplete = percentComplete;
            Data = data;
        }

        public LogeintragSchweregrad Severity { get; }

        public string Message { get; }

        /// <summary>
        /// UTC.
        /// </summary>
        public DateTime Timestamp { get; }

        public int? PercentComplete { get; set; }

        public Exception Error { get; }

        public ILogEntryData Data { get; }

        public Type Modul { get; set; }

        public override string ToString()
        {
            var modul = Modul is null ? string.Empty : $"[{Modul.Name}] ";
            var percent = PercentComplete.HasValue ? $" [{PercentComplete}%]" : string.Empty;
            var error = Error is null ? string.Empty : $" - {Error.Message}";
            return $"{modul}{Message?.Trim()}{percent}{error}";
        }

        /// <summary>
        /// The entry's own exception, else one that carries its text.
        /// </summary>
        public Exception ToException()
        {
            return Error ?? new Exception(ToString());
        }
    }
}
