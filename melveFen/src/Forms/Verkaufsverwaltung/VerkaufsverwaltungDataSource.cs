using System;
using System.Collections.Generic;
using melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Models;
using melveFen.Forms.Verkaufsverwaltung.ExterneRechnungsliste.Models;
using melveFen.Forms.Verkaufsverwaltung.Rechnungskorrekturliste.Models;
using melveFen.Forms.Verkaufsverwaltung.Rechnungsliste.Models;
using melveFen.Forms.Verkaufsverwaltung.Stornobelegliste.Models;

namespace melveFen.Forms.Verkaufsverwaltung;

/// <summary>
/// The sales window's lists (its area's data source, as <c>BeschaffungsverwaltungDataSource</c> is the purchasing
/// area's): the orders, invoices, invoice corrections, cancellation documents and external receipts with the positions of
/// the chosen one. A list view of the user's own (an id) gets its
/// own positions list, kept per id; without an id the window's fixed list is meant.
/// </summary>
public class VerkaufsverwaltungDataSource : IDisposable
{
    private readonly Dictionary<string, AuftragspositionenlisteDataSource> _auftragspositionenlisteCustom = new();
    private readonly Dictionary<string, RechnungspositionenlisteDataSource> _rechnungspositionenlisteCustom = new();
    private readonly Dictionary<string, RechnungskorrekturpositionenlisteDataSource> _rechnungskorrekturpositionenlisteCustom = new();
    private readonly Dictionary<string, StornobelegPositionenlisteDataSource> _stornobelegPositionenlisteCustom = new();
    private ExternerBeleglisteDataSource? _externeRechnungsliste;

    public AuftragslisteDataSource Auftragsliste { get; } = new AuftragslisteDataSource();

    public AuftragspositionenlisteDataSource Auftragspositionenliste { get; } = new AuftragspositionenlisteDataSource();

    public RechnungslisteDataSource Rechnungsliste { get; } = new RechnungslisteDataSource();

    public RechnungspositionenlisteDataSource Rechnungspositionenliste { get; } = new RechnungspositionenlisteDataSource();

    public RechnungskorrekturlisteDataSource Rechnungskorrekturliste { get; } = new RechnungskorrekturlisteDataSource();

    public RechnungskorrekturpositionenlisteDataSource Rechnungskorrekturpositionenliste { get; } = new RechnungskorrekturpositionenlisteDataSource();

    public StornobeleglisteDataSource Stornobelegliste { get; } = new StornobeleglisteDataSource();

    public StornobelegPositionenlisteDataSource Stornobelegpositionenliste { get; } = new StornobelegPositionenlisteDataSource();

    /// <summary>The external receipts, built when first asked for (building it reads the Amazon marketplaces).</summary>
    public ExternerBeleglisteDataSource ExterneRechnungsliste => _externeRechnungsliste ??= new ExternerBeleglisteDataSource();

    public ExternerBelegPositionenlisteDataSource ExterneRechnungspositionen { get; } = new ExternerBelegPositionenlisteDataSource();

    /// <summary>The order positions of the list view <paramref name="id"/>; null gives the window's fixed list.</summary>
    public AuftragspositionenlisteDataSource RequestAuftragspositionenlisteDataSource(string? id)
    {
        if (id is null) return Auftragspositionenliste;

        if (!_auftragspositionenlisteCustom.TryGetValue(id, out var customListe))
        {
            customListe = new AuftragspositionenlisteDataSource();
            _auftragspositionenlisteCustom.Add(id, customListe);
        }

        return customListe;
    }

    /// <summary>The invoice positions of the list view <paramref name="id"/>; null gives the window's fixed list.</summary>
    public RechnungspositionenlisteDataSource RequestRechnungspositionenlisteDataSource(string? id)
    {
        if (id is null) return Rechnungspositionenliste;

        if (!_rechnungspositionenlisteCustom.TryGetValue(id, out var customListe))
        {
            customListe = new RechnungspositionenlisteDataSource();
            _rechnungspositionenlisteCustom.Add(id, customListe);
        }

        return customListe;
    }

    /// <summary>The invoice correction positions of the list view <paramref name="id"/>; null gives the window's fixed list.</summary>
    public RechnungskorrekturpositionenlisteDataSource RequestRechnungskorrekturpositionenlisteDataSource(string? id)
    {
        if (id is null) return Rechnungskorrekturpositionenliste;

        if (!_rechnungskorrekturpositionenlisteCustom.TryGetValue(id, out var customListe))
        {
            customListe = new RechnungskorrekturpositionenlisteDataSource();
            _rechnungskorrekturpositionenlisteCustom.Add(id, customListe);
        }

        return customListe;
    }

    /// <summary>The cancellation document positions of the list view <paramref name="id"/>; null gives the window's fixed list.</summary>
    public StornobelegPositionenlisteDataSource RequestStornobelegPositionenlisteDataSource(string? id)
    {
        if (id is null) return Stornobelegpositionenliste;

        if (!_stornobelegPositionenlisteCustom.TryGetValue(id, out var customListe))
        {
            customListe = new StornobelegPositionenlisteDataSource();
            _stornobelegPositionenlisteCustom.Add(id, customListe);
        }

        return customListe;
    }

    /// <summary>Loads the orders again (after an action changed them).</summary>
    public void RefreshAuftrag()
    {
        Auftragsliste.Refresh();
    }

    /// <summary>Loads the invoices again (after an action changed them).</summary>
    public void RefreshRechnung()
    {
        Rechnungsliste.Refresh();
    }

    /// <summary>Loads the invoice corrections again (after an action changed them).</summary>
    public void RefreshRechnungskorrektur()
    {
        Rechnungskorrekturliste.Refresh();
    }

    /// <summary>Loads the cancellation documents again (after an action changed them).</summary>
    public void RefreshStornobeleg()
    {
        Stornobelegliste.Refresh();
    }

    /// <summary>Loads the external receipts again (after an action changed them).</summary>
    public void RefreshExterneRechnung()
    {
        ExterneRechnungsliste.Refresh();
    }

    /// <summary>Loads every list again.</summary>
    public void Refresh()
    {
        RefreshAuftrag();
        RefreshRechnung();
        RefreshRechnungskorrektur();
        RefreshStornobeleg();
        RefreshExterneRechnung();
    }

    public void Dispose()
    {
        Auftragsliste.Dispose();
        Rechnungsliste.Dispose();
        Auftragspositionenliste.Dispose();
        Rechnungspositionenliste.Dispose();
        Rechnungskorrekturliste.Dispose();
        Rechnungskorrekturpositionenliste.Dispose();
        Stornobelegliste.Dispose();
        Stornobelegpositionenliste.Dispose();
        _externeRechnungsliste?.Dispose();
        ExterneRechnungspositionen.Dispose();
        foreach (var liste in _auftragspositionenlisteCustom.Values) liste.Dispose();
        foreach (var liste in _rechnungspositionenlisteCustom.Values) liste.Dispose();
        foreach (var liste in _rechnungskorrekturpositionenlisteCustom.Values) liste.Dispose();
        foreach (var liste in _stornobelegPositionenlisteCustom.Values) liste.Dispose();
    }
}
