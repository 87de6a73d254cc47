using System.Collections.Generic;
using melveFen.Classes.ListView;
using melveFen.Forms.Versandverwaltung.Auftragsliste.Models;
using AuftragspositionenlisteDataSource = melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Models.AuftragspositionenlisteDataSource;
using melveFen.Forms.Versandverwaltung.CylatroTrackingPaketListe.Models;
using melveFen.Forms.Versandverwaltung.Fulfillmentauftragsliste.Models;
using melveFen.Forms.Versandverwaltung.Lieferscheinliste.Models;
using melveFen.Forms.Versandverwaltung.Pickliste.Models;

namespace melveFen.Forms.Versandverwaltung.Models;

/// <summary>
/// The data source of the shipping window (<c>VersandverwaltungForm</c>): the detail lists that the window's selections
/// filter, one fixed set and one set per custom list view (its id), as the purchasing window's data source keeps them.
/// It holds the lists whose data sources are in the build (see README).
/// </summary>
public class VersandverwaltungDataSource : IRefreshable
{
    private readonly Dictionary<string, AuftragslisteDataSource> _auftragslisteCustom = new();
    private readonly Dictionary<string, AuftragspositionenlisteDataSource> _auftragspositionenlisteCustom = new();
    private readonly Dictionary<string, LieferscheinlisteDataSource> _lieferscheinlisteCustom = new();
    private readonly Dictionary<string, LieferscheinpositionslisteDataSource> _lieferscheinpositionslisteCustom = new();
    private readonly Dictionary<string, LieferscheinpaketlisteDataSource> _lieferscheinpaketlisteCustom = new();
    private readonly Dictionary<string, LieferscheinpaketMeldungenlisteDataSource> _lieferscheinpaketMeldungenlisteCustom = new();
    private readonly Dictionary<string, CylatroTrackingDetailDataSource> _cylatroTrackingDetailCustom = new();
    private readonly Dictionary<string, CylatroTrackingMessageDataSource> _cylatroTrackingMessageCustom = new();
    private readonly Dictionary<string, CylatroTrackingPaketlisteDataSource> _cylatroTrackingPaketlisteCustom = new();
    private readonly Dictionary<string, FulfillmentauftragslisteDataSource> _fulfillmentauftragslisteCustom = new();
    private readonly Dictionary<string, FulfillmentauftragspositionslisteDataSource> _fulfillmentauftragspositionslisteCustom = new();
    private readonly Dictionary<string, PicklistenpositionslisteDataSource> _wawiPicklistenpositionslisteCustom = new();
    private readonly Dictionary<string, PicklistelisteDataSource> _wawiPicklistelisteCustom = new();
    private readonly Dictionary<string, PicklistelisteDataSource> _wmsPicklistelisteCustom = new();
    private readonly Dictionary<string, PicklistenpositionslisteDataSource> _wmsPicklistenpositionslisteCustom = new();

    /// <summary>The order list, whose filter names the warehouse and smart pick list that the window delivers and picks from.</summary>
    public AuftragslisteDataSource Auftraege { get; } = new();

    /// <summary>The positions of the chosen order (the first commit's order positions list, as the sales window's).</summary>
    public AuftragspositionenlisteDataSource Auftragspositionen { get; } = new();

    public LieferscheinpositionslisteDataSource Lieferscheinpositionen { get; } = new();

    /// <summary>The packages of the chosen delivery note, which the window's package actions count and reload.</summary>
    public LieferscheinpaketlisteDataSource Lieferscheinpositionspakete { get; } = new();

    public LieferscheinpaketMeldungenlisteDataSource LieferscheinpaketMeldungen { get; } = new();

    public CylatroTrackingDetailDataSource CylatroTrackingDetails { get; } = new();

    public CylatroTrackingMessageDataSource CylatroTrackingMessages { get; } = new();

    /// <summary>The positions of the chosen pick list of the program's own pick lists.</summary>
    public PicklistenpositionslisteDataSource WawiPicklistenpositionen { get; } = new();

    /// <summary>The positions of the chosen pick list of the WMS pick lists.</summary>
    public PicklistenpositionslisteDataSource WmsPicklistenpositionen { get; } = new();

    /// <summary>A null id gives the fixed list; any other id one list kept per id.</summary>
    public AuftragslisteDataSource RequestAuftragslisteDataSource(string? id) => Request(id, Auftraege, _auftragslisteCustom);

    public AuftragspositionenlisteDataSource RequestAuftragspositionenlisteDataSource(string? id) => Request(id, Auftragspositionen, _auftragspositionenlisteCustom);

    public LieferscheinpositionslisteDataSource RequestLieferscheinpositionslisteDataSource(string? id) => Request(id, Lieferscheinpositionen, _lieferscheinpositionslisteCustom);

    public LieferscheinpaketlisteDataSource RequestLieferscheinpaketlisteDataSource(string? id) => Request(id, Lieferscheinpositionspakete, _lieferscheinpaketlisteCustom);

    public LieferscheinpaketMeldungenlisteDataSource RequestLieferscheinpaketMeldungenlisteDataSource(string? id) => Request(id, LieferscheinpaketMeldungen, _lieferscheinpaketMeldungenlisteCustom);

    public CylatroTrackingDetailDataSource RequestCylatroTrackingDetailDataSource(string? id) => Request(id, CylatroTrackingDetails, _cylatroTrackingDetailCustom);

