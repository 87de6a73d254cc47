/*
 * Turns a dispatchable object and a numeric event id into a DispatcherPayload by matching the
 * object's runtime type and handing it to that entity's parser. Each entity has at least one
 * PropertyProxyBaseClass case, whose TypedProxyObject is unwrapped before parsing, and one case
 * for the bare object. The nine parsers are built once in the constructor and reused on every
 * call. Objects of any other type get DispatcherPayload.Unknown.
 */
using melveFen.Classes.DispatcherBus.Parsing.Types;
using melveFen.Models.PropertyProxy;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Rechnung;
using prireTec.classes.solsaTec.Verkauf;
using prireTec.classes.virtualDBClasses;
using cyteVo;
using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus;

namespace melveFen.Classes.DispatcherBus.Parsing;

internal class DispatchableObjectParser : IDispatchableObjectParser
{
    private readonly AngebotParser _angebotParser;
    private readonly ArtikelParser _artikelParser;
    private readonly AuftragParser _auftragParser;
    private readonly KundeParser _kundeParser;
    private readonly PaketParser _paketParser;
    private readonly RechnungParser _rechnungParser;
    private readonly RechnungskorrekturParser _rechnungskorrekturParser;
    private readonly RetoureParser _retoureParser;
    private readonly LieferscheinParser _lieferscheinParser;

    /// <summary>
    /// Builds every parser up front with no arguments, so this parser needs nothing injected and
    /// can be created with new.
    /// </summary>
    public DispatchableObjectParser()
    {
        _auftragParser = new AuftragParser();
        _angebotParser = new AngebotParser();
        
        _rechnungParser = new RechnungParser();
        
        _paketParser = new PaketParser();
        _retoureParser = new RetoureParser();
        
        _rechnungskorrekturParser = new RechnungskorrekturParser();
        
        _kundeParser = new KundeParser();
        _artikelParser = new ArtikelParser();
        _lieferscheinParser = new LieferscheinParser();
    }

    /// <summary>
    /// Cases are tried top to bottom and the first match wins, so a proxy is caught by its proxy
    /// case and the parser gets the wrapped object, not the wrapper. A null obj matches no type
    /// pattern and falls through to default, giving Unknown. eventId is passed on unchanged; each
    /// parser maps it to Add, Delete or Update itself.
    /// </summary>
    public DispatcherPayload Parse(IDispatchableObjekt obj, int eventId)
    {
        switch (obj)
        {
            // AUFTRAG
            case PropertyProxyBaseClass<DispatchableAngebot> angebotProxy:
                // TypedProxyObject is what reaches the parser, so the payload key comes from the
                // wrapped offer itself.
                return _angebotParser.Parse(angebotProxy.TypedProxyObject, eventId);
            case DispatchableAngebot angebot:
                return _angebotParser.Parse(angebot, eventId);
            // Offer and order proxies wrap DispatchableAngebot and DispatchableAuftrag, while the
            // plain order case matches cylatroAuftrag.
            case PropertyProxyBaseClass<DispatchableAuftrag> auftragProxy:
                return _auftragParser.Parse(auftragProxy.TypedProxyObject, eventId);
            case cylatroAuftrag auftrag:
                return _auftragParser.Parse(auftrag, eventId);
            
            // RECHNUNG
            case PropertyProxyBaseClass<cylatroRechnung> rechnungProxy:
                return _rechnungParser.Parse(rechnungProxy.TypedProxyObject, eventId);
            case cylatroRechnung rechnung:
                return _rechnungParser.Parse(rechnung, eventId);

            // PAKETE
            case PropertyProxyBaseClass<cylatroVersand> paketProxy:
                return _paketParser.Parse(paketProxy.TypedProxyObject, eventId);
            case cylatroVersand paket:
                return _paketParser.Parse(paket, eventId);
            
            // RETOUREN
            case PropertyProxyBaseClass<cylatroRmretoure> retoureProxy:
                return _retoureParser.Parse(retoureProxy.TypedProxyObject, eventId);
            case cylatroRmretoure retoure:
                return _retoureParser.Parse(retoure, eventId);
            
            // RECHNUNGSKORREKTUR
            case PropertyProxyBaseClass<cylatroGutschrift> gutschriftProxy:
                return _rechnungskorrekturParser.Parse(gutschriftProxy.TypedProxyObject, eventId);
            case cylatroGutschrift gutschrift:
                return _rechnungskorrekturParser.Parse(gutschrift, eventId);
            
            // KUNDE
            case PropertyProxyBaseClass<cylatroKundendetails> kundendetailsProxy:
                // Both the Kundendetails proxy and the Kunde proxy are routed to the same
                // KundeParser.
                return _kundeParser.Parse(kundendetailsProxy.TypedProxyObject, eventId);
            case PropertyProxyBaseClass<cylatroKunde> kundeProxy:
                return _kundeParser.Parse(kundeProxy.TypedProxyObject, eventId);
            case cylatroKunde kunde:
                return _kundeParser.Parse(kunde, eventId);
            
            // ARTIKEL
            case PropertyProxyBaseClass<jallaZa> artikelProxy:
                return _artikelParser.Parse(artikelProxy.TypedProxyObject, eventId);
            case jallaZa artikel:
                return _artikelParser.Parse(artikel, eventId);
            
            // LIEFERSCHEIN
            case PropertyProxyBaseClass<cylatroLieferschein> lieferscheinProxy:
                return _lieferscheinParser.Parse(lieferscheinProxy.TypedProxyObject, eventId);
            case cylatroLieferschein lieferschein:
                return _lieferscheinParser.Parse(lieferschein, eventId);
            
            // DEFAULT
            default: return DispatcherPayload.Unknown;
        }
    }
}
