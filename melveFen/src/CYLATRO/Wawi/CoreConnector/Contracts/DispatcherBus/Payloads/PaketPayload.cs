using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus.Payloads
{
    /// <summary>
    /// The dispatcher bus's notice that a package changed, with the keys of its records (in no file; written from its payload
    /// factory, which creates it with what happened and these keys).
    /// </summary>
    public class PaketPayload
    {
        public PaketPayload(DispatcherEvent @event, VersandKey versand, VerkaufAuftragKey auftrag, KundeKey kunde, LieferscheinKey lieferschein)
        {
            Event = @event;
            Versand = versand;
            Auftrag = auftrag;
            Kunde = kunde;
            Lieferschein = lieferschein;
        }

        public DispatcherEvent Event { get; }

        /// <summary>The key of the package.</summary>
        public VersandKey Versand { get; }

        /// <summary>The key of its order.</summary>
        public VerkaufAuftragKey Auftrag { get; }

        /// <summary>The key of its customer.</summary>
        public KundeKey Kunde { get; }

        /// <summary>The key of its delivery note.</summary>
        public LieferscheinKey Lieferschein { get; }
    }
}
