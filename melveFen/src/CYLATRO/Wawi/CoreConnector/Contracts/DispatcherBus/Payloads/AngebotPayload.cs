using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus.Payloads
{
    /// <summary>
    /// The dispatcher bus's notice that an offer changed, with the keys of its records (in no file; written from its payload
    /// factory, which creates it with what happened and these keys).
    /// </summary>
    public class AngebotPayload
    {
        public AngebotPayload(DispatcherEvent @event, AngebotKey angebot, KundeKey kunde)
        {
            Event = @event;
            Angebot = angebot;
            Kunde = kunde;
        }

        public DispatcherEvent Event { get; }

        /// <summary>The key of the offer.</summary>
        public AngebotKey Angebot { get; }

        /// <summary>The key of its customer.</summary>
        public KundeKey Kunde { get; }
    }
}
