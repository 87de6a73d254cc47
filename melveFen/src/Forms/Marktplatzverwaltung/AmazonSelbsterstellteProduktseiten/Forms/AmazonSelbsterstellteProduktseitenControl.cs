/*
 * Shows self-created product pages in a list with a filter bar, an error message box and action
 * buttons. The constructor builds the designer controls and wraps the list view in a typed view.
 * It then binds each action to a button or menu item, routes every action's Run to one shared
 * tools object, and loads the resource texts. Assigning DataSource gives its filter to the filter
 * control and creates a new async data manager for the list view and summary label. A selection
 * change fires an internal action that shows the error message of a single selected row.
 */
using privaNix;
using talteNor.Actions;
using melveFen.Classes.ListView;
using melveFen.Classes.Marktplatzverwaltung.Amazon;
using melveFen.Forms.Marktplatzverwaltung.AmazonSelbsterstellteProduktseiten.Models;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Wawi.Contracts;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonSelbsterstellteProduktseiten.Forms;

[ToolboxItem(false)]
public partial class AmazonSelbsterstellteProduktseitenControl : cylatroUserControl, ILocalizable
{
    /// <summary>
    /// Typed wrapper around the designer's dataListView; every element-based action reads its
    /// selection through this.
    /// </summary>
    private readonly TypedDataListView<AmazonSelbsterstelleProduktseiteViewModel> _typedDataListView;
    /// <summary>
    /// Created in InitializeActions and shared by all action handlers.
    /// </summary>
    private AmazonSelbsterstellteProduktseitenTools? _amazonSelbsterstellteProduktseitenTools;
    /// <summary>
    /// Replaced on every DataSource assignment; the previous instance is disposed first.
    /// </summary>
    private ListViewAsyncDataManager<AmazonSelbsterstelleProduktseiteViewModel>? _listViewAsyncDataManager;
    private AmazonSelbsterstellteProduktseitenListDatasource? _dataSource;

    /// <summary>
    /// Each element action below is later given the list's selected items as its Element; the two
    /// SimpleActions take no element.
    /// </summary>
    private readonly ElementAction<IList<AmazonSelbsterstelleProduktseiteViewModel>> _actionArtikelErneutAnAmazonSenden = ActionFactory.ForAtLeastOneArgument<AmazonSelbsterstelleProduktseiteViewModel>();
    private readonly ElementAction<IList<AmazonSelbsterstelleProduktseiteViewModel>> _actionArtikelOeffnen = ActionFactory.ForSingleArgument<AmazonSelbsterstelleProduktseiteViewModel>();
    private readonly ElementAction<IList<AmazonSelbsterstelleProduktseiteViewModel>> _actionBearbeiten = ActionFactory.ForSingleArgument<AmazonSelbsterstelleProduktseiteViewModel>();
    private readonly ElementAction<IList<AmazonSelbsterstelleProduktseiteViewModel>> _actionFehlermeldungenAnzeigen = ActionFactory.ForSingleArgument<AmazonSelbsterstelleProduktseiteViewModel>();
    private readonly ElementAction<IList<AmazonSelbsterstelleProduktseiteViewModel>> _actionLoeschen = ActionFactory.ForAtLeastOneArgument<AmazonSelbsterstelleProduktseiteViewModel>();
    private readonly SimpleAction _actionProduktseiteErstellen = new SimpleAction();
    private readonly ElementAction<IList<AmazonSelbsterstelleProduktseiteViewModel>> _actionTestvorlagenErzeugen = ActionFactory.ForAnyArguments<AmazonSelbsterstelleProduktseiteViewModel>();
    private readonly ElementAction<IList<AmazonSelbsterstelleProduktseiteViewModel>> _actionVerknuepfteFelderAktualisieren = ActionFactory.ForAtLeastOneArgument<AmazonSelbsterstelleProduktseiteViewModel>();
    private readonly ElementAction<IList<AmazonSelbsterstelleProduktseiteViewModel>> _actionSelectionChanged = ActionFactory.ForAtLeastOneArgument<AmazonSelbsterstelleProduktseiteViewModel>();
    private readonly SimpleAction _actionVerzeichnisAuswaehlen = new SimpleAction();

