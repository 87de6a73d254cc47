using System;
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Vorgang
{
    /// <summary>
    /// One run of a fulfilment order's delivery through the fulfillment network (sending it, then printing its documents):
    /// the order it is for, when it started and what happened, in order.
    /// </summary>
    public class LoggingVorgang
    {
        private readonly List<string> _eintraege = new List<string>();

        public LoggingVorgang(FulfillmentAuftragKey fulfillmentAuftragKey)
        {
            FulfillmentAuftragKey = fulfillmentAuftragKey;
            Gestartet = DateTime.Now;
        }

        public FulfillmentAuftragKey FulfillmentAuftragKey { get; }

        public DateTime Gestartet { get; }

        /// <summary>What happened in the run, the oldest first.</summary>
        public IReadOnlyList<string> Eintraege
        {
            get
            {
                lock (_eintraege)
                {
                    return _eintraege.ToArray();
                }
            }
        }

        public void Log(string eintrag)
        {
            lock (_eintraege)
            {
                _eintraege.Add(eintrag);
            }
        }
    }
}
