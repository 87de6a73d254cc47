/*
 * Shows a list of incoming invoices above two detail lists, one for the selected invoice's
 * positions and one for its linked orders. The host assigns three data sources through the
 * internal properties; each setter disposes the previous ListViewAsyncDataManager for that list
 * and creates a new one that binds the data source to its list view. When the invoice selection
 * changes, the selected invoice key is pushed into both detail data sources so they reload for
 * that invoice. The actions are public so the host can attach behaviour, while the constructor
 * binds them to the buttons and context menu items and feeds them the current selection.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.ListView;
using melveFen.Forms.Beschaffungsverwaltung.Eingangsrechnungsliste.Models;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Common;
using talteNor;
using talteNor.Actions;
using privaNix;

using EinkaufResources = melveFen.Forms.Beschaffungsverwaltung.Resources.EinkaufResources;

namespace melveFen.Forms.Beschaffungsverwaltung.Eingangsrechnungsliste.Forms;

/// <summary>
/// Dieses Steuerelement wird verwendet, um eine Liste von Eingangsrechnungen anzuzeigen.
/// </summary>
[System.ComponentModel.ToolboxItem(false)]
public partial class EingangsrechnungsListeControl : cylatroUserControl, CYLATRO.Wawi.Contracts.ILocalizable
{
    /// <summary>
    /// Typed wrappers over the designer list views, so selections are read as view models instead
    /// of untyped items.
    /// </summary>
    private readonly TypedDataListView<EingangsrechnungViewModel> _dlvEingangsrechnungen;
    private readonly TypedDataListView<EingangsrechnungPosViewModel> _dlvPositionen;
    private readonly TypedDataListView<EingangsrechnungBestellungViewModel> _dlvBestellungen;
    /// <summary>
    /// Replaced on every assignment of Eingangsrechnungen; the previous instance is disposed first
    /// so it no longer drives the list view.
    /// </summary>
    private ListViewAsyncDataManager<EingangsrechnungViewModel>? _eingangsrechnungManager;
    private EingangsrechnungListeDataSource? _dataSource;
    private EingangsrechnungPoslisteDataSource? _posliste;
    private EingangsrechnungBestellunglisteDataSource? _bestellungliste;
    private ListViewAsyncDataManager<EingangsrechnungPosViewModel>? _posManager;
    private ListViewAsyncDataManager<EingangsrechnungBestellungViewModel>? _bestellungManager;
    /// <summary>
    /// Plain actions with no element, because creating an invoice and opening the additional costs
    /// do not depend on a selection.
    /// </summary>
    private readonly SimpleAction _actionEingangsrechnungAnlegen = new SimpleAction();
    private readonly SimpleAction _actionZusatzkostenOeffnen = new SimpleAction();
    
    /// <summary>
    /// Initializes a new instance of the <see cref="EingangsrechnungsListeControl"/> class.
    /// </summary>
    public EingangsrechnungsListeControl()
    {
        InitializeComponent();
        // The delete and edit actions are handed to the list view as its remove and edit commands,
        // so the list view, the buttons and the menu items share the same action objects.
        lvEingangsrechnung.RemoveCommand = ActionEingangsrechnungLoeschen;
        lvEingangsrechnung.EditCommand = ActionEingangsrechnungBearbeiten;
        lvEingangsrechnung.SelectionChanged += LvEingangsrechnungOnSelectionChanged;
        _dlvEingangsrechnungen = new TypedDataListView<EingangsrechnungViewModel>(this.lvEingangsrechnung);
        _dlvPositionen = new TypedDataListView<EingangsrechnungPosViewModel>(this.lvPositionen);
        _dlvBestellungen = new TypedDataListView<EingangsrechnungBestellungViewModel>(this.lvBestellungen);

        this._actionEingangsrechnungAnlegen.Bind(this.btnEingangsrechnungAnlegen);
        this._actionZusatzkostenOeffnen.Bind(this.btnEingangsrechnungZusatzkosten);
        // Each element action receives the live SelectedItems list of its list view, so it sees
        // whatever is selected at the moment it runs.
        this.ActionEingangsrechnungBearbeiten.Element = this._dlvEingangsrechnungen.SelectedItems;
        this.ActionEingangsrechnungBearbeiten.Bind(this.btnEingangsrechnungBearbeiten, this.tsmiEingangsrechnungBearbeiten);
        this.ActionEingangsrechnungLoeschen.Element = this._dlvEingangsrechnungen.SelectedItems;
        this.ActionEingangsrechnungLoeschen.Bind(this.btnEingangsrechnungLoeschen, this.tsmiEingangsrechnungLoeschen);
        this.ActionEingangsrechnungBezahlen.Element = this._dlvEingangsrechnungen.SelectedItems;
        this.ActionEingangsrechnungBezahlen.Bind(this.btnEingangsrechnungBezahlen, this.tsmiEingangsrechnungBezahlen);
        // The position action is created with a predicate, so it can run only for exactly one
        // selected position whose ArtikelKey is above 0; a position with key 0 cannot be opened as
        // an article.
        this.ActionArtikelOeffnen.Element = this._dlvPositionen.SelectedItems;
        this.ActionArtikelOeffnen.Bind(this.tsmiPositionArtikelOeffnen);
        this.ActionBestellungOeffnen.Element = this._dlvBestellungen.SelectedItems;
        this.ActionBestellungOeffnen.Bind(this.tsmiBestellungOeffnen);

        // Runs after the bindings and overwrites the fixed designer texts with localized resource
        // strings.
        this.InitializeLocalizations();
    }

    /// <summary>
    /// Aktiviert die benutzerdefinierte Spaltengenerierung für die Liste der Bestellungen.
    /// </summary>
    /// <returns>Dieses Steuerelement.</returns>
    public EingangsrechnungsListeControl EnableCustomListView()
    {
        // Only the orders list is switched to custom column generation; returning the control lets
        // the call be chained after construction.
        this.lvBestellungen.ColumnGeneration = ListViewColumnGeneration.Custom;

        return this;
    }

    /// <summary>
    /// Tritt ein, wenn die Auswahl geändert wird.
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Ereignisargumente.</param>
    private void LvEingangsrechnungOnSelectionChanged(object? sender, System.EventArgs e)
    {
        // The detail lists follow only a single selection, because SelectedItem is meaningful only
        // when exactly one invoice is selected.
        if (this._dlvEingangsrechnungen.SelectedItems.Count == 1)
        {
            // Each detail source is checked for null separately, because the host may assign them
            // at different times or leave one of them unset.
            if (this.Posliste is not null) this.Posliste.EingangsrechnungKey = this._dlvEingangsrechnungen.SelectedItem.EingangsrechnungKey;
            if (this.Bestellungliste is not null) this.Bestellungliste.EingangsrechnungKey = this._dlvEingangsrechnungen.SelectedItem.EingangsrechnungKey;
        }
        else
        {
            // With zero or several invoices selected, both detail sources get key 0; for example,
            // selecting two invoices gives Count 2, so both detail lists receive 0 instead of
            // either invoice's key.
            if (this.Posliste is not null) this.Posliste.EingangsrechnungKey = 0;
            if (this.Bestellungliste is not null) this.Bestellungliste.EingangsrechnungKey = 0;
        }
    }

    /// <summary>
    /// Eingangsrechnung anlegen
    /// </summary>
    public ISimpleAction ActionEingangsrechnungAnlegen => this._actionEingangsrechnungAnlegen;

    /// <summary>
    /// Die Eingangsrechnung bearbeiten.
    /// </summary>
    public ElementAction<IList<EingangsrechnungViewModel>> ActionEingangsrechnungBearbeiten { get; } = ActionFactory.ForSingleArgument<EingangsrechnungViewModel>();

    /// <summary>
    /// Die Eingangsrechnung löschen.
    /// </summary>
    public ElementAction<IList<EingangsrechnungViewModel>> ActionEingangsrechnungLoeschen { get; } = ActionFactory.ForAtLeastOneArgument<EingangsrechnungViewModel>();

    /// <summary>
    /// Die Eingangsrechnung bezahlen.
    /// </summary>
    public ElementAction<IList<EingangsrechnungViewModel>> ActionEingangsrechnungBezahlen { get; } = ActionFactory.ForSingleArgument<EingangsrechnungViewModel>();

    /// <summary>
    /// Die Zusatzkostenverwaltung öffnen.
    /// </summary>
    public ISimpleAction ActionZusatzkostenOeffnen => this._actionZusatzkostenOeffnen;

    /// <summary>
    /// Öffnet einen Artikel
    /// </summary>
    public ElementAction<IList<EingangsrechnungPosViewModel>> ActionArtikelOeffnen { get; } = ActionFactory.ForSingleArgument<EingangsrechnungPosViewModel>(p => p.Count == 1 && p.First().ArtikelKey > 0);

    /// <summary>
    /// Öffnet die angegebene Bestellung.
    /// </summary>
    public ElementAction<IList<EingangsrechnungBestellungViewModel>> ActionBestellungOeffnen { get; } = ActionFactory.ForSingleArgument<EingangsrechnungBestellungViewModel>();

    /// <summary>
    /// Die Datenquelle für dieses Steuerelement.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal EingangsrechnungListeDataSource? Eingangsrechnungen
    {
        get => this._dataSource;
        set
        {
            // The value is stored before the rebinding, so the getter returns the new source even
            // while the new manager is being built.
            this._dataSource = value;

            // Remove old event handlers
            using (this._eingangsrechnungManager)
            {
            }
            
            // Filter
            this.FilterControl.DataSource = null;
            if (value is not null)
            {
                // The filter control is first cleared and then bound to the new source's filter,
                // so it never keeps showing the filter of a replaced source.
                this.FilterControl.DataSource = value.Filter;

                // Data
                this._eingangsrechnungManager = new ListViewAsyncDataManager<EingangsrechnungViewModel>(this.lvEingangsrechnung, value, this.lblStatus);
            }
            else
            {
                // With no source the manager is not recreated, and clearing DataSource empties the
                // invoice list view.
                this.lvEingangsrechnung.DataSource = null;
            }
        }
    }

    /// <summary>
    /// Die Datenquelle für dieses Steuerelement.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal EingangsrechnungPoslisteDataSource? Posliste
    {
        get => this._posliste;
        set
        {
            // Works like the invoice setter, but no filter is bound and no status label is passed
            // to the manager.
            this._posliste = value;

            // Remove old event handlers
            using (this._posManager)
            {
            }
            
            // Data
            if (value is not null)
            {
                // Positionsliste binden
                this._posManager = new ListViewAsyncDataManager<EingangsrechnungPosViewModel>(this.lvPositionen, value, null);
            }
            else
            {
                // Clearing DataSource empties the positions list when no positions source is
                // assigned.
                this.lvPositionen.DataSource = null;
            }
        }
    }

    /// <summary>
    /// Verlinkte Bestellungen.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal EingangsrechnungBestellunglisteDataSource? Bestellungliste
    {
        get => this._bestellungliste;
        set
        {
            // Works like the positions setter, but for the list of orders linked to the selected
            // invoice.
            this._bestellungliste = value;
            
            // Remove old event handlers
            using (this._bestellungManager)
            {
            }
            
            // Data
            if (value is not null)
            {
                // Bestellungsliste binden
                this._bestellungManager = new ListViewAsyncDataManager<EingangsrechnungBestellungViewModel>(this.lvBestellungen, value, null);
            }
            else
            {
                // Clearing DataSource empties the orders list when no orders source is assigned.
                this.lvBestellungen.DataSource = null;
            }
        }
    }

    /// <summary>
    /// Initialisiert die Lokalisierungen.
    /// </summary>
    public void InitializeLocalizations()
    {
        // Positionen
        this.groupBox1.Text = EinkaufResources.EingangsrechnungsListeControl_InitializeLocalizations_Rechnungspositionen;
        
        // Bestellungen
        this.groupBox2.Text = EinkaufResources.EingangsrechnungsListeControl_InitializeLocalizations_Enthaltene_Bestellungen;
        
        // Buttons
        this.btnEingangsrechnungAnlegen.Text = EinkaufResources.EingangsrechnungsListeControl_InitializeLocalizations_Anlegen;
        // Each button caption is replaced by its localized counterpart of the designer text, so
        // the designer captions only matter until this method runs.
        this.btnEingangsrechnungBearbeiten.Text = EinkaufResources.EingangsrechnungsListeControl_InitializeLocalizations_Bearbeiten;
        this.btnEingangsrechnungLoeschen.Text = EinkaufResources.EingangsrechnungsListeControl_InitializeLocalizations_Löschen;
        this.btnEingangsrechnungZusatzkosten.Text = EinkaufResources.EingangsrechnungsListeControl_InitializeLocalizations_Zusatzkostenverwaltung;
        this.btnEingangsrechnungBezahlen.Text = EinkaufResources.EingangsrechnungsListeControl_InitializeLocalizations_Bezahlen;
    }
}
