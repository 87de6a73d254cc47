/*
 * Holds one default data source for each procurement list and, keyed by a caller-supplied id, any
 * number of extra custom instances of the same types. Each Request method returns the default when
 * the id is null. Otherwise it returns the instance cached for that id, creating and storing it on
 * first request; the list types that take SQL receive the given text as their filter's custom SQL
 * at that moment. Suspend and Refresh act on six default sources and then on the custom instances
 * reachable through SuspendableDataSources, while ResumeCustom resumes a single custom instance
 * found by id. The defaults are created once in the constructor and never replaced.
 */
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.ListView;
using melveFen.Forms.Beschaffungsverwaltung.Bestellungsliste.Models;
using melveFen.Forms.Beschaffungsverwaltung.Eingangsrechnungsliste.Models;
using melveFen.Forms.Beschaffungsverwaltung.Einkaufsliste.Models;
using melveFen.Forms.Beschaffungsverwaltung.Lieferantenliste.Models;
using melveFen.Forms.Beschaffungsverwaltung.Preisanfragenliste.Models;
using melveFen.Forms.Beschaffungsverwaltung.Rückstandserinnerungen.Models;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;
using BestellungFilter = prireTec.BusinessLayer.Beschaffungsverwaltung.Bestellungsliste.BestellungFilter;
using EingangsrechnungFilter = prireTec.BusinessLayer.Beschaffungsverwaltung.Eingangsrechnungsliste.EingangsrechnungFilter;

namespace melveFen.Forms.Beschaffungsverwaltung.Models;

/// <inheritdoc cref="IRefreshable" />
[HasSettings("Beschaffungsverwaltung")]
public class BeschaffungsverwaltungDataSource : IRefreshable
{
    #region Properties

    /// <summary>
    /// Default instances, one per list, are get-only and assigned in the constructor, so every
    /// caller passing a null id shares the same object; each is tagged with the settings key string
    /// given in its IsSetting attribute.
    /// </summary>
    [IsSetting("LieferantLieferanten")]
    public LieferantenlisteDataSource LieferantLieferantenliste { get; }

    [IsSetting("LieferantAnsprechpartner")]
    public AnsprechpartnerlisteDataSource LieferantAnsprechpartnerliste { get; }

    /// <summary>
    /// Two different types share the name BestellungslisteDataSource, so this property and the next
    /// spell out their namespaces to tell the supplier-side list from the order list.
    /// </summary>
    [IsSetting("LieferantBestellungen")]
    public melveFen.Forms.Beschaffungsverwaltung.Lieferantenliste.Models.BestellungslisteDataSource LieferantBestellungsliste { get; }

    [IsSetting("BestellungBestellungen")]
    public melveFen.Forms.Beschaffungsverwaltung.Bestellungsliste.Models.BestellungslisteDataSource BestellungBestellungsliste { get; }

    [IsSetting("BestellungPositionsliste")]
    public PositionslisteDataSource BestellungPositionsliste { get; }

    [IsSetting("Einkaufsliste")]
    public melveFen.Forms.Beschaffungsverwaltung.Einkaufsliste.Models.EinkaufslisteDataSource Einkaufsliste { get; }

    [IsSetting("Preisanfragenliste")]
    public melveFen.Forms.Beschaffungsverwaltung.Preisanfragenliste.Models.PreisanfragelisteDataSource Preisanfragenliste { get; }

    [IsSetting("PreisanfragenPosListe")]
    public PreisanfragePositionslisteDataSource PreisanfragePositionslisteDataSource { get; }

    [IsSetting("EingangsrechnungsListe")]
    public EingangsrechnungListeDataSource EingangsrechnungListeDataSource { get; }

    [IsSetting("EingangsrechnungPosListe")]
    public EingangsrechnungPoslisteDataSource EingangsrechnungPosListeDataSource { get; }

    [IsSetting("EingangsrechnungBestellungListe")]
    public EingangsrechnungBestellunglisteDataSource EingangsrechnungBestellunglisteDataSource { get; }

    [IsSetting("RückstandserinnerungListe")]
    public RückstandserinnerungDataSource RückstandserinnerungDataSource { get; }

    [IsSetting("RückstandserinnerungPosListe")]
    public RückstandserinnerungspositionDataSource RückstandserinnerungspositionDataSource { get; }