    /// <summary>
    /// The order matters: the typed wrapper needs dataListView from InitializeComponent, and
    /// InitializeBindings reads the wrapper's SelectedItems.
    /// </summary>
    public AmazonSelbsterstellteProduktseitenControl()
    {
        this.InitializeComponent();

        this._typedDataListView = new TypedDataListView<AmazonSelbsterstelleProduktseiteViewModel>(this.dataListView);

        this.InitializeBindings();
        this.InitializeActions();
        this.InitializeLocalizations();
    }

    /// <summary>
    /// Switches column generation to custom and returns the same instance so it can be chained
    /// after construction.
    /// </summary>
    public AmazonSelbsterstellteProduktseitenControl EnableCustomListView()
    {
        dataListView.ColumnGeneration = ListViewColumnGeneration.Custom;

        return this;
    }
    
    public AmazonSelbsterstellteProduktseitenListDatasource? DataSource
    {
        get => this._dataSource;
        // The backing field is set before the old manager is disposed, so a getter call during
        // that disposal already returns the new value.
        set
        {
            this._dataSource = value;

            // On the first assignment there is no manager yet, so this is skipped.
            this._listViewAsyncDataManager?.Dispose();

            if (value != null)
            {
                this.amazonItemListFilterControl.DataSource = value.Filter;
                // The new manager is given the list view, the data source and the summary label,
                // so the summary text is tied to this source.
                this._listViewAsyncDataManager = new ListViewAsyncDataManager<AmazonSelbsterstelleProduktseiteViewModel>(this.dataListView, value, this.labelSummary);
            }
            else
            {
                // Clearing to null empties both the list and the filter control instead of leaving
                // the old rows visible.
                this.dataListView.DataSource = null!;
                this.amazonItemListFilterControl.DataSource = null!;
            }
        }
    }

    /// <summary>
    /// Wraps the read-only error text box so the selection handler can set it directly.
    /// </summary>
    private string Fehlermeldung
    {
        get => this.tbFehlermeldung.Text;
        set => this.tbFehlermeldung.Text = value;
    }

    private void InitializeBindings()
    {
        // The list's edit command and the Bearbeiten button share one action, so both run the same
        // handler on the same selection.
        this.dataListView.EditCommand = _actionBearbeiten;

        this._actionArtikelOeffnen.Element = this._typedDataListView.SelectedItems;
        this._actionArtikelOeffnen.Bind(this.artikelOeffnenToolStripMenuItem);

        this._actionFehlermeldungenAnzeigen.Element = this._typedDataListView.SelectedItems;
        this._actionFehlermeldungenAnzeigen.Bind(this.fehlermeldungenAnzeigenToolStripMenuItem);

        this._actionVerknuepfteFelderAktualisieren.Element = this._typedDataListView.SelectedItems;
        this._actionVerknuepfteFelderAktualisieren.Bind(this.verknuepfteFelderAktualisierenToolStripMenuItem);

        this._actionTestvorlagenErzeugen.Element = this._typedDataListView.SelectedItems;
        this._actionTestvorlagenErzeugen.Bind(this.splitButtonTestvorlagenErzeugen);

        this._actionBearbeiten.Element = this._typedDataListView.SelectedItems;
        this._actionBearbeiten.Bind(this.buttonBearbeiten);

        this._actionLoeschen.Element = this._typedDataListView.SelectedItems;
        this._actionLoeschen.Bind(this.buttonLoeschen);

        this._actionArtikelErneutAnAmazonSenden.Element = this._typedDataListView.SelectedItems;
        this._actionArtikelErneutAnAmazonSenden.Bind(this.artikelErneutAnAmazonSendenToolStripMenuItem);

        // These two SimpleActions are bound without an Element, so their handlers receive no
        // selected items.
        this._actionVerzeichnisAuswaehlen.Bind(this.verzeichnisAuswaehlenToolStripMenuItem);
        this._actionProduktseiteErstellen.Bind(this.buttonProduktseiteErstellen);

        // This action is bound to no control; dataListView_SelectionChanged is its only trigger.
        this._actionSelectionChanged.Element = this._typedDataListView.SelectedItems;

        this.dataListView.SelectionChanged += this.dataListView_SelectionChanged;
    }

