using System;

namespace CYLATRO.Framework.Core.Tools.Logging
{
    /// <summary>
    /// Writes entries of a fixed severity, with the logger's own data.
    /// </summary>
    public static class LoggerExtensions
    {
        public static void Debug(this ILogger logger, string message)
        {
            logger.Enqueue(LogeintragSchweregrad.Debug, message, logger.Data);
        }

        public static void Information(this ILogger logger, string message)
        {
            logger.Enqueue(LogeintragSchweregrad.Info, message, logger.Data);
        }

        public static void Warning(this ILogger logger, string message)
        {
            logger.Enqueue(LogeintragSchweregrad.Warning, message, logger.Data);
        }

        /// <summary>An error entry; the error may be null.</summary>
        public static void Error(this ILogger logger, string message, Exception error = null)
        {
            logger.Enqueue(LogeintragSchweregrad.Error, message, error, logger.Data);
        }

        /// <summary>An error entry of the error alone, without a message of its own.</summary>
        public static void Error(this ILogger logger, Exception exception)
        {
            logger.Enqueue(LogeintragSchweregrad.Error, null, exception, logger.Data);
        }

        public static void ProgressLog(this ILogger logger, string message, int? progresspercentage = null)
        {
            logger.Enqueue(message, progresspercentage, logger.Data);
        }

        /// <summary>
        /// The user cancelled the work: a warning, not an error that a dialog shows or a run collects.
        /// </summary>
        public static void UserCancellation(this ILogger logger, string message = null, Exception exception = null)
        {
            logger.Enqueue(LogeintragSchweregrad.Warning, message ?? exception?.Message, logger.Data);
        }
    }
}
