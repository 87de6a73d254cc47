/*
 * Converts a dispatcher payload of type Rechnung into a typed RechnungPayload, reading its order
 * and customer keys from a cylatroRechnung built from the identity key.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus;
using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus.Payloads;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.DispatcherBus.Payloads.Types;

/// <summary>
/// Loads the invoice to attach its order and customer keys to the payload.
/// </summary>
internal class RechnungPayloadFactory : IPayloadTypeFactory<RechnungPayload>
{
    public RechnungPayload Create(DispatcherPayload payload)
    {
        // The type is checked before any cylatroRechnung is built, so a wrong type fails without
        // constructing one.
        if (payload.Type != DispatcherPayloadType.Rechnung)
        {
            throw new NotSupportedException("Invalid payload type");
        }

        var rechnung = new cylatroRechnung(payload.IdentityKey);
        // The identity key also becomes the RechnungKey.
        return new RechnungPayload(payload.Event, new RechnungKey(payload.IdentityKey), new VerkaufAuftragKey(rechnung.tBestellung_kBestellung),
            new KundeKey(rechnung.tKunde_kKunde));
    }
}
