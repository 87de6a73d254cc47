/*
 * Converts a dispatcher payload of type Retoure into a RetourePayload, reading its customer and
 * credit note keys from a cylatroRmretoure built from the identity key; other types throw
 * NotSupportedException.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus;
using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus.Payloads;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.DispatcherBus.Payloads.Types;

/// <summary>
/// Loads the return to attach its customer and credit note keys.
/// </summary>
internal class RetourePayloadFactory : IPayloadTypeFactory<RetourePayload>
{
    public RetourePayload Create(DispatcherPayload payload)
    {
        if (payload.Type != DispatcherPayloadType.Retoure)
        {
            throw new NotSupportedException("Invalid payload type");
        }
        
        var retoure = new cylatroRmretoure(payload.IdentityKey);
        // The identity key becomes the RetoureKey, so the payload names the return itself
        // alongside its linked keys.
        return new RetourePayload(payload.Event, 
            new RetoureKey(payload.IdentityKey),
            new KundeKey(retoure.kKunde),
            new GutschriftKey(retoure.kGutschrift));
    }
}
