/*
 * Looks up a shipment through FindByInternePaketnummer using payload.IdentityKey. It builds a
 * PaketPayload from the shipment's own shipment, order, customer and delivery-note keys, or
 * returns null when none matches.
 */
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus;
using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus.Payloads;
using prireTec.classes.solsaTec.Kunde;

namespace melveFen.Classes.DispatcherBus.Payloads.Types;

internal class PaketPayloadFactory : IPayloadTypeFactory<PaketPayload>
{
    public PaketPayload? Create(DispatcherPayload payload)
    {
        if (payload.Type != DispatcherPayloadType.Paket)
        {
            throw new NotSupportedException("Invalid payload type");
        }

        // SingleOrDefault yields null for no match and throws InvalidOperationException when more
        // than one shipment is found.
        var sendung = cylatroLvpaketeList.FindByInternePaketnummer(payload.IdentityKey).SingleOrDefault();
        if (sendung == null)
        {
            return null;
        }

        return new PaketPayload(payload.Event, new VersandKey(sendung.kInternePaketnummer), new VerkaufAuftragKey(sendung.kBestellung), new KundeKey(sendung.kKunde), new LieferscheinKey(sendung.kLieferschein));
    }
}
