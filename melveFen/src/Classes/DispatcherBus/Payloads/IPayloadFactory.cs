/*
 * Turns a generic dispatcher payload into typed payloads, one method for each business object:
 * order, offer, invoice, parcel, return, invoice correction, customer and article.
 */
namespace melveFen.Classes.DispatcherBus.Payloads;


using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus;
using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus.Payloads;

public interface IPayloadFactory
{
    AuftragPayload CreateAuftrag(DispatcherPayload payload);

    AngebotPayload CreateAngebot(DispatcherPayload payload);

    RechnungPayload CreateRechnung(DispatcherPayload payload);
    
    PaketPayload CreatePaket(DispatcherPayload payload);

    RetourePayload CreateRetoure(DispatcherPayload payload);

    RechnungskorrekturPayload CreateRechnungskorrektur(DispatcherPayload payload);
    
    KundePayload CreateKunde(DispatcherPayload payload);
    
    ArtikelPayload CreateArtikel(DispatcherPayload payload);
}