    private void InitializeActions()
    {
        // The lambda reads DataSource each time it is called, so a refresh always reaches the
        // source that is current at that moment. When no source is set, nothing is refreshed.
        this._amazonSelbsterstellteProduktseitenTools = new AmazonSelbsterstellteProduktseitenTools(() => this.DataSource?.Refresh());

        this._actionArtikelOeffnen.Run += this._amazonSelbsterstellteProduktseitenTools.ArtikelOeffnen;

        this._actionFehlermeldungenAnzeigen.Run += this._amazonSelbsterstellteProduktseitenTools.FehlermeldungenAnzeigen;

        this._actionVerknuepfteFelderAktualisieren.Run += this._amazonSelbsterstellteProduktseitenTools.VerknuepfteFelderAktualisieren;

        this._actionTestvorlagenErzeugen.Run += this._amazonSelbsterstellteProduktseitenTools.TestvorlagenErzeugen;
        this._actionProduktseiteErstellen.Run += this._amazonSelbsterstellteProduktseitenTools.ProduktseiteErstellen;

        this._actionBearbeiten.Run += this._amazonSelbsterstellteProduktseitenTools.Bearbeiten;

        this._actionLoeschen.Run += this._amazonSelbsterstellteProduktseitenTools.Loeschen;

        this._actionArtikelErneutAnAmazonSenden.Run += this._amazonSelbsterstellteProduktseitenTools.ArtikelErneutAnAmazonSenden;

        this._actionVerzeichnisAuswaehlen.Run += this._amazonSelbsterstellteProduktseitenTools.VerzeichnisAuswahlen;

        // Unlike the other actions, this one is handled inside the control and only updates the
        // error box.
        this._actionSelectionChanged.Run += this.SetFehlermeldung;
    }

    /// <summary>
    /// Only a single selected row shows its message. For example, one selected row shows its
    /// Errormessage, while zero or three rows clear the box so that no message is shown for an
    /// unclear selection.
    /// </summary>
    private void SetFehlermeldung(object? sender, ActionRunEventArgs<IList<AmazonSelbsterstelleProduktseiteViewModel>> actionRunEventArgs)
    {
        if (actionRunEventArgs.Element.Count != 1)
        {
            this.Fehlermeldung = string.Empty;
        }
        else
        {
            this.Fehlermeldung = actionRunEventArgs.Element.Single().Errormessage;
        }
    }

    private void dataListView_SelectionChanged(object? sender, EventArgs e)
    {
        // The action is marked enabled right before it is fired, so each selection change updates
        // the error box whatever state the action had before.
        this._actionSelectionChanged.Enabled = true;

        this._actionSelectionChanged.Fire();
    }

    /// <summary>
    /// Public through ILocalizable and also called from the constructor; it overwrites the designer
    /// texts with resource strings. The designer's placeholder labelSummary text is not replaced
    /// here.
    /// </summary>
    [SuppressMessage("ReSharper", "LocalizableElement", Justification = "Not localized fields")]
    public void InitializeLocalizations()
    {
        // Replaces the designer's fixed German empty-list text with the localized resource.
        this.dataListView.EmptyListMessage = melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources.DataListView_EmptyListMessage;

        this.artikelErneutAnAmazonSendenToolStripMenuItem.Text = melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources.ToolStripMenuItem_Artikel_Erneut_An_Amazon_Senden;
        this.artikelOeffnenToolStripMenuItem.Text = melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources.ToolStripMenuItem_Artikel_Oeffnen;
        this.fehlermeldungenAnzeigenToolStripMenuItem.Text = melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources.ToolStripMenuItem_Fehlermeldung_Anzeigen;
        this.verknuepfteFelderAktualisierenToolStripMenuItem.Text = melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources.ToolStripMenuItem_Verknuepfte_Felder_Aktualisieren;

        this.buttonBearbeiten.Text = melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources.Button_Bearbeiten;
        this.buttonLoeschen.Text = melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources.Button_Loeschen;
        this.buttonProduktseiteErstellen.Text = melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources.Button_Produktseite_Erstellen;
        this.splitButtonTestvorlagenErzeugen.Text = melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources.SplitButton_Testvorlage_Erzeugen;

        this.verzeichnisAuswaehlenToolStripMenuItem.Text = melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources.ToolStripMenuItem_Verzeichnis_Auswaehlen;

        // The group box caption is localized as well, while its text box content comes only from
        // SetFehlermeldung.
        this.gbFehlerBox.Text = melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources.GroupBox_Fehlermeldung;
    }
}
