using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus.Payloads
{
    /// <summary>
    /// The dispatcher bus's notice that a customer changed, with the keys of its records (in no file; written from its payload
    /// factory, which creates it with what happened and these keys).
    /// </summary>
    public class KundePayload
    {
        public KundePayload(DispatcherEvent @event, KundeKey kunde)
        {
            Event = @event;
            Kunde = kunde;
        }

        public DispatcherEvent Event { get; }

        /// <summary>The key of the customer.</summary>
        public KundeKey Kunde { get; }
    }
}
