using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus.Payloads
{
    /// <summary>
    /// The dispatcher bus's notice that a return changed, with the keys of its records (in no file; written from its payload
    /// factory, which creates it with what happened and these keys).
    /// </summary>
    public class RetourePayload
    {
        public RetourePayload(DispatcherEvent @event, RetoureKey retoure, KundeKey kunde, GutschriftKey gutschrift)
        {
            Event = @event;
            Retoure = retoure;
            Kunde = kunde;
            Gutschrift = gutschrift;
        }

        public DispatcherEvent Event { get; }

        /// <summary>The key of the return.</summary>
        public RetoureKey Retoure { get; }

        /// <summary>The key of its customer.</summary>
        public KundeKey Kunde { get; }

        /// <summary>The key of its credit note.</summary>
        public GutschriftKey Gutschrift { get; }
    }
}