    /// <summary>
    /// Re-evaluated on every access, so custom sources added after one call are seen by the next
    /// Suspend or Refresh. The explicit type argument on the first Concat gives the chain a common
    /// element type, which lets the differently typed dictionary values be joined. Only the six
    /// dictionaries whose lists take custom SQL are chained; custom Ansprechpartner, position and
    /// Eingangsrechnung-Bestellung sources are not reached through it.
    /// </summary>
    private IEnumerable<ISuspendableDataSource> SuspendableDataSources =>
        _lieferantLieferantenlisteCustom.Values
        .Concat<ISuspendableDataSource>(_bestellungBestellungslisteCustom.Values)
        .Concat(_einkaufslisteCustom.Values)
        .Concat(_preisanfragenlisteCustom.Values)
        .Concat(_eingangsrechnungListeCustom.Values)
        .Concat(_rückstandserinnerungCustom.Values);
    #endregion

    #region Locals

    /// <summary>
    /// Custom instances keyed by the id passed to the matching Request method; this class only adds
    /// entries and never removes them. The default string comparer is ordinal and case-sensitive,
    /// so "abc" and "ABC" give two separate sources.
    /// </summary>
    private readonly Dictionary<string, LieferantenlisteDataSource>  _lieferantLieferantenlisteCustom = new();
    private readonly Dictionary<string, AnsprechpartnerlisteDataSource> _lieferantAnsprechpartnerlisteCustom = new();
    private readonly Dictionary<string, melveFen.Forms.Beschaffungsverwaltung.Lieferantenliste.Models.BestellungslisteDataSource> _lieferantBestellungslisteCustom = new();

    private readonly Dictionary<string, melveFen.Forms.Beschaffungsverwaltung.Bestellungsliste.Models.BestellungslisteDataSource> _bestellungBestellungslisteCustom = new();
    private readonly Dictionary<string, PositionslisteDataSource> _bestellungPositionslisteCustom = new();

    private readonly Dictionary<string, melveFen.Forms.Beschaffungsverwaltung.Einkaufsliste.Models.EinkaufslisteDataSource> _einkaufslisteCustom = new();

    private readonly Dictionary<string, melveFen.Forms.Beschaffungsverwaltung.Preisanfragenliste.Models.PreisanfragelisteDataSource> _preisanfragenlisteCustom = new();
    private readonly Dictionary<string, PreisanfragePositionslisteDataSource> _preisanfragePositionslisteCustom = new();

    private readonly Dictionary<string, EingangsrechnungListeDataSource> _eingangsrechnungListeCustom = new();
    private readonly Dictionary<string, EingangsrechnungPoslisteDataSource> _eingangsrechnungPosListeCustom = new();
    private readonly Dictionary<string, melveFen.Forms.Beschaffungsverwaltung.Eingangsrechnungsliste.Models.EingangsrechnungBestellunglisteDataSource> _eingangsrechnungBestellunglisteCustom = new();

    private readonly Dictionary<string, melveFen.Forms.Beschaffungsverwaltung.Rückstandserinnerungen.Models.RückstandserinnerungDataSource> _rückstandserinnerungCustom = new();
    private readonly Dictionary<string, RückstandserinnerungspositionDataSource> _rückstandserinnerungsPositionslisteCustom = new();

    #endregion

    #region Constructors

    /// <summary>
    /// Creates every default source up front, so the get-only properties are never null after
    /// construction and the null-id branch of each Request method always has an object to return.
    /// </summary>
    public BeschaffungsverwaltungDataSource()
    {
        LieferantLieferantenliste = new LieferantenlisteDataSource();
        LieferantAnsprechpartnerliste = new AnsprechpartnerlisteDataSource();
        LieferantBestellungsliste = new melveFen.Forms.Beschaffungsverwaltung.Lieferantenliste.Models.BestellungslisteDataSource();

        BestellungBestellungsliste = new melveFen.Forms.Beschaffungsverwaltung.Bestellungsliste.Models.BestellungslisteDataSource();
        BestellungPositionsliste = new PositionslisteDataSource();

        Einkaufsliste = new melveFen.Forms.Beschaffungsverwaltung.Einkaufsliste.Models.EinkaufslisteDataSource();

        Preisanfragenliste = new melveFen.Forms.Beschaffungsverwaltung.Preisanfragenliste.Models.PreisanfragelisteDataSource();

        PreisanfragePositionslisteDataSource = new PreisanfragePositionslisteDataSource();

        EingangsrechnungListeDataSource = new EingangsrechnungListeDataSource();
        EingangsrechnungPosListeDataSource = new EingangsrechnungPoslisteDataSource();
        EingangsrechnungBestellunglisteDataSource = new melveFen.Forms.Beschaffungsverwaltung.Eingangsrechnungsliste.Models.EingangsrechnungBestellunglisteDataSource();

        RückstandserinnerungDataSource = new melveFen.Forms.Beschaffungsverwaltung.Rückstandserinnerungen.Models.RückstandserinnerungDataSource();
        RückstandserinnerungspositionDataSource = new RückstandserinnerungspositionDataSource();
    }
    #endregion

