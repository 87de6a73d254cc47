/*
 * Turns a Kunde payload into a KundePayload whose KundeKey is the payload's identity key, with no
 * lookup; any other payload type throws NotSupportedException.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus;
using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus.Payloads;

namespace melveFen.Classes.DispatcherBus.Payloads.Types;

internal class KundePayloadFactory : IPayloadTypeFactory<KundePayload>
{
    public KundePayload Create(DispatcherPayload payload)
    {
        if (payload.Type != DispatcherPayloadType.Kunde)
        {
            throw new NotSupportedException("Invalid payload type");
        }
        
        return new KundePayload(payload.Event, new KundeKey(payload.IdentityKey));
    }
}
