/*
 * Serializable log entry holding a message, a level and a timestamp.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response
{
    using System;
    using System.Runtime.Serialization;

    using CYLATRO.Shared.Logging;

    [DataContract]
    public class LogItem
    {
        /// <summary>
        /// Defaults to an empty message at Error level.
        /// </summary>
        public LogItem()
        {
            this.LogMessage = string.Empty;
            this.LogLevel = LogLevel.Error;
            this.Timestamp = DateTime.Now;
        }

        /// <summary>
        /// Defaults the level to Warning instead; both constructors stamp the local time of
        /// creation.
        /// </summary>
        public LogItem(string logMessage, LogLevel logLevel = LogLevel.Warning)
        {
            this.LogMessage = logMessage;
            this.LogLevel = logLevel;
            this.Timestamp = DateTime.Now;
        }

        [DataMember]
        public DateTime Timestamp { get; set; }

        [DataMember]
        public string LogMessage { get; set; }

        [DataMember]
        public LogLevel LogLevel { get; set; }

    }
}