    #region Method

    #region Requests
    /// <summary>
    /// Suspends the six default list sources first and then every custom source in the six chained
    /// dictionaries. The detail sources (Ansprechpartner, supplier orders, positions,
    /// Eingangsrechnung-Bestellung), default or custom, are not touched.
    /// </summary>
    public void Suspend()
    {
        LieferantLieferantenliste.Suspend();
        BestellungBestellungsliste.Suspend();
        RückstandserinnerungDataSource.Suspend();
        Einkaufsliste.Suspend();
        Preisanfragenliste.Suspend();
        EingangsrechnungListeDataSource.Suspend();
        // Custom sources follow in chain order: Lieferanten, Bestellung, Einkauf, Preisanfragen,
        // Eingangsrechnung, Rückstandserinnerung.
        foreach (var dataSource in SuspendableDataSources)
        {
            dataSource.Suspend();
        }
    }

    /// <summary>
    /// Resumes exactly one custom source. The dictionaries are searched in a fixed order
    /// (Lieferanten, Bestellung, Einkauf, Preisanfragen, Eingangsrechnung, Rückstandserinnerung)
    /// and the first match wins. If one id was used for both a Lieferanten and an Einkauf list,
    /// only the Lieferanten source is resumed. An unknown id does nothing, ids that exist only in
    /// detail-list dictionaries are never found, default sources are not resumed here, and a null
    /// id makes TryGetValue throw ArgumentNullException.
    /// </summary>
    public void ResumeCustom(string id)
    {
        if (_lieferantLieferantenlisteCustom.TryGetValue(id, out var lieferantLieferantenlisteCustom))
        {
            lieferantLieferantenlisteCustom.Resume(true);
            // Returning here stops the search, so a later dictionary holding the same id is left
            // suspended.
            return;
        }
        if (_bestellungBestellungslisteCustom.TryGetValue(id, out var bestelleungBestellungslisteCustom))
        {
            bestelleungBestellungslisteCustom.Resume(true);
            return;
        }
        if (_einkaufslisteCustom.TryGetValue(id, out var einkaufslisteCustom))
        {
            einkaufslisteCustom.Resume(true);
            return;
        }
        if (_preisanfragenlisteCustom.TryGetValue(id, out var preisanfragenlisteCustom))
        {
            preisanfragenlisteCustom.Resume(true);
            return;
        }
        if (_eingangsrechnungListeCustom.TryGetValue(id, out var eingangsrechnungListeCustom))
        {
            eingangsrechnungListeCustom.Resume(true);
            return;
        }
        if (_rückstandserinnerungCustom.TryGetValue(id, out var rückstandserinnerungCustom))
        {
            rückstandserinnerungCustom.Resume(true);
        }
    }
    /// <summary>
    /// A null id yields the shared default and ignores customSql. For a cached id the existing
    /// instance comes back unchanged, so customSql only takes effect on the first request: id "A"
    /// with SQL X, then "A" with SQL Y, returns the same source still filtered by X.
    /// </summary>
    public LieferantenlisteDataSource RequestLieferantenlisteDataSource(string? id, string customSql)
    {
        if (id is null) return LieferantLieferantenliste;

        if (_lieferantLieferantenlisteCustom.TryGetValue(id, out var customListe)) return customListe;

        // The nested object initializer sets CustomSqlText on the Filter object the new source
        // already holds; it does not assign a new filter.
        customListe = new LieferantenlisteDataSource
        {
            Filter = { CustomSqlText = customSql }
        };

        // Add cannot meet a duplicate key here because the TryGetValue just above missed for this
        // id.
        _lieferantLieferantenlisteCustom.Add(id, customListe);
        return customListe;
    }
    /// <summary>
    /// Same null, cached or create pattern, but without SQL: a new custom instance starts with
    /// default settings. Because this dictionary is not in SuspendableDataSources, Suspend and
    /// Refresh never reach it.
    /// </summary>
    public AnsprechpartnerlisteDataSource RequestLieferantAnsprechpartnerlisteDataSource(string? id)
    {
        if (id is null) return LieferantAnsprechpartnerliste;

        if (_lieferantAnsprechpartnerlisteCustom.TryGetValue(id, out var customListe)) return customListe;

        customListe = new AnsprechpartnerlisteDataSource();

        _lieferantAnsprechpartnerlisteCustom.Add(id, customListe);
        return customListe;
    }

