namespace CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus
{
    /// <summary>
    /// The notice of the dispatcher bus that a record changed: its kind, what happened and its key (in no file; written from
    /// the parsers, which create it, and the receiver and the payload factories, which read it).
    /// </summary>
    public class DispatcherPayload
    {
        /// <summary>The notice of a record that the bus does not pass on.</summary>
        public static readonly DispatcherPayload Unknown = new DispatcherPayload(DispatcherPayloadType.Unknown, DispatcherEvent.Unknown, 0);

        public DispatcherPayload(DispatcherPayloadType type, DispatcherEvent @event, int identityKey)
        {
            Type = type;
            Event = @event;
            IdentityKey = identityKey;
        }

        public DispatcherPayloadType Type { get; }

        public DispatcherEvent Event { get; }

        /// <summary>The record's key.</summary>
        public int IdentityKey { get; }
    }
}
