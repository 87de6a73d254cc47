namespace CYLATRO.Domain.Wawi.Services
{
    using System;

    using CYLATRO.Domain.Contracts.Services;
    using CYLATRO.Shared.Logging;

    /// <summary>
    /// Class DomainServiceBase.
    /// </summary>
    public abstract class DomainServiceBase : IDomainService
    {
        /// <summary>
        /// Writes the log.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="logLevel">The log level.</param>
        protected void WriteLog(string message, LogLevel logLevel)
        {
            // Logging is optional; with no delegate assigned, messages are dropped without error.
            if (Log != null)
            {
                Log(message, logLevel);
            }
        }

        /// <summary>
        /// Gets or sets the log.
        /// </summary>
        /// <value>The log.</value>
        public virtual Action<string, LogLevel> Log { get; set; }
    }
}
