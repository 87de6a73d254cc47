using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus.Payloads
{
    /// <summary>
    /// The dispatcher bus's notice that an order changed, with the keys of its records (in no file; written from its payload
    /// factory, which creates it with what happened and these keys).
    /// </summary>
    public class AuftragPayload
    {
        public AuftragPayload(DispatcherEvent @event, VerkaufAuftragKey auftrag, KundeKey kunde)
        {
            Event = @event;
            Auftrag = auftrag;
            Kunde = kunde;
        }

        public DispatcherEvent Event { get; }

        /// <summary>The key of the order.</summary>
        public VerkaufAuftragKey Auftrag { get; }

        /// <summary>The key of its customer.</summary>
        public KundeKey Kunde { get; }
    }
}
