using System;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Framework.Core.Tools.Logging.Entries;

namespace CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Domain.Services
{
    /// <summary>
    /// An entry of the SCX log, with the seller shop of the logger that wrote it.
    /// </summary>
    public sealed class ScxLogEntry : LogEntryBase
    {
        public ScxLogEntry(LogeintragSchweregrad severity, string message, Exception error, int? percentComplete, ILogEntryData data, int shopId)
            : base(severity, message, error, data)
        {
            PercentComplete = percentComplete;
            ShopId = shopId;
        }

        public int ShopId { get; }
    }
}