    public CylatroTrackingMessageDataSource RequestCylatroTrackingMessageDataSource(string? id) => Request(id, CylatroTrackingMessages, _cylatroTrackingMessageCustom);

    /// <summary>The delivery notes, as the delivery note list's filter bar narrows them.</summary>
    public LieferscheinlisteDataSource Lieferscheine { get; } = new();

    public LieferscheinlisteDataSource RequestLieferscheinlisteDataSource(string? id) => Request(id, Lieferscheine, _lieferscheinlisteCustom);

    /// <summary>The packages that the tracking worker registered, as the tracking parcel list's filter narrows them.</summary>
    public CylatroTrackingPaketlisteDataSource CylatroTrackingPakete { get; } = new();

    /// <summary>The fulfilment orders.</summary>
    public FulfillmentauftragslisteDataSource Fulfillmentauftraege { get; } = new();

    /// <summary>The chosen fulfilment order's positions.</summary>
    public FulfillmentauftragspositionslisteDataSource Fulfillmentauftragspositionen { get; } = new();

    public CylatroTrackingPaketlisteDataSource RequestCylatroTrackingPaketlisteDataSource(string? id) => Request(id, CylatroTrackingPakete, _cylatroTrackingPaketlisteCustom);

    public FulfillmentauftragslisteDataSource RequestFulfillmentauftragslisteDataSource(string? id) => Request(id, Fulfillmentauftraege, _fulfillmentauftragslisteCustom);

    public FulfillmentauftragspositionslisteDataSource RequestFulfillmentauftragspositionslisteDataSource(string? id) => Request(id, Fulfillmentauftragspositionen, _fulfillmentauftragspositionslisteCustom);

    /// <summary>The pick lists of the warehouses without bins (the program's).</summary>
    public PicklistelisteDataSource WawiPicklisten { get; } = new();

    /// <summary>The pick lists of the WMS warehouses.</summary>
    public PicklistelisteDataSource WmsPicklisten { get; } = WmsListe();

    public PicklistelisteDataSource RequestWawiPicklistelisteDataSource(string? id) => Request(id, WawiPicklisten, _wawiPicklistelisteCustom);

    public PicklistelisteDataSource RequestWmsPicklistelisteDataSource(string? id) => WmsListe(Request(id, WmsPicklisten, _wmsPicklistelisteCustom));

    private static PicklistelisteDataSource WmsListe(PicklistelisteDataSource? liste = null)
    {
        liste ??= new PicklistelisteDataSource();
        liste.Filter.WMS = true;
        return liste;
    }

    public PicklistenpositionslisteDataSource RequestWawiPicklistenpositionslisteDataSource(string? id) => Request(id, WawiPicklistenpositionen, _wawiPicklistenpositionslisteCustom);

    public PicklistenpositionslisteDataSource RequestWmsPicklistenpositionslisteDataSource(string? id) => Request(id, WmsPicklistenpositionen, _wmsPicklistenpositionslisteCustom);

    /// <summary>Loads the fixed lists and those of the custom list views again.</summary>
    public void Refresh()
    {
        Auftraege.Refresh();
        Auftragspositionen.Refresh();
        Lieferscheine.Refresh();
        Lieferscheinpositionen.Refresh();
        Lieferscheinpositionspakete.Refresh();
        CylatroTrackingDetails.Refresh();
        CylatroTrackingMessages.Refresh();
        CylatroTrackingPakete.Refresh();
        Fulfillmentauftraege.Refresh();
        Fulfillmentauftragspositionen.Refresh();
        WawiPicklistenpositionen.Refresh();
        WawiPicklisten.Refresh();
        WmsPicklisten.Refresh();
        WmsPicklistenpositionen.Refresh();
        foreach (var liste in _auftragslisteCustom.Values) liste.Refresh();
        foreach (var liste in _auftragspositionenlisteCustom.Values) liste.Refresh();
        foreach (var liste in _lieferscheinlisteCustom.Values) liste.Refresh();
        foreach (var liste in _lieferscheinpositionslisteCustom.Values) liste.Refresh();
        foreach (var liste in _lieferscheinpaketlisteCustom.Values) liste.Refresh();
        foreach (var liste in _cylatroTrackingDetailCustom.Values) liste.Refresh();
        foreach (var liste in _cylatroTrackingMessageCustom.Values) liste.Refresh();
        foreach (var liste in _cylatroTrackingPaketlisteCustom.Values) liste.Refresh();
        foreach (var liste in _fulfillmentauftragslisteCustom.Values) liste.Refresh();
        foreach (var liste in _fulfillmentauftragspositionslisteCustom.Values) liste.Refresh();
        foreach (var liste in _wawiPicklistenpositionslisteCustom.Values) liste.Refresh();
        foreach (var liste in _wawiPicklistelisteCustom.Values) liste.Refresh();
        foreach (var liste in _wmsPicklistelisteCustom.Values) liste.Refresh();
        foreach (var liste in _wmsPicklistenpositionslisteCustom.Values) liste.Refresh();
    }

    private static T Request<T>(string? id, T fest, Dictionary<string, T> custom) where T : new()
    {
        if (id is null) return fest;

        if (!custom.TryGetValue(id, out var liste))
        {
            liste = new T();
            custom.Add(id, liste);
        }

        return liste;
    }
}
