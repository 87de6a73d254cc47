/*
 * Converts a dispatcher payload of type Rechnungskorrektur into a RechnungskorrekturPayload,
 * reading its invoice and customer keys from a cylatroGutschrift built from the identity key;
 * other types throw NotSupportedException.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus;
using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus.Payloads;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.DispatcherBus.Payloads.Types;

internal class RechnungskorrekturPayloadFactory : IPayloadTypeFactory<RechnungskorrekturPayload>
{
    public RechnungskorrekturPayload Create(DispatcherPayload payload)
    {
        // Guards against other payload types before building the cylatroGutschrift.
        if (payload.Type != DispatcherPayloadType.Rechnungskorrektur)
        {
            throw new NotSupportedException("Invalid payload type");
        }

        // Missing invoice or customer keys on the credit note become key 0.
        var gutschrift = new cylatroGutschrift(payload.IdentityKey);
        // The identity key becomes the GutschriftKey; for example, a credit note whose kRechnung
        // is null yields RechnungKey(0).
        return new RechnungskorrekturPayload(payload.Event, 
            new GutschriftKey(payload.IdentityKey),
            new RechnungKey(gutschrift.kRechnung ?? 0),
            new KundeKey(gutschrift.kKunde));
    }
}
