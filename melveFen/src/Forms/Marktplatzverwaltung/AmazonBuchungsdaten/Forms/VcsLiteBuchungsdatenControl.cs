/*
 * Shows a list of booking records above a tabbed detail area with line items and history, and
 * exposes the record actions through public properties. Setting DataSource hands its filter to the
 * filter control and creates one async list manager per list view, fed by the main source or one
 * of its two nested detail sources. When exactly one record is selected and a detail tab is
 * visible, that record's Identifier and UserId are copied into the visible tab's detail filter,
 * and switching tabs repeats this for the newly shown tab. Five actions read the shared
 * SelectedItems list to enable the button and menu item bound to them. The constructor runs
 * designer setup, then action binding, then event wiring, then localization, and the host must set
 * DataSource before any list is fed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using talteNor.Actions;
using melveFen.Classes.ListView;
using melveFen.Forms.Marktplatzverwaltung.AmazonBuchungsdaten.Models;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Wawi.Contracts;
using privaNix;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonBuchungsdaten.Forms;

/// <summary>
/// Stellt die Ansicht der Marktplatzkorrekturtabellen mit ihren Details dar.
/// </summary>
[ToolboxItem(false)]
public class VcsLiteBuchungsdatenControl : cylatroUserControl, ILocalizable
{
    #region Fields

    /// <summary>
    /// Created in InitializeListviewsAndDatasources; its SelectedItems list is the element of five
    /// actions and is read by PositionsChanged and HistoryChanged.
    /// </summary>
    private TypedDataListView<VcsLiteBuchungsdatenViewModel> _typedDataListViewBuchungsdaten;
    /// <summary>
    /// Backing field of DataSource; it stays null until the host sets it, and both detail handlers
    /// return early while it is null.
    /// </summary>
    private VcsLiteBuchungsdatenDatasource                   _dataSource;
    /// <summary>
    /// Connects dlvBuchungsdaten to the data source and its label; it is replaced on every
    /// DataSource assignment and disposed in Dispose.
    /// </summary>
    private ListViewAsyncDataManager<VcsLiteBuchungsdatenViewModel>              _listViewAsyncDataManagerBuchungsdaten;
    /// <summary>
    /// This and the next manager feed the two detail tabs from the nested sources whose filters the
    /// selection handlers set.
    /// </summary>
    private ListViewAsyncDataManager<VcsLiteBuchungsdatenPositionenViewModel>    _listViewAsyncDataManagerPositionen;
    private ListViewAsyncDataManager<VcsLiteBuchungsdatenPositionenHistoryViewModel> _listViewAsyncDataManagerPositionenHistory;

    #endregion

    #region Actions

    /// <summary>
    /// Enabled only for exactly one selected record that has an external document id.
    /// </summary>
    private readonly ElementAction<IList<VcsLiteBuchungsdatenViewModel>> _actionOpenExternalDocument = ActionFactory.ForSingleArgument<VcsLiteBuchungsdatenViewModel>(item => item.First().ExternerBelegId != null);
    /// <summary>
    /// Enabled only for exactly one selected record whose order id list is not empty.
    /// </summary>
    private readonly ElementAction<IList<VcsLiteBuchungsdatenViewModel>> _actionOpenSalesOrder = ActionFactory.ForSingleArgument<VcsLiteBuchungsdatenViewModel>(item => item.First().OrderIdList.Any());
    /// <summary>
    /// Enabled when at least one record is selected and at least one of the selected records has a
    /// Schweregrad above zero. Records at zero in the same selection do not disable it.
    /// </summary>
    private readonly ElementAction<IList<VcsLiteBuchungsdatenViewModel>> _korrekturAusgewaehlteAction = ActionFactory.ForAtLeastOneArgument<VcsLiteBuchungsdatenViewModel>(item => item.Any(vcs => vcs.Schweregrad > 0));
    /// <summary>
    /// Enabled for exactly one selected record that is flagged for manual processing, or whose
    /// errors are ignored in favour of manual processing.
    /// </summary>
    private readonly ElementAction<IList<VcsLiteBuchungsdatenViewModel>> _actionManuellVerarbeiten = ActionFactory.ForSingleArgument<VcsLiteBuchungsdatenViewModel>(item => item != null && (item.First().ManuellVerarbeiten || item.First().IgnoriereFehlerVerarbeiteManuell));
    /// <summary>
    /// This action does not depend on the selection, so it is never bound to the selected items.
    /// </summary>
    private readonly SimpleAction                                       _korrekturAlleAction  = new SimpleAction();
    /// <summary>
    /// Enabled for exactly one selected record.
    /// </summary>
    private readonly ElementAction<IList<VcsLiteBuchungsdatenViewModel>> _actionAmazonUebersichtOeffnen = ActionFactory.ForSingleArgument<VcsLiteBuchungsdatenViewModel>(item => item.Any());

    #endregion

    /// <summary>
    /// Konstruktor für <see cref="VcsLiteBuchungsdatenControl"/>
    /// </summary>
    public VcsLiteBuchungsdatenControl()
    {
        // This must run first because the next calls use the list views, buttons and menu items it
        // creates.
        InitializeComponent();
        // This creates _typedDataListViewBuchungsdaten, which the selection handlers added below
        // read, so it must come before they are attached.
        InitializeListviewsAndDatasources();
        // Both handlers run on every selection change, but each returns early unless its own tab
        // is active. So only the visible detail list has its filter updated.
        dlvBuchungsdaten.SelectionChanged += (_, _) => PositionsChanged();
        dlvBuchungsdaten.SelectionChanged += (_, _) => HistoryChanged();
        // A tab switch refreshes the newly shown tab, because the selection handlers skipped it
        // while it was hidden.
        tcDetailansicht.SelectedIndexChanged += TabChanged;
        // Runs last so the resource texts replace the texts that InitializeComponent set.
        InitializeLocalizations();
    }

    #region Properties

    /// <summary>
    /// Gibt die <see cref="IElementAction{T}"/>-Aktion für das Öffnen des externen Belegs zurück.
    /// </summary>
    public IElementAction<IList<VcsLiteBuchungsdatenViewModel>> ActionOpenExternalDocument => _actionOpenExternalDocument;

    /// <summary>
    /// Gibt die <see cref="IElementAction{T}"/>-Aktion für das Öffnen des Auftrags zurück.
    /// </summary>
    public IElementAction<IList<VcsLiteBuchungsdatenViewModel>> ActionOpenSalesOrder => _actionOpenSalesOrder;

    /// <summary>
    /// Gibt die <see cref="IElementAction{T}"/>-Aktion zum Öffnen des Übersichtsdialogs für Amazon zurück.
    /// </summary>
    public IElementAction<IList<VcsLiteBuchungsdatenViewModel>> ActionAmazonUebersichtOeffnen => _actionAmazonUebersichtOeffnen;

    /// <summary>
    /// Gibt die <see cref="VcsLiteBuchungsdatenDatasource"/>-Datenquelle zurück oder legt sie fest.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public VcsLiteBuchungsdatenDatasource DataSource
    { 
        get => _dataSource;

        set
        {
            // Each old list manager is disposed before a new one is created, so only one manager
            // feeds each list view at a time.
            _dataSource = value;
            // The null-conditional calls cover the first assignment, when no managers exist yet.
            _listViewAsyncDataManagerBuchungsdaten?.Dispose();
            _listViewAsyncDataManagerPositionen?.Dispose();
            _listViewAsyncDataManagerPositionenHistory?.Dispose();

            if (value != null)
            {
                // The filter control is given the new filter before the managers are created, so
                // both work on the same filter instance.
                _vcsLiteBuchungsdatenFilterControl.DataSource = value.Filter;
                // The main manager uses the data source object itself as its source, together with
                // the records list and its label.
                _listViewAsyncDataManagerBuchungsdaten = new ListViewAsyncDataManager<VcsLiteBuchungsdatenViewModel>(dlvBuchungsdaten, value, lblAnzahlBuchungsdaten);
                // The detail managers take the nested sources, whose Filter objects
                // PositionsChanged and HistoryChanged write to.
                _listViewAsyncDataManagerPositionen = new ListViewAsyncDataManager<VcsLiteBuchungsdatenPositionenViewModel>(dlvPositionen, value.VcsLiteBuchungsdatenPositionenDatasource, lblAnzahlPositionen);
                _listViewAsyncDataManagerPositionenHistory = new ListViewAsyncDataManager<VcsLiteBuchungsdatenPositionenHistoryViewModel>(dlvPositionenHistory, value.VcsLiteBuchungsdatenPositionenHistoryDatasource, lblAnzahlPositionenHistory);
            }
            else
            {
                // With no data source the records list and the filter control are cleared. Because
                // the managers above were disposed, no further loads reach the lists.
                dlvBuchungsdaten.DataSource = null;
                _vcsLiteBuchungsdatenFilterControl.DataSource = null;
            }
        }
    }

    /// <summary>
    /// Gibt die <see cref="IElementAction{T}"/>-Aktion zum Korrigieren der ausgewählten Zeilen zurück.
    /// </summary>
    public IElementAction<IList<VcsLiteBuchungsdatenViewModel>> ActionKorrekturAusgewaehlte => _korrekturAusgewaehlteAction;

    /// <summary>
    /// Gibt die <see cref="IElementAction{T}"/>-Aktion zum manuellen Verarbeiten der gewählten Zeile zurück.
    /// </summary>
    public IElementAction<IList<VcsLiteBuchungsdatenViewModel>> ActionManuellVerarbeiten => _actionManuellVerarbeiten;

    /// <summary>
    /// Gibt die <see cref="ISimpleAction"/>-Aktion zum Korrigieren aller Zeilen zurück.
    /// </summary>
    public ISimpleAction ActionKorrekturAlle => _korrekturAlleAction;

    #endregion

    #region Methods

    /// <summary>
    /// Refreshes a detail tab when it becomes visible, because the selection handlers skip
    /// whichever tab is hidden. Without this, switching tabs would show details for an earlier
    /// selection.
    /// </summary>
    private void TabChanged(object sender, EventArgs e)
    {
        // Two separate checks, but only one tab can be selected at a time, so at most one refresh
        // runs per switch.
        if (tcDetailansicht.SelectedTab == tpPositionen)
        {
            PositionsChanged();
        }
        if (tcDetailansicht.SelectedTab == tpHistorie)
        {
            HistoryChanged();
        }
    }

    /// <summary>
    /// Points the line-item list at the single selected record by copying its Identifier and UserId
    /// into the detail filter. It does nothing when zero or several records are selected, when no
    /// data source is set, or when the line-item tab is hidden.
    /// </summary>
    private void PositionsChanged()
    {
        // Example: with three records selected, Count is 3 and the method returns, so the
        // line-item list keeps the filter from the last single selection.
        if (_typedDataListViewBuchungsdaten.SelectedItems.Count != 1
            || _dataSource == null
            || tcDetailansicht.SelectedTab != tpPositionen)
        {
            return;
        }

        // Single() is safe here because the guard above ensures exactly one item.
        var selectedRow = _typedDataListViewBuchungsdaten.SelectedItems.Single();
        _dataSource.VcsLiteBuchungsdatenPositionenDatasource.Filter.Identifier = selectedRow.Identifier;
        _dataSource.VcsLiteBuchungsdatenPositionenDatasource.Filter.UserId = selectedRow.UserId;
    }

    /// <summary>
    /// Same rules as PositionsChanged, applied to the history list and the history tab.
    /// </summary>
    private void HistoryChanged()
    {
        // The guard matches PositionsChanged, so a multi-selection also leaves the history showing
        // the last single record.
        if (_typedDataListViewBuchungsdaten.SelectedItems.Count != 1
            || _dataSource == null
            || tcDetailansicht.SelectedTab != tpHistorie)
        {
            return;
        }

        var selectedRow = _typedDataListViewBuchungsdaten.SelectedItems.Single();
        _dataSource.VcsLiteBuchungsdatenPositionenHistoryDatasource.Filter.Identifier = selectedRow.Identifier;
        _dataSource.VcsLiteBuchungsdatenPositionenHistoryDatasource.Filter.UserId = selectedRow.UserId;
    }

    /// <summary>
    /// Creates the typed wrapper and binds each action to its controls; no data source is attached
    /// here, only later through DataSource.
    /// </summary>
    private void InitializeListviewsAndDatasources()
    {
        // Every selection-based action below shares this SelectedItems list, so all of them update
        // their enabled state from the same selection.
        _typedDataListViewBuchungsdaten = new TypedDataListView<VcsLiteBuchungsdatenViewModel>(dlvBuchungsdaten);

        // Every selection-based action gets the same list instance rather than a copy, so one
        // selection drives all their enabled states.
        _actionOpenSalesOrder.Element = _typedDataListViewBuchungsdaten.SelectedItems;
        // Each action is bound to both its button and its context menu item, so the two stay
        // enabled or disabled together.
        _actionOpenSalesOrder.Bind(btnOpenOrder, tsmiAuftragOeffnen);

        _actionOpenExternalDocument.Element = _typedDataListViewBuchungsdaten.SelectedItems;
        _actionOpenExternalDocument.Bind(btnOpenExternalDocument, tsmiOpenExternalDocument);

        _korrekturAusgewaehlteAction.Element = _typedDataListViewBuchungsdaten.SelectedItems;
        // Only the menu item is bound here. The split button opens this menu instead of running an
        // action itself.
        _korrekturAusgewaehlteAction.Bind(tsmiKorrekturMarkierte);
        // This action gets no Element and is bound only to the "Alle" menu item.
        _korrekturAlleAction.Bind(tsmiKorrekturAlle);

        // The manual processing action drives the Beleg erstellen button and its menu item.
        _actionManuellVerarbeiten.Element = _typedDataListViewBuchungsdaten.SelectedItems;
        _actionManuellVerarbeiten.Bind(btnBelegErstellen, tsmiBelegErstellen);

        _actionAmazonUebersichtOeffnen.Element = _typedDataListViewBuchungsdaten.SelectedItems;
        _actionAmazonUebersichtOeffnen.Bind(btnAmazonUebersichtOeffnen, tsmiAmazonUebersichtOeffnen);
    }

    /// <summary>
    /// Replaces the texts set in the designer with resource strings. A button and its matching menu
    /// item share one resource so their labels stay the same.
    /// </summary>
    public void InitializeLocalizations()
    {
        // All three lists use the same empty-list resource.
        dlvBuchungsdaten.EmptyListMessage = Resources.MarktplatzAmazonResources.DataListView_EmptyListMessage;
        dlvPositionen.EmptyListMessage = Resources.MarktplatzAmazonResources.DataListView_EmptyListMessage;
        dlvPositionenHistory.EmptyListMessage = Resources.MarktplatzAmazonResources.DataListView_EmptyListMessage;

        // sbtnKorrektur and tsmiKorrekturDurchfuehren both open cmsKorrektur, so they share one
        // label.
        sbtnKorrektur.Text = Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Button_Fehlerbehandlung;
        tsmiKorrekturDurchfuehren.Text = Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Button_Fehlerbehandlung;
        btnOpenExternalDocument.Text = Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Button_OpenExternalDocument;
        tsmiOpenExternalDocument.Text = Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Button_OpenExternalDocument;
        tsmiKorrekturMarkierte.Text = Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Button_Fehlerbehandlung_Ausgewaehlte;
        tsmiKorrekturAlle.Text = Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Button_Fehlerbehandlung_Alle;
        // tsmiKorrekturAlle is the only item here that gets a tooltip.
        tsmiKorrekturAlle.ToolTipText = Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Button_ToolTip_Fehlerbehandlung_Alle;
        btnBelegErstellen.Text = Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Button_Beleg_Manuell_Erstellen;
        tsmiBelegErstellen.Text = Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Button_Beleg_Manuell_Erstellen;
        btnAmazonUebersichtOeffnen.Text = Resources.MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Button_AmazonUebersichtOeffnen;
        tsmiAmazonUebersichtOeffnen.Text = Resources.MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Button_AmazonUebersichtOeffnen;

        // The group box title and both tab captions also come from resources.
        gbRechnungsdaten.Text = Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_GroupBox_Rechnungsdaten;
        tpPositionen.Text = Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_GroupBox_Positionen;
        tpHistorie.Text = Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_GroupBox_Historie;
    }

    #endregion

    #region Methods: Component Designer

    /// <summary>
    /// Disposes the designer components container and the list managers.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // The list managers are disposed only on an explicit dispose, not on the finalizer path
        // where disposing is false.
        if (disposing)
        {
            _listViewAsyncDataManagerBuchungsdaten?.Dispose();
            _listViewAsyncDataManagerPositionen?.Dispose();
            _listViewAsyncDataManagerPositionenHistory?.Dispose();
        }

        // components owns the two context menus and the split button, which were created with it
        // in InitializeComponent.
        if (disposing && components != null)
        {
            components.Dispose();
        }

        // The base call comes last, after this control's own resources are released.
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: a three-row table holds the filter control, a group box with a horizontal
    /// split of records list above the detail tabs, and a flow panel of buttons. cmsButtons is the
    /// context menu of the records list, and cmsKorrektur serves both as the submenu of
    /// tsmiKorrekturDurchfuehren and as the split menu of sbtnKorrektur. The texts set here are
    /// replaced by InitializeLocalizations.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        tlpMain = new System.Windows.Forms.TableLayoutPanel();
        _vcsLiteBuchungsdatenFilterControl = new VcsLiteBuchungsdatenFilterControl();
        gbRechnungsdaten = new System.Windows.Forms.GroupBox();
        scDataViews = new System.Windows.Forms.SplitContainer();
        tlpBuchungsdaten = new System.Windows.Forms.TableLayoutPanel();
        dlvBuchungsdaten = new DataListView();
        cmsButtons = new System.Windows.Forms.ContextMenuStrip(components);
        tsmiOpenExternalDocument = new System.Windows.Forms.ToolStripMenuItem();
        tsmiAuftragOeffnen = new System.Windows.Forms.ToolStripMenuItem();
        tsmiKorrekturDurchfuehren = new System.Windows.Forms.ToolStripMenuItem();
        cmsKorrektur = new System.Windows.Forms.ContextMenuStrip(components);
        tsmiKorrekturMarkierte = new System.Windows.Forms.ToolStripMenuItem();
        tsmiKorrekturAlle = new System.Windows.Forms.ToolStripMenuItem();
        tsmiBelegErstellen = new System.Windows.Forms.ToolStripMenuItem();
        lblAnzahlBuchungsdaten = new System.Windows.Forms.Label();
        tcDetailansicht = new System.Windows.Forms.TabControl();
        tpPositionen = new System.Windows.Forms.TabPage();
        tlpPositionen = new System.Windows.Forms.TableLayoutPanel();
        dlvPositionen = new DataListView();
        lblAnzahlPositionen = new System.Windows.Forms.Label();
        tpHistorie = new System.Windows.Forms.TabPage();
        tlpPositionenHistory = new System.Windows.Forms.TableLayoutPanel();
        dlvPositionenHistory = new DataListView();
        lblAnzahlPositionenHistory = new System.Windows.Forms.Label();
        flpButtons = new System.Windows.Forms.FlowLayoutPanel();
        btnOpenExternalDocument = new System.Windows.Forms.Button();
        btnOpenOrder = new System.Windows.Forms.Button();
        sbtnKorrektur = new privaNix.SplitButton(components);
        btnBelegErstellen = new System.Windows.Forms.Button();
        btnAmazonUebersichtOeffnen = new System.Windows.Forms.Button();
        tsmiAmazonUebersichtOeffnen = new System.Windows.Forms.ToolStripMenuItem();
        tlpMain.SuspendLayout();
        gbRechnungsdaten.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)scDataViews).BeginInit();
        scDataViews.Panel1.SuspendLayout();
        scDataViews.Panel2.SuspendLayout();
        scDataViews.SuspendLayout();
        tlpBuchungsdaten.SuspendLayout();
        cmsButtons.SuspendLayout();
        cmsKorrektur.SuspendLayout();
        tcDetailansicht.SuspendLayout();
        tpPositionen.SuspendLayout();
        tlpPositionen.SuspendLayout();
        tpHistorie.SuspendLayout();
        tlpPositionenHistory.SuspendLayout();
        flpButtons.SuspendLayout();
        SuspendLayout();
        // 
        // tlpMain
        // 
        tlpMain.AutoSize = true;
        tlpMain.ColumnCount = 2;
        tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tlpMain.Controls.Add(_vcsLiteBuchungsdatenFilterControl, 0, 0);
        tlpMain.Controls.Add(gbRechnungsdaten, 0, 1);
        tlpMain.Controls.Add(flpButtons, 0, 2);
        tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
        tlpMain.Location = new System.Drawing.Point(0, 0);
        tlpMain.Name = "tlpMain";
        tlpMain.RowCount = 3;
        tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tlpMain.Size = new System.Drawing.Size(929, 476);
        tlpMain.TabIndex = 0;
        // 
        // _vcsLiteBuchungsdatenFilterControl
        // 
        _vcsLiteBuchungsdatenFilterControl.AutoSize = true;
        tlpMain.SetColumnSpan(_vcsLiteBuchungsdatenFilterControl, 2);
        _vcsLiteBuchungsdatenFilterControl.DataSource = null;
        _vcsLiteBuchungsdatenFilterControl.Dock = System.Windows.Forms.DockStyle.Fill;
        _vcsLiteBuchungsdatenFilterControl.Location = new System.Drawing.Point(3, 3);
        _vcsLiteBuchungsdatenFilterControl.MinimumSize = new System.Drawing.Size(590, 60);
        _vcsLiteBuchungsdatenFilterControl.Name = "_vcsLiteBuchungsdatenFilterControl";
        _vcsLiteBuchungsdatenFilterControl.Size = new System.Drawing.Size(923, 60);
        _vcsLiteBuchungsdatenFilterControl.TabIndex = 0;
        // 
        // gbRechnungsdaten
        // 
        gbRechnungsdaten.AutoSize = true;
        tlpMain.SetColumnSpan(gbRechnungsdaten, 2);
        gbRechnungsdaten.Controls.Add(scDataViews);
        gbRechnungsdaten.Dock = System.Windows.Forms.DockStyle.Fill;
        gbRechnungsdaten.Location = new System.Drawing.Point(3, 69);
        gbRechnungsdaten.Name = "gbRechnungsdaten";
        gbRechnungsdaten.Size = new System.Drawing.Size(923, 369);
        gbRechnungsdaten.TabIndex = 0;
        gbRechnungsdaten.TabStop = false;
        gbRechnungsdaten.Text = "Rechnungsdaten";
        // 
        // scDataViews
        // 
        scDataViews.Dock = System.Windows.Forms.DockStyle.Fill;
        scDataViews.Location = new System.Drawing.Point(3, 16);
        scDataViews.Name = "scDataViews";
        scDataViews.Orientation = System.Windows.Forms.Orientation.Horizontal;
        // 
        // scDataViews.Panel1
        // 
        scDataViews.Panel1.Controls.Add(tlpBuchungsdaten);
        // 
        // scDataViews.Panel2
        // 
        scDataViews.Panel2.Controls.Add(tcDetailansicht);
        scDataViews.Size = new System.Drawing.Size(917, 350);
        scDataViews.SplitterDistance = 174;
        scDataViews.TabIndex = 1;
        // 
        // tlpBuchungsdaten
        // 
        tlpBuchungsdaten.AutoSize = true;
        tlpBuchungsdaten.ColumnCount = 2;
        tlpBuchungsdaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tlpBuchungsdaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tlpBuchungsdaten.Controls.Add(dlvBuchungsdaten, 0, 0);
        tlpBuchungsdaten.Controls.Add(lblAnzahlBuchungsdaten, 1, 1);
        tlpBuchungsdaten.Dock = System.Windows.Forms.DockStyle.Fill;
        tlpBuchungsdaten.Location = new System.Drawing.Point(0, 0);
        tlpBuchungsdaten.Name = "tlpBuchungsdaten";
        tlpBuchungsdaten.RowCount = 2;
        tlpBuchungsdaten.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tlpBuchungsdaten.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tlpBuchungsdaten.Size = new System.Drawing.Size(917, 174);
        tlpBuchungsdaten.TabIndex = 10;
        // 
        // dlvBuchungsdaten
        // 
        dlvBuchungsdaten.AllowRearrangingDragAndDrop = false;
        dlvBuchungsdaten.AutoSelectAddedItem = true;
        dlvBuchungsdaten.AutoSelectFirstItem = true;
        dlvBuchungsdaten.AutoSelectNextItemAfterRemoval = true;
        dlvBuchungsdaten.AutoSize = true;
        dlvBuchungsdaten.CheckBoxes = false;
        dlvBuchungsdaten.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
        tlpBuchungsdaten.SetColumnSpan(dlvBuchungsdaten, 2);
        dlvBuchungsdaten.ContextMenuStrip = cmsButtons;
        dlvBuchungsdaten.DataMember = "";
        dlvBuchungsdaten.DataSource = null;
        dlvBuchungsdaten.Dock = System.Windows.Forms.DockStyle.Fill;
        dlvBuchungsdaten.EditCommand = null;
        dlvBuchungsdaten.EmptyListMessage = "Keine Einträge vorhanden.";
        dlvBuchungsdaten.Filter = null;
        dlvBuchungsdaten.InfoText = null;
        dlvBuchungsdaten.IsLoading = false;
        dlvBuchungsdaten.Location = new System.Drawing.Point(3, 3);
        dlvBuchungsdaten.MultiSelect = true;
        dlvBuchungsdaten.Name = "dlvBuchungsdaten";
        dlvBuchungsdaten.RemoveCommand = null;
        dlvBuchungsdaten.SelectedItem = null;
        dlvBuchungsdaten.Size = new System.Drawing.Size(911, 155);
        dlvBuchungsdaten.TabIndex = 1;
        // 
        // cmsButtons
        // 
        cmsButtons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            tsmiOpenExternalDocument, 
            tsmiAuftragOeffnen,
            tsmiKorrekturDurchfuehren, 
            tsmiBelegErstellen,
            tsmiAmazonUebersichtOeffnen});
        cmsButtons.Name = "cmsButtons";
        cmsButtons.Size = new System.Drawing.Size(248, 114);
        // 
        // tsmiOpenExternalDocument
        // 
        tsmiOpenExternalDocument.Name = "tsmiOpenExternalDocument";
        tsmiOpenExternalDocument.Size = new System.Drawing.Size(247, 22);
        tsmiOpenExternalDocument.Text = "Externen Beleg öffnen";
        // 
        // tsmiAuftragOeffnen
        // 
        tsmiAuftragOeffnen.Name = "tsmiAuftragOeffnen";
        tsmiAuftragOeffnen.Size = new System.Drawing.Size(247, 22);
        tsmiAuftragOeffnen.Text = "Auftrag öffnen";
        // 
        // tsmiKorrekturDurchfuehren
        // 
        tsmiKorrekturDurchfuehren.DropDown = cmsKorrektur;
        tsmiKorrekturDurchfuehren.Name = "tsmiKorrekturDurchfuehren";
        tsmiKorrekturDurchfuehren.Size = new System.Drawing.Size(247, 22);
        tsmiKorrekturDurchfuehren.Text = "Korrektur durchführen";
        // 
        // cmsKorrektur
        // 
        cmsKorrektur.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            tsmiKorrekturMarkierte, 
            tsmiKorrekturAlle});
        cmsKorrektur.Name = "cmsKorrektur";
        cmsKorrektur.Size = new System.Drawing.Size(181, 70);
        // 
        // tsmiKorrekturMarkierte
        // 
        tsmiKorrekturMarkierte.Name = "tsmiKorrekturMarkierte";
        tsmiKorrekturMarkierte.Size = new System.Drawing.Size(180, 22);
        tsmiKorrekturMarkierte.Text = "Markierte";
        // 
        // tsmiKorrekturAlle
        // 
        tsmiKorrekturAlle.Name = "tsmiKorrekturAlle";
        tsmiKorrekturAlle.Size = new System.Drawing.Size(180, 22);
        tsmiKorrekturAlle.Text = "Alle";
        // 
        // tsmiBelegErstellen
        // 
        tsmiBelegErstellen.Name = "tsmiBelegErstellen";
        tsmiBelegErstellen.Size = new System.Drawing.Size(192, 22);
        tsmiBelegErstellen.Text = "Beleg erstellen";
        // 
        // lblAnzahlBuchungsdaten
        // 
        lblAnzahlBuchungsdaten.AutoSize = true;
        lblAnzahlBuchungsdaten.Dock = System.Windows.Forms.DockStyle.Fill;
        lblAnzahlBuchungsdaten.Location = new System.Drawing.Point(901, 161);
        lblAnzahlBuchungsdaten.Name = "lblAnzahlBuchungsdaten";
        lblAnzahlBuchungsdaten.Size = new System.Drawing.Size(13, 13);
        lblAnzahlBuchungsdaten.TabIndex = 2;
        lblAnzahlBuchungsdaten.Text = "0";
        lblAnzahlBuchungsdaten.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tcDetailansicht
        // 
        tcDetailansicht.Controls.Add(tpPositionen);
        tcDetailansicht.Controls.Add(tpHistorie);
        tcDetailansicht.Dock = System.Windows.Forms.DockStyle.Fill;
        tcDetailansicht.Location = new System.Drawing.Point(0, 0);
        tcDetailansicht.Name = "tcDetailansicht";
        tcDetailansicht.SelectedIndex = 0;
        tcDetailansicht.Size = new System.Drawing.Size(917, 172);
        tcDetailansicht.TabIndex = 1;
        // 
        // tpPositionen
        // 
        tpPositionen.Controls.Add(tlpPositionen);
        tpPositionen.Location = new System.Drawing.Point(4, 22);
        tpPositionen.Name = "tpPositionen";
        tpPositionen.Size = new System.Drawing.Size(909, 146);
        tpPositionen.TabIndex = 0;
        tpPositionen.Text = "Positionen";
        tpPositionen.UseVisualStyleBackColor = true;
        // 
        // tlpPositionen
        // 
        tlpPositionen.AutoSize = true;
        tlpPositionen.ColumnCount = 2;
        tlpPositionen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        tlpPositionen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        tlpPositionen.Controls.Add(dlvPositionen, 0, 0);
        tlpPositionen.Controls.Add(lblAnzahlPositionen, 1, 1);
        tlpPositionen.Dock = System.Windows.Forms.DockStyle.Fill;
        tlpPositionen.Location = new System.Drawing.Point(0, 0);
        tlpPositionen.Name = "tlpPositionen";
        tlpPositionen.RowCount = 2;
        tlpPositionen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tlpPositionen.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tlpPositionen.Size = new System.Drawing.Size(909, 146);
        tlpPositionen.TabIndex = 2;
        // 
        // dlvPositionen
        // 
        dlvPositionen.AllowRearrangingDragAndDrop = false;
        dlvPositionen.AutoSelectAddedItem = true;
        dlvPositionen.AutoSelectFirstItem = true;
        dlvPositionen.AutoSelectNextItemAfterRemoval = true;
        dlvPositionen.AutoSize = true;
        dlvPositionen.CheckBoxes = false;
        dlvPositionen.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
        tlpPositionen.SetColumnSpan(dlvPositionen, 2);
        dlvPositionen.DataMember = "";
        dlvPositionen.DataSource = null;
        dlvPositionen.Dock = System.Windows.Forms.DockStyle.Fill;
        dlvPositionen.EditCommand = null;
        dlvPositionen.EmptyListMessage = "Keine Einträge vorhanden.";
        dlvPositionen.Filter = null;
        dlvPositionen.InfoText = null;
        dlvPositionen.IsLoading = false;
        dlvPositionen.Location = new System.Drawing.Point(3, 3);
        dlvPositionen.MultiSelect = true;
        dlvPositionen.Name = "dlvPositionen";
        dlvPositionen.RemoveCommand = null;
        dlvPositionen.SelectedItem = null;
        dlvPositionen.Size = new System.Drawing.Size(903, 127);
        dlvPositionen.TabIndex = 0;
        // 
        // lblAnzahlPositionen
        // 
        lblAnzahlPositionen.AutoSize = true;
        lblAnzahlPositionen.Dock = System.Windows.Forms.DockStyle.Fill;
        lblAnzahlPositionen.Location = new System.Drawing.Point(457, 133);
        lblAnzahlPositionen.Name = "lblAnzahlPositionen";
        lblAnzahlPositionen.Size = new System.Drawing.Size(449, 13);
        lblAnzahlPositionen.TabIndex = 1;
        lblAnzahlPositionen.Text = "0";
        lblAnzahlPositionen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        lblAnzahlPositionen.Visible = false;
        // 
        // tpHistorie
        // 
        tpHistorie.Controls.Add(tlpPositionenHistory);
        tpHistorie.Location = new System.Drawing.Point(4, 22);
        tpHistorie.Name = "tpHistorie";
        tpHistorie.Size = new System.Drawing.Size(909, 146);
        tpHistorie.TabIndex = 0;
        tpHistorie.Text = "Historie";
        tpHistorie.UseVisualStyleBackColor = true;
        // 
        // tlpPositionenHistory
        // 
        tlpPositionenHistory.AutoSize = true;
        tlpPositionenHistory.ColumnCount = 2;
        tlpPositionenHistory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        tlpPositionenHistory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        tlpPositionenHistory.Controls.Add(dlvPositionenHistory, 0, 0);
        tlpPositionenHistory.Controls.Add(lblAnzahlPositionenHistory, 1, 1);
        tlpPositionenHistory.Dock = System.Windows.Forms.DockStyle.Fill;
        tlpPositionenHistory.Location = new System.Drawing.Point(0, 0);
        tlpPositionenHistory.Name = "tlpPositionenHistory";
        tlpPositionenHistory.RowCount = 2;
        tlpPositionenHistory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tlpPositionenHistory.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tlpPositionenHistory.Size = new System.Drawing.Size(909, 146);
        tlpPositionenHistory.TabIndex = 3;
        // 
        // dlvPositionenHistory
        // 
        dlvPositionenHistory.AllowRearrangingDragAndDrop = false;
        dlvPositionenHistory.AutoSelectAddedItem = true;
        dlvPositionenHistory.AutoSelectFirstItem = true;
        dlvPositionenHistory.AutoSelectNextItemAfterRemoval = true;
        dlvPositionenHistory.AutoSize = true;
        dlvPositionenHistory.CheckBoxes = false;
        dlvPositionenHistory.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
        tlpPositionenHistory.SetColumnSpan(dlvPositionenHistory, 2);
        dlvPositionenHistory.DataMember = "";
        dlvPositionenHistory.DataSource = null;
        dlvPositionenHistory.Dock = System.Windows.Forms.DockStyle.Fill;
        dlvPositionenHistory.EditCommand = null;
        dlvPositionenHistory.EmptyListMessage = "Keine Einträge vorhanden.";
        dlvPositionenHistory.Filter = null;
        dlvPositionenHistory.InfoText = null;
        dlvPositionenHistory.IsLoading = false;
        dlvPositionenHistory.Location = new System.Drawing.Point(3, 3);
        dlvPositionenHistory.MultiSelect = true;
        dlvPositionenHistory.Name = "dlvPositionenHistory";
        dlvPositionenHistory.RemoveCommand = null;
        dlvPositionenHistory.SelectedItem = null;
        dlvPositionenHistory.Size = new System.Drawing.Size(903, 127);
        dlvPositionenHistory.TabIndex = 0;
        // 
        // lblAnzahlPositionenHistory
        // 
        lblAnzahlPositionenHistory.AutoSize = true;
        lblAnzahlPositionenHistory.Dock = System.Windows.Forms.DockStyle.Fill;
        lblAnzahlPositionenHistory.Location = new System.Drawing.Point(457, 133);
        lblAnzahlPositionenHistory.Name = "lblAnzahlPositionenHistory";
        lblAnzahlPositionenHistory.Size = new System.Drawing.Size(449, 13);
        lblAnzahlPositionenHistory.TabIndex = 1;
        lblAnzahlPositionenHistory.Text = "0";
        lblAnzahlPositionenHistory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        lblAnzahlPositionenHistory.Visible = false;
        // 
        // flpButtons
        // 
        flpButtons.AutoSize = true;
        tlpMain.SetColumnSpan(flpButtons, 2);
        flpButtons.Controls.Add(btnOpenExternalDocument);
        flpButtons.Controls.Add(btnOpenOrder);
        flpButtons.Controls.Add(sbtnKorrektur);
        flpButtons.Controls.Add(btnBelegErstellen);
        flpButtons.Controls.Add(btnAmazonUebersichtOeffnen);
        flpButtons.Dock = System.Windows.Forms.DockStyle.Fill;
        flpButtons.Location = new System.Drawing.Point(3, 444);
        flpButtons.Name = "flpButtons";
        flpButtons.Size = new System.Drawing.Size(923, 29);
        flpButtons.TabIndex = 1;
        // 
        // btnOpenExternalDocument
        // 
        btnOpenExternalDocument.AutoSize = true;
        btnOpenExternalDocument.Dock = System.Windows.Forms.DockStyle.Fill;
        btnOpenExternalDocument.Location = new System.Drawing.Point(3, 3);
        btnOpenExternalDocument.Name = "btnOpenExternalDocument";
        btnOpenExternalDocument.Size = new System.Drawing.Size(122, 23);
        btnOpenExternalDocument.TabIndex = 6;
        btnOpenExternalDocument.Text = "Externen Beleg öffnen";
        btnOpenExternalDocument.UseVisualStyleBackColor = true;
        // 
        // btnOpenOrder
        // 
        btnOpenOrder.AutoSize = true;
        btnOpenOrder.Dock = System.Windows.Forms.DockStyle.Fill;
        btnOpenOrder.Location = new System.Drawing.Point(131, 3);
        btnOpenOrder.Name = "btnOpenOrder";
        btnOpenOrder.Size = new System.Drawing.Size(100, 23);
        btnOpenOrder.TabIndex = 4;
        btnOpenOrder.Text = "Auftrag öffnen";
        btnOpenOrder.UseVisualStyleBackColor = true;
        // 
        // sbtnKorrektur
        // 
        sbtnKorrektur.AutoSize = true;
        sbtnKorrektur.ContextMenuStrip = cmsKorrektur;
        sbtnKorrektur.Dock = System.Windows.Forms.DockStyle.Fill;
        sbtnKorrektur.Location = new System.Drawing.Point(237, 3);
        sbtnKorrektur.Name = "sbtnKorrektur";
        sbtnKorrektur.Size = new System.Drawing.Size(75, 23);
        sbtnKorrektur.SplitMenuStrip = cmsKorrektur;
        sbtnKorrektur.TabIndex = 7;
        sbtnKorrektur.Text = "Korrektur";
        sbtnKorrektur.UseVisualStyleBackColor = true;
        // 
        // btnBelegErstellen
        // 
        btnBelegErstellen.AutoSize = true;
        btnBelegErstellen.Dock = System.Windows.Forms.DockStyle.Fill;
        btnBelegErstellen.Location = new System.Drawing.Point(318, 3);
        btnBelegErstellen.Name = "btnBelegErstellen";
        btnBelegErstellen.Size = new System.Drawing.Size(86, 23);
        btnBelegErstellen.TabIndex = 8;
        btnBelegErstellen.Text = "Beleg erstellen";
        btnBelegErstellen.UseVisualStyleBackColor = true;
        // 
        // btnAmazonUebersichtOeffnen
        // 
        btnAmazonUebersichtOeffnen.AutoSize = true;
        btnAmazonUebersichtOeffnen.Dock = System.Windows.Forms.DockStyle.Fill;
        btnAmazonUebersichtOeffnen.Location = new System.Drawing.Point(318, 3);
        btnAmazonUebersichtOeffnen.Name = "btnAmazonUebersichtOeffnen";
        btnAmazonUebersichtOeffnen.Size = new System.Drawing.Size(169, 23);
        btnAmazonUebersichtOeffnen.TabIndex = 8;
        btnAmazonUebersichtOeffnen.Text = "Amazon Übersichtsdialog öffnen";
        btnAmazonUebersichtOeffnen.UseVisualStyleBackColor = true;
        // 
        // tsmiAmazonUebersichtOeffnen
        // 
        tsmiAmazonUebersichtOeffnen.Name = "tsmiAmazonUebersichtOeffnen";
        tsmiAmazonUebersichtOeffnen.Size = new System.Drawing.Size(247, 22);
        tsmiAmazonUebersichtOeffnen.Text = "Amazon Übersichtsdialog öffnen";
        // 
        // VcsLiteBuchungsdatenControl
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(tlpMain);
        Name = "VcsLiteBuchungsdatenControl";
        Size = new System.Drawing.Size(929, 476);
        tlpMain.ResumeLayout(false);
        tlpMain.PerformLayout();
        gbRechnungsdaten.ResumeLayout(false);
        scDataViews.Panel1.ResumeLayout(false);
        scDataViews.Panel1.PerformLayout();
        scDataViews.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)scDataViews).EndInit();
        scDataViews.ResumeLayout(false);
        tlpBuchungsdaten.ResumeLayout(false);
        tlpBuchungsdaten.PerformLayout();
        cmsButtons.ResumeLayout(false);
        cmsKorrektur.ResumeLayout(false);
        tcDetailansicht.ResumeLayout(false);
        tpPositionen.ResumeLayout(false);
        tpPositionen.PerformLayout();
        tlpPositionen.ResumeLayout(false);
        tlpPositionen.PerformLayout();
        tpHistorie.ResumeLayout(false);
        tpHistorie.PerformLayout();
        tlpPositionenHistory.ResumeLayout(false);
        tlpPositionenHistory.PerformLayout();
        flpButtons.ResumeLayout(false);
        flpButtons.PerformLayout();
        ResumeLayout(false);
        PerformLayout();

    }

    #endregion

    #region Fields: Component Designer

    /// <summary>
    /// Container created first in InitializeComponent and disposed in Dispose along with the
    /// components it owns.
    /// </summary>
    private IContainer components;
    private TableLayoutPanel tlpMain;
    private Button btnAmazonUebersichtOeffnen;
    private ToolStripMenuItem tsmiAmazonUebersichtOeffnen;
    private ToolStripMenuItem tsmiOpenExternalDocument;
    private Button btnOpenExternalDocument;
    private Button btnOpenOrder;
    private ToolStripMenuItem tsmiAuftragOeffnen;
    private ToolStripMenuItem tsmiKorrekturDurchfuehren;
    private ContextMenuStrip cmsButtons;
    private FlowLayoutPanel flpButtons;
    /// <summary>
    /// Receives the data source's Filter in the DataSource setter and null when the source is
    /// cleared.
    /// </summary>
    private VcsLiteBuchungsdatenFilterControl _vcsLiteBuchungsdatenFilterControl;
    private SplitContainer scDataViews;
    private GroupBox gbRechnungsdaten;
    private TableLayoutPanel tlpBuchungsdaten;
    /// <summary>
    /// MultiSelect is on for this list, so selections of several records occur; the single-record
    /// actions then disable and the detail filters stay unchanged.
    /// </summary>
    private DataListView dlvBuchungsdaten;
    private Label lblAnzahlBuchungsdaten;
    /// <summary>
    /// The selected tab decides which detail filter a selection change updates.
    /// </summary>
    private TabControl tcDetailansicht;
    private TabPage tpPositionen;
    private TableLayoutPanel tlpPositionen;
    private DataListView dlvPositionen;
    private Label lblAnzahlPositionen;
    private TabPage tpHistorie;
    private TableLayoutPanel tlpPositionenHistory;
    private DataListView dlvPositionenHistory;
    private Label lblAnzahlPositionenHistory;
    /// <summary>
    /// Shared by the split button and the correction submenu, so both show the same two entries.
    /// </summary>
    private ContextMenuStrip cmsKorrektur;
    private ToolStripMenuItem tsmiKorrekturMarkierte;
    private ToolStripMenuItem tsmiKorrekturAlle;
    /// <summary>
    /// Its click opens cmsKorrektur instead of running an action, which is why only the two menu
    /// items are bound.
    /// </summary>
    private SplitButton sbtnKorrektur;
    private ToolStripMenuItem tsmiBelegErstellen;
    private Button btnBelegErstellen;

    #endregion
}
