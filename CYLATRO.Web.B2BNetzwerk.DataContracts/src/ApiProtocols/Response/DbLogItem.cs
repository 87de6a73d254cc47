/*
 * Log entry that extends LogItem with the message source, a session id, a task type, several
 * entity keys and the raw request and response text. AddMessage builds LogMessage up entry by
 * entry and can stamp each entry with the local time and the milliseconds since the previous call.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response
{
    using System;

    using CYLATRO.Data.Contracts.Keys;
    using CYLATRO.Shared.Logging;
    using CYLATRO.Web.B2BNetzwerk.DataContracts.Tasks;

    public class DbLogItem : LogItem
    {
        /// <summary>
        /// Time of the previous AddMessage call; DateTime.MinValue marks that no call has happened
        /// yet.
        /// </summary>
        private DateTime _lastTimeStamp;

        public DbLogItem()
        {
            this._lastTimeStamp = DateTime.MinValue;
        }

        public enum MessageFromEnum
        {
            Draderio,
            Wawi,
            B2BAPI,
            Fulfiller,
            QuadeDor
        }

        public MessageFromEnum MessageFrom { get; set; }

        public Guid SessionId { get; set; }

        public TaskType TaskType { get; set; }

        public FulfillmentLogKey FulfillmentLogKey { get; set; }

        public LieferantKey LieferantKey { get; set; }

        public WarenlagerKey WarenlagerKey { get; set; }

        public AuftragKey AuftragKey { get; set; }

        public LieferantenBestellungKey LieferantenBestellungKey { get; set; }

        public FulfillmentAuftragKey FulfillmentAuftragKey { get; set; }

        public ArtikelKey ArtikelKey { get; set; }

        public string TaskId { get; set; }

        public string Request { get; set; }

        public string Response { get; set; }

       public LieferscheinKey LieferscheinKey { get; set; }

        public ArtikelHistoryKey ArtikelHistoryKey { get; set; }

        public void AddMessage(string message, bool append = true, bool addTimeStamp = false)
        {
            // With append false, everything logged so far is discarded and the new message becomes
            // the whole text.
            if (!append)
            {
                this.LogMessage = string.Empty;
            }
            else
            {
                // Puts a newline between entries but not before the first, so the text never
                // starts with a blank line.
                if (!string.IsNullOrEmpty(this.LogMessage))
                {
                    this.LogMessage += Environment.NewLine;
                }
            }

            DateTime tmpCurrent = DateTime.Now;

            if (addTimeStamp)
            {
                if (this._lastTimeStamp == DateTime.MinValue)
                {
                    this.LogMessage += string.Format("{0}: {1}", tmpCurrent.ToLongTimeString(), message);
                }
                else
                {
                    // Appends the milliseconds elapsed since the previous call, e.g. a call 250 ms
                    // after the last one gives "10:00:00: b(250)".
                    this.LogMessage +=string.Format("{0}: {1}({2})", tmpCurrent.ToLongTimeString(), message, (tmpCurrent - this._lastTimeStamp).TotalMilliseconds);
                }
            }
            else
            {
                this.LogMessage += message;
            }

            // Updated on every call, stamped or not, so the next elapsed time counts from the most
            // recent call of any kind.
            this._lastTimeStamp = tmpCurrent;
        }

        /// <summary>
        /// Chains to the parameterless constructor, which runs LogItem's defaults and resets
        /// _lastTimeStamp; the given level then replaces the default Error level.
        /// </summary>
        public DbLogItem(LogLevel logLevel, DbLogItem.MessageFromEnum messageFrom, Guid sessionId)
            : this()
        {
            this.MessageFrom = messageFrom;
            this.SessionId = sessionId;
            this.LogLevel = logLevel;
        }
    }
}
