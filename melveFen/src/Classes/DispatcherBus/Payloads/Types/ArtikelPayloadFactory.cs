/*
 * Wraps an ArtikelStamm payload's key as an ArtikelKey with the same event, without loading
 * anything; any other payload type throws NotSupportedException.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus;
using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus.Payloads;

namespace melveFen.Classes.DispatcherBus.Payloads.Types;

internal class ArtikelPayloadFactory : IPayloadTypeFactory<ArtikelPayload>
{
    public ArtikelPayload Create(DispatcherPayload payload)
    {
        if (payload.Type != DispatcherPayloadType.ArtikelStamm)
        {
            throw new NotSupportedException("Invalid payload type");
        }
        return new ArtikelPayload(payload.Event, new ArtikelKey(payload.IdentityKey));
    }
}
