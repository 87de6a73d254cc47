using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Framework.Core.Tools.Logging.Entries;

namespace CYLATRO.Framework.Core.Tools.Logging
{
    /// <summary>
    /// A logger that hands its entries to its targets. A logger is itself a target, so a proxy logger built on
    /// another passes its entries on to it: each logger fills in its module and maps the progress into its range,
    /// so nested proxies narrow the range step by step.
    /// </summary>
    public abstract class LoggerBase<TLogEntry> : ILogger, ILogTarget<TLogEntry>
        where TLogEntry : LogEntryBase
    {
        private readonly List<ILogTarget<TLogEntry>> _targets;

        protected LoggerBase(IEnumerable<ILogTarget<TLogEntry>> targets)
        {
            _targets = targets.ToList();
        }

        protected LoggerBase(ILogTarget<TLogEntry> target)
            : this(new[] { target })
        {
        }

        public ILogEntryData Data { get; } = new LogEntryData();

        public ProgressRange ProgressRange { get; set; } = ProgressRange.Full;

        public Type Modul { get; set; }

        public IEnumerable<ILogTarget<TLogEntry>> Targets => _targets;

        /// <summary>
        /// The targets of this logger and of the loggers it passes its entries on to.
        /// </summary>
        public IEnumerable<object> AllTargets => _targets.SelectMany(target => target is LoggerBase<TLogEntry> logger ? new object[] { logger }.Concat(logger.AllTargets) : new object[] { target });

        public abstract void Enqueue(LogeintragSchweregrad severity, string message, ILogEntryData data = null);

        public abstract void Enqueue(LogeintragSchweregrad severity, string message, Exception error, ILogEntryData data = null);

        public abstract void Enqueue(string message, int? percentComplete, ILogEntryData data = null);

        /// <summary>
        /// A module set on the entry is kept; progress is mapped into this logger's range.
        /// </summary>
        protected virtual void Enqueue(TLogEntry entry)
        {
            if (entry.Modul == null)
            {
                entry.Modul = Modul;
            }

            if (entry.PercentComplete.HasValue && ProgressRange != null)
            {
                entry.PercentComplete = ProgressRange.Map(entry.PercentComplete.Value);
            }

            foreach (var target in _targets)
            {
                target.AddEntry(entry);
            }
        }

        void ILogTarget<TLogEntry>.AddEntry(TLogEntry entry)
        {
            Enqueue(entry);
        }

        /// <summary>
        /// Closes the targets (the database session, the collected errors); a proxy's target is the logger it was
        /// built on, which its owner disposes.
        /// </summary>
        public virtual void Dispose()
        {
            foreach (var target in _targets.Where(target => !(target is LoggerBase<TLogEntry>)))
            {
                target.Dispose();
            }
        }
    }
}