    /// <summary>
    /// Supplier-side order list; its custom instances are likewise outside SuspendableDataSources,
    /// so the caller controls their refreshing.
    /// </summary>
    public melveFen.Forms.Beschaffungsverwaltung.Lieferantenliste.Models.BestellungslisteDataSource RequestLieferantBestellungslisteDataSource(string? id)
    {
        if (id is null) return LieferantBestellungsliste;

        if (_lieferantBestellungslisteCustom.TryGetValue(id, out var customListe)) return customListe;

        customListe = new melveFen.Forms.Beschaffungsverwaltung.Lieferantenliste.Models.BestellungslisteDataSource();

        _lieferantBestellungslisteCustom.Add(id, customListe);
        return customListe;
    }
    /// <summary>
    /// Same caching rules as the Lieferanten variant: customSql is only applied when the id is
    /// first seen.
    /// </summary>
    public melveFen.Forms.Beschaffungsverwaltung.Bestellungsliste.Models.BestellungslisteDataSource RequestBestellungBestellungslisteDataSource(string? id, string customSql)
    {
        if (id is null) return BestellungBestellungsliste;

        if (_bestellungBestellungslisteCustom.TryGetValue(id, out var customListe)) return customListe;

        // Besides the SQL text, the custom order list switches its filter mode to
        // Benutzerdefiniert. The Lieferanten, Einkauf, Preisanfragen and Rückstandserinnerung
        // variants set only the SQL text and keep whatever mode their filter starts with.
        customListe = new melveFen.Forms.Beschaffungsverwaltung.Bestellungsliste.Models.BestellungslisteDataSource
        {
            Filter = { CustomSqlText = customSql, Modus = BestellungFilter.FilterModus.Benutzerdefiniert }
        };

        _bestellungBestellungslisteCustom.Add(id, customListe);
        return customListe;

    }
    /// <summary>
    /// Position list with no SQL parameter; a custom instance here is only created and cached,
    /// never suspended or refreshed by this class.
    /// </summary>
    public PositionslisteDataSource RequestBestellungPositionslisteDataSource(string? id)
    {
        if (id is null) return BestellungPositionsliste;

        if (_bestellungPositionslisteCustom.TryGetValue(id, out var customListe)) return customListe;

        customListe = new PositionslisteDataSource();
        _bestellungPositionslisteCustom.Add(id, customListe);
        return customListe;
    }
    /// <summary>
    /// Custom Einkauf lists keep the SQL from their first request; later requests with the same id
    /// return the cached source as is.
    /// </summary>
    public melveFen.Forms.Beschaffungsverwaltung.Einkaufsliste.Models.EinkaufslisteDataSource RequestEinkaufslisteDataSource(string? id, string customSql)
    {
        if (id is null) return Einkaufsliste;

        if (_einkaufslisteCustom.TryGetValue(id, out var customListe)) return customListe;

        customListe = new melveFen.Forms.Beschaffungsverwaltung.Einkaufsliste.Models.EinkaufslisteDataSource
        {
            Filter = { CustomSqlText = customSql }
        };

        _einkaufslisteCustom.Add(id, customListe);
        return customListe;
    }
    /// <summary>
    /// A null id returns the shared Preisanfragen list; otherwise the first request for an id fixes
    /// that source's custom SQL text.
    /// </summary>
    public melveFen.Forms.Beschaffungsverwaltung.Preisanfragenliste.Models.PreisanfragelisteDataSource RequestPreisanfragelisteDataSource(string? id, string customSql)
    {
        if (id is null) return Preisanfragenliste;

        if (_preisanfragenlisteCustom.TryGetValue(id, out var customListe)) return customListe;

        customListe = new melveFen.Forms.Beschaffungsverwaltung.Preisanfragenliste.Models.PreisanfragelisteDataSource
        {
            Filter =
            {
                CustomSqlText = customSql
            }
        };

        _preisanfragenlisteCustom.Add(id, customListe);
        return customListe;
    }

    /// <summary>
    /// Detail list for Preisanfrage positions; the same id-based caching applies, outside the
    /// Suspend and Refresh loops.
    /// </summary>
    public PreisanfragePositionslisteDataSource RequestPreisanfragePositionslisteDataSource(string? id)
    {
        if (id is null) return PreisanfragePositionslisteDataSource;

        if (_preisanfragePositionslisteCustom.TryGetValue(id, out var customListe)) return customListe;

        customListe = new PreisanfragePositionslisteDataSource();

        _preisanfragePositionslisteCustom.Add(id, customListe);
        return customListe;
    }

