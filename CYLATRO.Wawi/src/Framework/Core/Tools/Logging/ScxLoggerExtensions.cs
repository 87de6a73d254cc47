using CYLATRO.Data.Contracts.TransferObjects.Sync;
using CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Services;

namespace CYLATRO.Framework.Core.Tools.Logging
{
    /// <summary>Entries of an SCX sync run's log as the SCX event services write them.</summary>
    public static class ScxLoggerExtensions
    {
        /// <summary>An error entry with the error's text beside the message.</summary>
        public static void Error(this IScxLogger logger, string message, string details)
        {
            logger.Enqueue(LogeintragSchweregrad.Error, $"{message}: {details}", logger.Data);
        }

        /// <summary>An error entry with its content beside the message; the entry keeps no kind of content, so the kind is not kept.</summary>
        public static void Error(this IScxLogger logger, string message, string content, SyncErweiterterInhaltTyp inhaltTyp)
        {
            logger.Error(message, content);
        }
    }
}
