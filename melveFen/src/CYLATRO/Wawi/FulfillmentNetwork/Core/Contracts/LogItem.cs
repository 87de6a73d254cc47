using System;
using prireTec.classes.solsaTec.FulfillmentNetwork.cylatroFulfillmentlogBase;

namespace CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts
{
    /// <summary>
    /// A fulfilment log entry held in memory (not stored): its level, text and time.
    /// </summary>
    public class LogItem
    {
        public FulfillmentLogLevel LogLevel { get; set; }

        public string LogMessage { get; set; }

        public DateTime Timestamp { get; set; }
    }
}
