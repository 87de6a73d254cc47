/*
 * Checks that a payload is an offer, then loads the cylatroAuftrag record behind its key to
 * confirm it really is an offer. It returns an AngebotPayload carrying the offer key and the
 * customer key.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus;
using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus.Payloads;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Classes.DispatcherBus.Payloads.Types;

internal class AngebotPayloadFactory : IPayloadTypeFactory<AngebotPayload>
{
    public AngebotPayload Create(DispatcherPayload payload)
    {
        if (payload.Type != DispatcherPayloadType.Angebot)
        {
            throw new NotSupportedException($"Invalid payload type. Payload type given: {payload.Type}");
        }

        // Loads the record by key; offers and orders share cylatroAuftrag, so the type check below is
        // needed.
        var auftrag = new cylatroAuftrag(payload.IdentityKey);
        if (auftrag.Auftragstyp != CYLATRO.Data.Contracts.TransferObjects.Verkauf.Auftragstyp.Angebot)
        {
            throw new NotSupportedException($"Can not create payload from invalid type. Type given: {auftrag.Auftragstyp}");
        }
        
        // A null kKunde becomes KundeKey(0); for example, an offer with no customer still yields
        // its event and offer key, with customer key 0.
        return new AngebotPayload(payload.Event, new AngebotKey(payload.IdentityKey), new KundeKey(auftrag.kKunde ?? 0));
    }
}
