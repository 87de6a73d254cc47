/*
 * Turns a DispatcherPayload into a typed payload for one entity by forwarding it to a per-entity
 * IPayloadTypeFactory. The caller must pick the Create method that fits payload.Type: the typed
 * factories check that type and throw NotSupportedException on a mismatch, so CreateKunde with an
 * Auftrag payload fails instead of guessing. The offer, order and package factories load a record
 * by key, so those calls reach the data layer.
 */
using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus;
using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus.Payloads;

// ReSharper disable once CheckNamespace

namespace melveFen.Classes.DispatcherBus.Payloads;

using melveFen.Classes.DispatcherBus.Payloads.Types;

internal class PayloadFactory : IPayloadFactory
{
    private readonly IPayloadTypeFactory<AuftragPayload> _auftragFactory;
    private readonly IPayloadTypeFactory<AngebotPayload> _angebotFactory;
    private readonly IPayloadTypeFactory<RechnungPayload> _rechnungFactory;
    private readonly IPayloadTypeFactory<PaketPayload> _paketFactory;
    private readonly IPayloadTypeFactory<RetourePayload> _retoureFactory;
    private readonly IPayloadTypeFactory<RechnungskorrekturPayload> _rechnungskorrekturFactory;
    private readonly IPayloadTypeFactory<KundePayload> _kundeFactory;
    private readonly IPayloadTypeFactory<ArtikelPayload> _artikelFactory;

    /// <summary>
    /// All eight typed factories are created once here and reused for every call.
    /// </summary>
    public PayloadFactory()
    {
        _auftragFactory = new AuftragPayloadFactory();
        _angebotFactory = new AngebotPayloadFactory();
        _rechnungFactory = new RechnungPayloadFactory();
        _paketFactory = new PaketPayloadFactory();
        _retoureFactory = new RetourePayloadFactory();
        _rechnungskorrekturFactory = new RechnungskorrekturPayloadFactory();
        _kundeFactory = new KundePayloadFactory();
        _artikelFactory = new ArtikelPayloadFactory();
    }

    /// <summary>
    /// Throws not only on a wrong payload.Type but also when the loaded record's Auftragstyp is not
    /// Auftrag.
    /// </summary>
    public AuftragPayload CreateAuftrag(DispatcherPayload payload)
    {
        return _auftragFactory.Create(payload);
    }

    public AngebotPayload CreateAngebot(DispatcherPayload payload)
    {
        return _angebotFactory.Create(payload);
    }

    public RechnungPayload CreateRechnung(DispatcherPayload payload)
    {
        return _rechnungFactory.Create(payload);
    }

    /// <summary>
    /// Can return null: PaketPayloadFactory returns null when no shipment matches the payload's
    /// key.
    /// </summary>
    public PaketPayload CreatePaket(DispatcherPayload payload)
    {
        return _paketFactory.Create(payload);
    }

    public RetourePayload CreateRetoure(DispatcherPayload payload)
    {
        return _retoureFactory.Create(payload);
    }

    public RechnungskorrekturPayload CreateRechnungskorrektur(DispatcherPayload payload)
    {
        return _rechnungskorrekturFactory.Create(payload);
    }

    public KundePayload CreateKunde(DispatcherPayload payload)
    {
        return _kundeFactory.Create(payload);
    }

    public ArtikelPayload CreateArtikel(DispatcherPayload payload)
    {
        return _artikelFactory.Create(payload);
    }
}