    /// <summary>
    /// Like the order list, a custom Eingangsrechnung list gets both the SQL text and the
    /// Benutzerdefiniert filter mode, taken from this file's aliased EingangsrechnungFilter type.
    /// </summary>
    public melveFen.Forms.Beschaffungsverwaltung.Eingangsrechnungsliste.Models.EingangsrechnungListeDataSource RequestEingangsrechnungListeDataSource(string? id, string customSql)
    
    {
        if (id is null) return EingangsrechnungListeDataSource;

        if (_eingangsrechnungListeCustom.TryGetValue(id, out var customListe)) return customListe;

        customListe = new melveFen.Forms.Beschaffungsverwaltung.Eingangsrechnungsliste.Models.EingangsrechnungListeDataSource
        {
            Filter = { CustomSqlText = customSql, Modus = EingangsrechnungFilter.FilterModus.Benutzerdefiniert }
        };

        _eingangsrechnungListeCustom.Add(id, customListe);
        return customListe;
    }

    /// <summary>
    /// Eingangsrechnung positions: a null id returns the default; otherwise one cached instance per
    /// id, created without SQL.
    /// </summary>
    public EingangsrechnungPoslisteDataSource RequestEingangsrechnungPoslisteDataSource(string? id)
    {
        if (id is null) return EingangsrechnungPosListeDataSource;

        if (_eingangsrechnungPosListeCustom.TryGetValue(id, out var customListe)) return customListe;

        customListe = new EingangsrechnungPoslisteDataSource();

        _eingangsrechnungPosListeCustom.Add(id, customListe);
        return customListe;
    }

    /// <summary>
    /// Orders linked to an Eingangsrechnung; custom instances are cached per id and kept out of
    /// SuspendableDataSources.
    /// </summary>
    public melveFen.Forms.Beschaffungsverwaltung.Eingangsrechnungsliste.Models.EingangsrechnungBestellunglisteDataSource RequestEingangsrechnungBestellunglisteDataSource(string? id)
    {
        if (id is null) return EingangsrechnungBestellunglisteDataSource;

        if (_eingangsrechnungBestellunglisteCustom.TryGetValue(id, out var customListe)) return customListe;

        customListe = new melveFen.Forms.Beschaffungsverwaltung.Eingangsrechnungsliste.Models.EingangsrechnungBestellunglisteDataSource();

        _eingangsrechnungBestellunglisteCustom.Add(id, customListe);
        return customListe;
    }

    /// <summary>
    /// Custom Rückstandserinnerung lists get only the SQL text and are among the six kinds that
    /// ResumeCustom can find.
    /// </summary>
    public melveFen.Forms.Beschaffungsverwaltung.Rückstandserinnerungen.Models.RückstandserinnerungDataSource RequestRückstandserinnerungDataSource(string? id, string customSql)
    {
        if (id is null) return RückstandserinnerungDataSource;

        if (_rückstandserinnerungCustom.TryGetValue(id, out var customListe)) return customListe;

        customListe = new melveFen.Forms.Beschaffungsverwaltung.Rückstandserinnerungen.Models.RückstandserinnerungDataSource
        {
            Filter = { CustomSqlText = customSql }
        };

        _rückstandserinnerungCustom.Add(id, customListe);
        return customListe;
    }

    /// <summary>
    /// Rückstandserinnerung positions follow the detail-list pattern: default for null, otherwise a
    /// cached plain instance per id.
    /// </summary>
    public RückstandserinnerungspositionDataSource RequestRückstandserinnerungspositionDataSource(string? id)
    {
        if (id is null) return RückstandserinnerungspositionDataSource;

        if (_rückstandserinnerungsPositionslisteCustom.TryGetValue(id, out var customListe)) return customListe;

        customListe = new RückstandserinnerungspositionDataSource();

        _rückstandserinnerungsPositionslisteCustom.Add(id, customListe);
        return customListe;
    }

    #endregion

    /// <inheritdoc />
    public void Refresh()
    {
        // Refreshes the same six defaults that Suspend covers, with Einkauf before Bestellung in
        // this order, then every custom source from SuspendableDataSources. Detail sources,
        // default or custom, are not refreshed here.
        LieferantLieferantenliste.Refresh();
        Einkaufsliste.Refresh();
        BestellungBestellungsliste.Refresh();
        RückstandserinnerungDataSource.Refresh();
        Preisanfragenliste.Refresh();
        EingangsrechnungListeDataSource.Refresh();
        // Enumerating the property reads the six dictionaries as they stand now, so custom sources
        // requested since the last call are included.
        foreach (var dataSource in SuspendableDataSources)
        {
            dataSource.Refresh();
        }
    }
    #endregion
}
