/*
 * Works like the offer factory, for orders: it checks the payload type, loads the cylatroAuftrag
 * by key and rejects records whose Auftragstyp is not Auftrag, so an offer key sent as Auftrag
 * throws.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus;
using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus.Payloads;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Classes.DispatcherBus.Payloads.Types;

internal class AuftragPayloadFactory : IPayloadTypeFactory<AuftragPayload>
{
    public AuftragPayload Create(DispatcherPayload payload)
    {
        if (payload.Type != DispatcherPayloadType.Auftrag)
        {
            throw new NotSupportedException($"Invalid payload type. Payload type given: {payload.Type}");
        }

        var auftrag = new cylatroAuftrag(payload.IdentityKey);
        if (auftrag.Auftragstyp != CYLATRO.Data.Contracts.TransferObjects.Verkauf.Auftragstyp.Auftrag)
        {
            throw new NotSupportedException($"Can not create payload from invalid type. Type given: {auftrag.Auftragstyp}");
        }
        
        // A null kKunde falls back to KundeKey(0), as in the offer factory.
        return new AuftragPayload(payload.Event, new VerkaufAuftragKey(payload.IdentityKey), new KundeKey(auftrag.kKunde ?? 0));
    }
}
