using System;
using CYLATRO.Framework.Core.Tools.Logging.Entries;

namespace CYLATRO.Framework.Core.Tools.Logging
{
    /// <summary>
    /// A logger of a run (an import, a transfer): entries by severity, progress entries, and the context (module, range
    /// of progress, data) they carry.
    /// </summary>
    public interface ILogger : IDisposable
    {
        /// <summary>The context shared by the logger's entries.</summary>
        ILogEntryData Data { get; }

        /// <summary>The part of the whole run that this logger's progress reports into.</summary>
        ProgressRange ProgressRange { get; set; }

        /// <summary>The module (its type) that writes through this logger.</summary>
        Type Modul { get; set; }

        void Enqueue(LogeintragSchweregrad severity, string message, ILogEntryData data = null);

        void Enqueue(LogeintragSchweregrad severity, string message, Exception error, ILogEntryData data = null);

        /// <summary>A progress entry; a null percentage means that the progress is not known.</summary>
        void Enqueue(string message, int? percentComplete, ILogEntryData data = null);
    }
}
