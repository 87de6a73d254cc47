using System;
using System.Collections.Generic;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Framework.Core.Tools.Logging.Entries;
using CYLATRO.Shared;
using CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Services;

namespace CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Domain.Services
{
    /// <summary>
    /// The log of an SCX sync run. The run's logger writes into its session of the SCX log (<see cref="ScxLogbuchTarget"/>)
    /// and keeps the progress; a proxy passes its entries on to the logger it was made from, with its own seller shop and
    /// its progress mapped into its range.
    /// </summary>
    public sealed class ScxLogger : LoggerBase<ScxLogEntry>, IScxLogger
    {
        private readonly ScxProgress _progress;

        internal ScxLogger(ScxLogbuchTarget logbuch)
            : this(new ScxProgress(), logbuch)
        {
        }

        private ScxLogger(ScxProgress progress, ILogTarget<ScxLogEntry> target)
            : base(new[] { target, progress })
        {
            _progress = progress;
        }

        private ScxLogger(ScxLogger parent)
            : base(parent)
        {
            _progress = parent._progress;
            ExtendedLoggingInfo.ShopId = parent.ExtendedLoggingInfo.ShopId;
        }

        public IProgress Progress => _progress;

        public ScxExtendedLoggingInfo ExtendedLoggingInfo { get; } = new ScxExtendedLoggingInfo();

        public IScxLogger CreateProxy(ProgressRange range)
        {
            return new ScxLogger(this) { ProgressRange = range, Modul = Modul };
        }

        public IScxLogger CreateProxy(Type modul)
        {
            return new ScxLogger(this) { Modul = modul };
        }

        public override void Enqueue(LogeintragSchweregrad severity, string message, ILogEntryData data = null)
        {
            Enqueue(new ScxLogEntry(severity, message, null, null, data, ExtendedLoggingInfo.ShopId));
        }

        public override void Enqueue(LogeintragSchweregrad severity, string message, Exception error, ILogEntryData data = null)
        {
            Enqueue(new ScxLogEntry(severity, message, error, null, data, ExtendedLoggingInfo.ShopId));
        }

        public override void Enqueue(string message, int? percentComplete, ILogEntryData data = null)
        {
            Enqueue(new ScxLogEntry(LogeintragSchweregrad.Info, message, null, percentComplete, data, ExtendedLoggingInfo.ShopId));
        }

        /// <summary>
        /// The run's progress as the sync dialog reads it: the last percentage and the last message of a progress entry.
        /// </summary>
        private sealed class ScxProgress : IProgress, ILogTarget<ScxLogEntry>
        {
            public int PercentComplete { get; private set; }

            public string StatusMessage { get; private set; } = string.Empty;

            public void AddEntry(ScxLogEntry entry)
            {
                if (!entry.PercentComplete.HasValue)
                {
                    return;
                }

                PercentComplete = entry.PercentComplete.Value;
                if (!string.IsNullOrEmpty(entry.Message))
                {
                    StatusMessage = entry.Message;
                }
            }

            public void Dispose()
            {
            }
        }
    }
}
