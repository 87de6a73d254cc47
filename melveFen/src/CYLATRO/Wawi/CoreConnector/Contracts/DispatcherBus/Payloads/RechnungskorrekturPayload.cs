using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus.Payloads
{
    /// <summary>
    /// The dispatcher bus's notice that a credit note changed, with the keys of its records (in no file; written from its payload
    /// factory, which creates it with what happened and these keys).
    /// </summary>
    public class RechnungskorrekturPayload
    {
        public RechnungskorrekturPayload(DispatcherEvent @event, GutschriftKey gutschrift, RechnungKey rechnung, KundeKey kunde)
        {
            Event = @event;
            Gutschrift = gutschrift;
            Rechnung = rechnung;
            Kunde = kunde;
        }

        public DispatcherEvent Event { get; }

        /// <summary>The key of the credit note.</summary>
        public GutschriftKey Gutschrift { get; }

        /// <summary>The key of its invoice.</summary>
        public RechnungKey Rechnung { get; }

        /// <summary>The key of its customer.</summary>
        public KundeKey Kunde { get; }
    }
}
