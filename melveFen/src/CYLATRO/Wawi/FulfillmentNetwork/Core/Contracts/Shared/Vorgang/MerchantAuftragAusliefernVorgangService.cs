using System.Collections.Concurrent;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Vorgang
{
    /// <summary>
    /// The runs of the merchant's fulfilment orders' delivery through the fulfillment network: sending an order starts its run,
    /// printing its documents after the shipping is completed goes on with that run.
    /// </summary>
    public class MerchantAuftragAusliefernVorgangService
    {
        private readonly ConcurrentDictionary<int, LoggingVorgang> _vorgaenge = new ConcurrentDictionary<int, LoggingVorgang>();

        /// <summary>Starts a new run for the order (one started before for it is replaced).</summary>
        public LoggingVorgang StartSync(FulfillmentAuftragKey key)
        {
            var vorgang = new LoggingVorgang(key);
            _vorgaenge[key.kFulfillmentAuftrag] = vorgang;
            return vorgang;
        }

        /// <summary>The order's run started last; a new one where none was started in this session.</summary>
        public LoggingVorgang Get(FulfillmentAuftragKey key)
        {
            return _vorgaenge.GetOrAdd(key.kFulfillmentAuftrag, _ => new LoggingVorgang(key));
        }
    }
}
