/*
 * Shows a master list of VcsBuchungsdatenViewModel records above a tab control with two detail
 * lists, and ties a row of buttons and a context menu to actions that depend on the selection. The
 * constructor has to build the controls first, then the typed list wrapper and the action
 * bindings, then the event handlers, and only then the localized texts. Assigning DataSource
 * creates three data managers: one feeds the master list from the main source, and one feeds each
 * detail list from a sub-source. When exactly one record is selected, its Identifier and UserId go
 * into the filter of the visible tab's sub-source.
 */
using melveFen.Classes.ListView;
using melveFen.Forms.Marktplatzverwaltung.AmazonBuchungsdaten.Models;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Wawi.Contracts;
using privaNix;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonBuchungsdaten.Forms
{
    /// <summary>
    /// The attribute hides the control from the toolbox. All element actions share one
    /// SelectedItems collection, so their enabled state follows the selection of the master list.
    /// The two detail lists have no actions of their own.
    /// </summary>
    [ToolboxItem(false)]
    [SuppressMessage("Maintainability", "S1200: Classes should not be coupled to too many other classes (Single Responsibility Principle)", Justification = "Class is styling relevant")]
    [SuppressMessage("Major Bug", "S6966: Awaitable method should be used", Justification = "Implementation of async methods is currently not supported.")]
    [SuppressMessage("Major Code Smell", "S107:Methods should not have too many parameters", Justification = "Functionality is fixed.")]
    public class VcsBuchungsdatenControl : cylatroUserControl, ILocalizable
    {
        /// <summary>
        /// Typed view over dlvBuchungsdaten, created in InitializeListviewsAndButtonActions. Its
        /// SelectedItems is the element of every element action and is also what the selection
        /// handlers read. Those handlers dereference the wrapper without a null check.
        /// </summary>
        private TypedDataListView<VcsBuchungsdatenViewModel>? _typedDataListViewBuchungsdaten;
        /// <summary>
        /// Current source. It is null before the first assignment and after null is assigned. The
        /// selection handlers reach the detail filters through it, so while it is null they change
        /// nothing.
        /// </summary>
        private VcsBuchungsdatenDatasource? _dataSource;

        /// <summary>
        /// Each list view gets one data manager, which joins a DataListView, a source and a count
        /// label. All three are rebuilt together whenever DataSource receives a non-null value.
        /// </summary>
        private ListViewAsyncDataManager<VcsBuchungsdatenViewModel>? _listViewAsyncDataManagerBuchungsdaten;
        /// <summary>
        /// Feeds dlvPositionen from the main source's VcsBuchungsdatenPositionenDatasource. Its
        /// label, lblAnzahlPositionen, starts hidden.
        /// </summary>
        private ListViewAsyncDataManager<VcsBuchungsdatenPositionenViewModel>? _listViewAsyncDataManagerPositionen;
        /// <summary>
        /// Feeds dlvPositionenHistory from the history sub-source. Its label,
        /// lblAnzahlPositionenHistory, is hidden as well.
        /// </summary>
        private ListViewAsyncDataManager<VcsBuchungsdatenPositionenHistoryViewModel>? _listViewAsyncDataManagerPositionenHistory;
        /// <summary>
        /// Owns the components created with it in InitializeComponent, among them cmsButtons and
        /// cmsKorrektur. It is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripMenuItem tsmiAmazonUebersichtOeffnen;
        private System.Windows.Forms.Button btnAmazonUebersichtOeffnen;
        private System.Windows.Forms.ToolStripMenuItem tsmiExternenBelegOeffnen;
        private System.Windows.Forms.Button btnOpenExternalDocument;
        private System.Windows.Forms.Button btnManuellVerarbeiten;
        private System.Windows.Forms.ToolStripMenuItem tsmiManuellVerarbeiten;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        /// <summary>
        /// The DataSource setter gives it value.Filter, or null when the source is cleared. It
        /// therefore edits only the filter of the current main source.
        /// </summary>
        private VcsBuchungsdatenFilterControl _vcsBuchungsdatenFilterControl1;
        private System.Windows.Forms.SplitContainer scDataViews;
        private System.Windows.Forms.GroupBox gbRechnungsdaten;
        private System.Windows.Forms.TableLayoutPanel tlpBuchungsdaten;
        /// <summary>
        /// Multi-selection is enabled and cmsButtons is its context menu. With two or more rows
        /// selected, the single-argument actions turn off, while the correction for marked records
        /// can still apply.
        /// </summary>
        private CYLATRO.Common.Forms.ListView.DataListView dlvBuchungsdaten;
        private System.Windows.Forms.Label lblAnzahlBuchungsdaten;
        /// <summary>
        /// Holds tpPositionen and tpHistorie. Its SelectedTab decides which detail filter a
        /// selection change updates.
        /// </summary>
        private System.Windows.Forms.TabControl tcDetailansicht;
        private System.Windows.Forms.TabPage tpPositionen;
        private System.Windows.Forms.TableLayoutPanel tlpPositionen;
        private CYLATRO.Common.Forms.ListView.DataListView dlvPositionen;
        /// <summary>
        /// Starts hidden in InitializeComponent, even though its data manager still receives it.
        /// </summary>
        private System.Windows.Forms.Label lblAnzahlPositionen;
        private System.Windows.Forms.TabPage tpHistorie;
        private System.Windows.Forms.TableLayoutPanel tlpPositionenHistory;
        private CYLATRO.Common.Forms.ListView.DataListView dlvPositionenHistory;
        /// <summary>
        /// Hidden from the start, like lblAnzahlPositionen.
        /// </summary>
        private System.Windows.Forms.Label lblAnzahlPositionenHistory;
        private System.Windows.Forms.FlowLayoutPanel flpButton;
        private System.Windows.Forms.Button btnOpenInSellerCentral;
        private System.Windows.Forms.Button btnOpenOrder;
        /// <summary>
        /// Context menu of the master list. Its entries mirror the buttons in flpButton, and
        /// tsmiKorrekturDurchfuehren opens cmsKorrektur as a submenu.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmsButtons;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpenInSellerCentral;
        private System.Windows.Forms.ToolStripMenuItem tsmiAuftragOeffnen;
        private System.Windows.Forms.ToolStripMenuItem tsmiKorrekturDurchfuehren;
        /// <summary>
        /// Has two owners. It is the drop-down of tsmiKorrekturDurchfuehren and also both
        /// SplitMenuStrip and ContextMenuStrip of sbtnKorrektur, so the same two correction entries
        /// appear in both places.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmsKorrektur;
        private System.Windows.Forms.ToolStripMenuItem tsmiKorrekturMarkierte;
        private System.Windows.Forms.ToolStripMenuItem tsmiKorrekturAlle;
        /// <summary>
        /// No action is bound to it directly. The correction actions are enabled and run through
        /// the entries of cmsKorrektur.
        /// </summary>
        private SplitButton sbtnKorrektur;

        /// <summary>
        /// Enabled only for a single selection whose InvoiceUrl is neither blank nor the literal
        /// "N/A" (compared case-insensitively). "N/A" therefore counts as no invoice.
        /// </summary>
        private readonly talteNor.Actions.ElementAction<IList<VcsBuchungsdatenViewModel>> _actionOpenInvoice =
            talteNor.Actions.ActionFactory.ForSingleArgument<VcsBuchungsdatenViewModel>(item =>
                !string.IsNullOrWhiteSpace(item.First().InvoiceUrl) &&
                !item.First().InvoiceUrl.Equals("N/A", StringComparison.InvariantCultureIgnoreCase));

        /// <summary>
        /// Enabled for a single selection whose ExternerBelegId is set. Any non-null value
        /// qualifies.
        /// </summary>
        private readonly talteNor.Actions.ElementAction<IList<VcsBuchungsdatenViewModel>>
            _actionOpenExternalDocument =
                talteNor.Actions.ActionFactory.ForSingleArgument<VcsBuchungsdatenViewModel>(item =>
                    item.First().ExternerBelegId != null);

        /// <summary>
        /// Enabled for a single selection that has at least one entry in OrderIDs.
        /// </summary>
        private readonly talteNor.Actions.ElementAction<IList<VcsBuchungsdatenViewModel>> _actionOpenSalesOrder =
            talteNor.Actions.ActionFactory.ForSingleArgument<VcsBuchungsdatenViewModel>(item =>
                item.First().OrderIDs.Any());

        /// <summary>
        /// Unlike the other actions this accepts several selected records, and it is enabled as
        /// soon as any one of them is marked faulty. The selection handed on may therefore also
        /// contain records without errors.
        /// </summary>
        private readonly talteNor.Actions.ElementAction<IList<VcsBuchungsdatenViewModel>>
            _korrekturAusgewaehlteAction = talteNor.Actions.ActionFactory.ForAtLeastOneArgument<VcsBuchungsdatenViewModel>(item => item.Any(vcs => vcs.IstFehlerhaft));

        /// <summary>
        /// This has no element: "correct all" does not depend on the selection and is only bound to
        /// the menu entry. The split button shows it through its drop-down menu.
        /// </summary>
        private readonly talteNor.Actions.SimpleAction _korrekturAlleAction = new talteNor.Actions.SimpleAction();

        /// <summary>
        /// Enabled for a single selection whose record either asks for manual processing or ignores
        /// errors and is processed manually.
        /// </summary>
        private readonly talteNor.Actions.ElementAction<IList<VcsBuchungsdatenViewModel>>
            _actionManuellVerarbeiten = talteNor.Actions.ActionFactory.ForSingleArgument<VcsBuchungsdatenViewModel>(
                item => item != null && (item.First().ManuellVerarbeiten ||
                                         item.First().IgnoriereFehlerVerarbeiteManuell));

        /// <summary>
        /// The predicate only checks for a non-empty list, so together with the single-argument
        /// factory it is enabled for exactly one selected record.
        /// </summary>
        private readonly talteNor.Actions.ElementAction<IList<VcsBuchungsdatenViewModel>>
            _actionAmazonUebersichtOeffnen =
                talteNor.Actions.ActionFactory.ForSingleArgument<VcsBuchungsdatenViewModel>(item => item.Any());

        /// <summary>
        ///     Initializes a new instance of the <see cref="VcsBuchungsdatenControl"/> class.
        /// </summary>
        public VcsBuchungsdatenControl()
        {
            // The designer has to create the controls first, because the action bindings and event
            // handlers below access them.
            InitializeComponent();

            // Must come after InitializeComponent, because it wraps dlvBuchungsdaten and binds
            // buttons and menu entries that are created there.
            InitializeListviewsAndButtonActions();

            // Both handlers run on every selection change. Each returns early unless its own tab
            // is in front, so only the visible detail list gets a new filter.
            dlvBuchungsdaten.SelectionChanged += (_, _) => PositionsChanged();

            // The order of registration has no effect, since for any one change at most one of the
            // two handlers passes its tab check.
            dlvBuchungsdaten.SelectionChanged += (_, _) => HistoryChanged();

            // Tab switches have to refresh the newly shown list, because while it was hidden its
            // selection changes were ignored.
            tcDetailansicht.SelectedIndexChanged += TabChanged;

            // The designer texts are German defaults; this replaces them with the localized
            // resource strings.
            InitializeLocalizations();
        }

        /// <summary>
        ///     Gets the action which handles the error.
        /// </summary>
        public talteNor.Actions.IElementAction<IList<VcsBuchungsdatenViewModel>> ActionKorrekturAusgewaehlte
        {
            get { return _korrekturAusgewaehlteAction; }
        }

        /// <summary>
        ///     Gets the action which handles the error.
        /// </summary>
        public talteNor.Actions.ISimpleAction ActionKorrekturAlle
        {
            get { return _korrekturAlleAction; }
        }

        /// <summary>
        ///     Gets the action which manually creates a document for the selected data.
        /// </summary>
        public talteNor.Actions.IElementAction<IList<VcsBuchungsdatenViewModel>> ActionManuellVerarbeiten
        {
            get { return _actionManuellVerarbeiten; }
        }

        /// <summary>
        ///     Gets the action which opens the overview dialog for the selected data.
        /// </summary>
        public talteNor.Actions.IElementAction<IList<VcsBuchungsdatenViewModel>> ActionAmazonUebersichtOeffnen
        {
            get { return _actionAmazonUebersichtOeffnen; }
        }

        /// <summary>
        ///     On TabChanged
        /// </summary>
        /// <param name="sender">The message sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void TabChanged(object? sender, EventArgs e)
        {
            // The two checks are separate, but SelectedTab can match only one page, so at most one
            // handler runs. Example: switching to tpHistorie with one record selected calls
            // HistoryChanged, which copies that record's Identifier and UserId into the history
            // filter.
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
        /// Copies the keys of the single selected record into the positions sub-source filter only.
        /// The history filter stays unchanged until its tab is brought to the front.
        /// </summary>
        private void PositionsChanged()
        {
            // Only a single selected record drives the detail lists; with none or several
            // selected, the positions filter keeps its previous values, so the tab still shows the
            // items of the last single selection.
            if (_typedDataListViewBuchungsdaten.SelectedItems.Count != 1
                || _dataSource == null
                || tcDetailansicht.SelectedTab != tpPositionen)
            {
                return;
            }

            // Single cannot fail here, because the guard above has already required a count of
            // exactly one.
            var singleSelectedItem = _typedDataListViewBuchungsdaten.SelectedItems.Single();
            // Identifier and UserId are set one after the other on the shared filter. If the
            // filter reloads on each change, the first assignment can briefly combine the new
            // identifier with the old user.
            _dataSource.VcsBuchungsdatenPositionenDatasource.Filter.Identifier = singleSelectedItem.Identifier;
            _dataSource.VcsBuchungsdatenPositionenDatasource.Filter.UserId = singleSelectedItem.UserId;
        }

        /// <summary>
        /// Mirror of PositionsChanged for the history sub-source. The two methods differ only in
        /// the tab they check and the filter they write.
        /// </summary>
        private void HistoryChanged()
        {
            // The same rule applies as for the positions tab: exactly one selected record, a data
            // source, and the history tab in front. Otherwise the history filter keeps its last
            // values.
            if (_typedDataListViewBuchungsdaten.SelectedItems.Count != 1
                || _dataSource == null
                || tcDetailansicht.SelectedTab != tpHistorie)
            {
                return;
            }

            var singleSelectedItem = _typedDataListViewBuchungsdaten.SelectedItems.Single();
            // Same order as for the positions: Identifier first, then UserId.
            _dataSource.VcsBuchungsdatenPositionenHistoryDatasource.Filter.Identifier = singleSelectedItem.Identifier;
            _dataSource.VcsBuchungsdatenPositionenHistoryDatasource.Filter.UserId = singleSelectedItem.UserId;
        }

        /// <summary>
        /// Wraps the master list, then gives all six element actions the same SelectedItems
        /// collection and binds each action to its controls. Example: with two records selected and
        /// only one of them faulty, the single-argument actions are off and tsmiKorrekturMarkierte
        /// is on.
        /// </summary>
        private void InitializeListviewsAndButtonActions()
        {
            // All element actions below share this SelectedItems collection. The wrapper has to
            // exist before the actions are given their elements.
            _typedDataListViewBuchungsdaten = new TypedDataListView<VcsBuchungsdatenViewModel>(dlvBuchungsdaten);

            _actionOpenInvoice.Element = _typedDataListViewBuchungsdaten.SelectedItems;
            // The button in flpButton and the matching entry in cmsButtons are bound to the same
            // action.
            _actionOpenInvoice.Bind(btnOpenInSellerCentral, tsmiOpenInSellerCentral);

            _actionOpenExternalDocument.Element = _typedDataListViewBuchungsdaten.SelectedItems;
            _actionOpenExternalDocument.Bind(btnOpenExternalDocument, tsmiExternenBelegOeffnen);

            _actionOpenSalesOrder.Element = _typedDataListViewBuchungsdaten.SelectedItems;
            _actionOpenSalesOrder.Bind(btnOpenOrder, tsmiAuftragOeffnen);

            _korrekturAusgewaehlteAction.Element = _typedDataListViewBuchungsdaten.SelectedItems;
            // Only the cmsKorrektur entry is bound here; the split button itself gets no binding.
            _korrekturAusgewaehlteAction.Bind(tsmiKorrekturMarkierte);

            // Only the menu entry is bound. The split button reaches this action through
            // cmsKorrektur, which holds this entry.
            _korrekturAlleAction.Bind(tsmiKorrekturAlle);

            _actionManuellVerarbeiten.Element = _typedDataListViewBuchungsdaten.SelectedItems;
            // btnManuellVerarbeiten and tsmiManuellVerarbeiten share this action. Unlike the other
            // single-argument predicates, its predicate also checks the list for null.
            _actionManuellVerarbeiten.Bind(btnManuellVerarbeiten, tsmiManuellVerarbeiten);

            _actionAmazonUebersichtOeffnen.Element = _typedDataListViewBuchungsdaten.SelectedItems;
            _actionAmazonUebersichtOeffnen.Bind(btnAmazonUebersichtOeffnen, tsmiAmazonUebersichtOeffnen);
        }

        /// <summary>
        ///     Gets the action which opens the invoice.
        /// </summary>
        public talteNor.Actions.IElementAction<IList<VcsBuchungsdatenViewModel>> ActionOpenInvoice
        {
            get { return _actionOpenInvoice; }
        }

        /// <summary>
        ///     Gets the action which opens the external document.
        /// </summary>
        public talteNor.Actions.IElementAction<IList<VcsBuchungsdatenViewModel>> ActionOpenExternalDocument
        {
            get { return _actionOpenExternalDocument; }
        }

        /// <summary>
        ///     Gets the action which opens the selected orders in editor.
        /// </summary>
        public talteNor.Actions.IElementAction<IList<VcsBuchungsdatenViewModel>> ActionOpenSalesOrder
        {
            get { return _actionOpenSalesOrder; }
        }

        /// <summary>
        ///     Gets or sets the DataSource.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public VcsBuchungsdatenDatasource? DataSource
        {
            get => _dataSource;
            // Setting a new source discards all three data managers before creating new ones, so
            // that the old source no longer feeds the list views.
            set
            {
                // The field is assigned before the managers are rebuilt. PositionsChanged and
                // HistoryChanged read it and return early while it is null.
                _dataSource = value;

                // remove binding
                _listViewAsyncDataManagerBuchungsdaten?.Dispose();
                _listViewAsyncDataManagerPositionen?.Dispose();
                _listViewAsyncDataManagerPositionenHistory?.Dispose();

                if (value != null)
                {
                    // The filter control edits the filter of the main source, while the detail
                    // lists are driven by their own sub-source filters, which the selection
                    // handlers set.
                    _vcsBuchungsdatenFilterControl1.DataSource = value.Filter;
                    // The master list's manager gets lblAnzahlBuchungsdaten, the only count label
                    // left visible by InitializeComponent.
                    _listViewAsyncDataManagerBuchungsdaten = new ListViewAsyncDataManager<VcsBuchungsdatenViewModel>(dlvBuchungsdaten, value, lblAnzahlBuchungsdaten);
                    // The detail managers read sub-sources of the same value. The setter calls
                    // neither PositionsChanged nor HistoryChanged, so these filters receive the
                    // selected record's keys only at the next selection change or tab switch.
                    _listViewAsyncDataManagerPositionen = new ListViewAsyncDataManager<VcsBuchungsdatenPositionenViewModel>(dlvPositionen, value.VcsBuchungsdatenPositionenDatasource, lblAnzahlPositionen);
                    _listViewAsyncDataManagerPositionenHistory = new ListViewAsyncDataManager<VcsBuchungsdatenPositionenHistoryViewModel>(dlvPositionenHistory, value.VcsBuchungsdatenPositionenHistoryDatasource, lblAnzahlPositionenHistory);
                }
                else
                {
                    // With a null source the old managers are only disposed; the detail lists are
                    // not unbound here. The field references of the managers also stay in place,
                    // so a later assignment disposes them a second time.
                    dlvBuchungsdaten.DataSource = null;
                    // The filter control is detached as well, so it no longer edits the filter of
                    // the source that was replaced.
                    _vcsBuchungsdatenFilterControl1.DataSource = null;
                }
            }
        }

        /// <inheritdoc />
        public void InitializeLocalizations()
        {
            // All three lists share one empty-list text.
            dlvBuchungsdaten.EmptyListMessage = MarktplatzAmazonResources.DataListView_EmptyListMessage;
            dlvPositionen.EmptyListMessage = MarktplatzAmazonResources.DataListView_EmptyListMessage;
            dlvPositionenHistory.EmptyListMessage = MarktplatzAmazonResources.DataListView_EmptyListMessage;
            btnOpenInSellerCentral.Text = MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Button_OpenExternalInvoice;
            tsmiOpenInSellerCentral.Text =
                MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Button_OpenExternalInvoice;
            btnOpenOrder.Text =
                MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Button_OpenSalesOrder;
            tsmiAuftragOeffnen.Text = MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Button_OpenSalesOrder;
            // The split button and the parent entry of the context menu share one correction text.
            // Their two sub-entries get the texts for marked records and for all records.
            sbtnKorrektur.Text = MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Button_Fehlerbehandlung;
            tsmiKorrekturDurchfuehren.Text = MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Button_Fehlerbehandlung;
            tsmiKorrekturMarkierte.Text = MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Button_Fehlerbehandlung_Ausgewaehlte;
            tsmiKorrekturAlle.Text = MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Button_Fehlerbehandlung_Alle;
            // The only tooltip set here, on the entry that corrects all records.
            tsmiKorrekturAlle.ToolTipText = MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Button_ToolTip_Fehlerbehandlung_Alle;
            btnManuellVerarbeiten.Text = MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Button_Beleg_Manuell_Erstellen;
            tsmiManuellVerarbeiten.Text =
                MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Button_Beleg_Manuell_Erstellen;
            btnOpenExternalDocument.Text =
                MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Button_OpenExternalDocument;
            tsmiExternenBelegOeffnen.Text = MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Button_OpenExternalDocument;
            btnAmazonUebersichtOeffnen.Text = MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Button_AmazonUebersichtOeffnen;
            tsmiAmazonUebersichtOeffnen.Text = MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Button_AmazonUebersichtOeffnen;
            gbRechnungsdaten.Text = MarktplatzAmazonResources.AmazonVcsBuchungsdaten_GroupBox_Rechnungsdaten;
            // The tab titles reuse the resource keys of the group boxes.
            tpPositionen.Text = MarktplatzAmazonResources.AmazonVcsBuchungsdaten_GroupBox_Positionen;
            tpHistorie.Text = MarktplatzAmazonResources.AmazonVcsBuchungsdaten_GroupBox_Historie;
        }

        #region Component Designer generated code

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container holds the context menus and the split button. The list view
            // data managers are not in it and are released here and when DataSource is replaced.
            if (disposing && components != null)
            {
                // Disposes what was created with this container, which includes both context
                // menus.
                components.Dispose();
            }
            if (disposing)
            {
                // The managers are disposed on their own, because they were never added to
                // components.
                _listViewAsyncDataManagerBuchungsdaten?.Dispose();
                _listViewAsyncDataManagerPositionen?.Dispose();
                _listViewAsyncDataManagerPositionenHistory?.Dispose();
            }
            // The base call disposes the child controls, including the three list views the
            // managers were attached to.
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S125: Sections of code should not be commented out",
    Justification = "Leave commented AutoGenerated-Code")]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this._vcsBuchungsdatenFilterControl1 = new melveFen.Forms.Marktplatzverwaltung.AmazonBuchungsdaten.Forms.VcsBuchungsdatenFilterControl();
            this.gbRechnungsdaten = new System.Windows.Forms.GroupBox();
            this.scDataViews = new System.Windows.Forms.SplitContainer();
            this.tlpBuchungsdaten = new System.Windows.Forms.TableLayoutPanel();
            this.dlvBuchungsdaten = new CYLATRO.Common.Forms.ListView.DataListView();
            this.cmsButtons = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiOpenInSellerCentral = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExternenBelegOeffnen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAuftragOeffnen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiKorrekturDurchfuehren = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsKorrektur = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiKorrekturMarkierte = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiKorrekturAlle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiManuellVerarbeiten = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAmazonUebersichtOeffnen = new System.Windows.Forms.ToolStripMenuItem();
            this.lblAnzahlBuchungsdaten = new System.Windows.Forms.Label();
            this.tcDetailansicht = new System.Windows.Forms.TabControl();
            this.tpPositionen = new System.Windows.Forms.TabPage();
            this.tlpPositionen = new System.Windows.Forms.TableLayoutPanel();
            this.dlvPositionen = new CYLATRO.Common.Forms.ListView.DataListView();
            this.lblAnzahlPositionen = new System.Windows.Forms.Label();
            this.tpHistorie = new System.Windows.Forms.TabPage();
            this.tlpPositionenHistory = new System.Windows.Forms.TableLayoutPanel();
            this.dlvPositionenHistory = new CYLATRO.Common.Forms.ListView.DataListView();
            this.lblAnzahlPositionenHistory = new System.Windows.Forms.Label();
            this.flpButton = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOpenExternalDocument = new System.Windows.Forms.Button();
            this.btnOpenOrder = new System.Windows.Forms.Button();
            this.sbtnKorrektur = new privaNix.SplitButton(this.components);
            this.btnManuellVerarbeiten = new System.Windows.Forms.Button();
            this.btnOpenInSellerCentral = new System.Windows.Forms.Button();
            this.btnAmazonUebersichtOeffnen = new System.Windows.Forms.Button();
            this.tlpMain.SuspendLayout();
            this.gbRechnungsdaten.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scDataViews)).BeginInit();
            this.scDataViews.Panel1.SuspendLayout();
            this.scDataViews.Panel2.SuspendLayout();
            this.scDataViews.SuspendLayout();
            this.tlpBuchungsdaten.SuspendLayout();
            this.cmsButtons.SuspendLayout();
            this.cmsKorrektur.SuspendLayout();
            this.tcDetailansicht.SuspendLayout();
            this.tpPositionen.SuspendLayout();
            this.tlpPositionen.SuspendLayout();
            this.tpHistorie.SuspendLayout();
            this.tlpPositionenHistory.SuspendLayout();
            this.flpButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.Controls.Add(this._vcsBuchungsdatenFilterControl1, 0, 0);
            this.tlpMain.Controls.Add(this.gbRechnungsdaten, 0, 1);
            this.tlpMain.Controls.Add(this.flpButton, 0, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(929, 476);
            this.tlpMain.TabIndex = 0;
            // 
            // _vcsBuchungsdatenFilterControl1
            // 
            this._vcsBuchungsdatenFilterControl1.AutoSize = true;
            this.tlpMain.SetColumnSpan(this._vcsBuchungsdatenFilterControl1, 2);
            this._vcsBuchungsdatenFilterControl1.DataSource = null;
            this._vcsBuchungsdatenFilterControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._vcsBuchungsdatenFilterControl1.Location = new System.Drawing.Point(3, 3);
            this._vcsBuchungsdatenFilterControl1.MinimumSize = new System.Drawing.Size(590, 60);
            this._vcsBuchungsdatenFilterControl1.Name = "_vcsBuchungsdatenFilterControl1";
            this._vcsBuchungsdatenFilterControl1.Size = new System.Drawing.Size(923, 60);
            this._vcsBuchungsdatenFilterControl1.TabIndex = 0;
            // 
            // gbRechnungsdaten
            // 
            this.gbRechnungsdaten.AutoSize = true;
            this.tlpMain.SetColumnSpan(this.gbRechnungsdaten, 2);
            this.gbRechnungsdaten.Controls.Add(this.scDataViews);
            this.gbRechnungsdaten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbRechnungsdaten.Location = new System.Drawing.Point(3, 69);
            this.gbRechnungsdaten.Name = "gbRechnungsdaten";
            this.gbRechnungsdaten.Size = new System.Drawing.Size(923, 369);
            this.gbRechnungsdaten.TabIndex = 0;
            this.gbRechnungsdaten.TabStop = false;
            this.gbRechnungsdaten.Text = "Rechnungsdaten";
            // 
            // scDataViews
            // 
            this.scDataViews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scDataViews.Location = new System.Drawing.Point(3, 16);
            this.scDataViews.Name = "scDataViews";
            this.scDataViews.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scDataViews.Panel1
            // 
            this.scDataViews.Panel1.Controls.Add(this.tlpBuchungsdaten);
            // 
            // scDataViews.Panel2
            // 
            this.scDataViews.Panel2.Controls.Add(this.tcDetailansicht);
            this.scDataViews.Size = new System.Drawing.Size(917, 350);
            this.scDataViews.SplitterDistance = 174;
            this.scDataViews.TabIndex = 1;
            // 
            // tlpBuchungsdaten
            // 
            this.tlpBuchungsdaten.AutoSize = true;
            this.tlpBuchungsdaten.ColumnCount = 2;
            this.tlpBuchungsdaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBuchungsdaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBuchungsdaten.Controls.Add(this.dlvBuchungsdaten, 0, 0);
            this.tlpBuchungsdaten.Controls.Add(this.lblAnzahlBuchungsdaten, 1, 1);
            this.tlpBuchungsdaten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBuchungsdaten.Location = new System.Drawing.Point(0, 0);
            this.tlpBuchungsdaten.Name = "tlpBuchungsdaten";
            this.tlpBuchungsdaten.RowCount = 2;
            this.tlpBuchungsdaten.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBuchungsdaten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBuchungsdaten.Size = new System.Drawing.Size(917, 174);
            this.tlpBuchungsdaten.TabIndex = 0;
            // 
            // dlvBuchungsdaten
            // 
            this.dlvBuchungsdaten.AllowRearrangingDragAndDrop = false;
            this.dlvBuchungsdaten.AutoSelectAddedItem = true;
            this.dlvBuchungsdaten.AutoSelectFirstItem = true;
            this.dlvBuchungsdaten.AutoSelectNextItemAfterRemoval = true;
            this.dlvBuchungsdaten.AutoSize = true;
            this.dlvBuchungsdaten.CheckBoxes = false;
            this.dlvBuchungsdaten.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.tlpBuchungsdaten.SetColumnSpan(this.dlvBuchungsdaten, 2);
            this.dlvBuchungsdaten.ContextMenuStrip = this.cmsButtons;
            this.dlvBuchungsdaten.DataMember = string.Empty;
            this.dlvBuchungsdaten.DataSource = null;
            this.dlvBuchungsdaten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlvBuchungsdaten.EditCommand = null;
            this.dlvBuchungsdaten.EmptyListMessage = "Keine Einträge vorhanden.";
            this.dlvBuchungsdaten.Filter = null;
            this.dlvBuchungsdaten.InfoText = null;
            this.dlvBuchungsdaten.IsLoading = false;
            this.dlvBuchungsdaten.Location = new System.Drawing.Point(3, 3);
            this.dlvBuchungsdaten.MultiSelect = true;
            this.dlvBuchungsdaten.Name = "dlvBuchungsdaten";
            this.dlvBuchungsdaten.RemoveCommand = null;
            this.dlvBuchungsdaten.SelectedItem = null;
            this.dlvBuchungsdaten.Size = new System.Drawing.Size(911, 155);
            this.dlvBuchungsdaten.TabIndex = 0;
            // 
            // cmsButtons
            // 
            this.cmsButtons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOpenInSellerCentral,
            this.tsmiExternenBelegOeffnen,
            this.tsmiAuftragOeffnen,
            this.tsmiKorrekturDurchfuehren,
            this.tsmiManuellVerarbeiten,
            this.tsmiAmazonUebersichtOeffnen});
            this.cmsButtons.Name = "cmsButtons";
            this.cmsButtons.Size = new System.Drawing.Size(248, 136);
            // 
            // tsmiOpenInSellerCentral
            // 
            this.tsmiOpenInSellerCentral.Name = "tsmiOpenInSellerCentral";
            this.tsmiOpenInSellerCentral.Size = new System.Drawing.Size(247, 22);
            this.tsmiOpenInSellerCentral.Text = "Beleg im Sellercentral öffnen";
            // 
            // tsmiExternenBelegOeffnen
            // 
            this.tsmiExternenBelegOeffnen.Name = "tsmiExternenBelegOeffnen";
            this.tsmiExternenBelegOeffnen.Size = new System.Drawing.Size(247, 22);
            this.tsmiExternenBelegOeffnen.Text = "Externen Beleg öffnen";
            // 
            // tsmiAuftragOeffnen
            // 
            this.tsmiAuftragOeffnen.Name = "tsmiAuftragOeffnen";
            this.tsmiAuftragOeffnen.Size = new System.Drawing.Size(247, 22);
            this.tsmiAuftragOeffnen.Text = "Auftrag öffnen";
            // 
            // tsmiKorrekturDurchfuehren
            // 
            this.tsmiKorrekturDurchfuehren.DropDown = this.cmsKorrektur;
            this.tsmiKorrekturDurchfuehren.Name = "tsmiKorrekturDurchfuehren";
            this.tsmiKorrekturDurchfuehren.Size = new System.Drawing.Size(247, 22);
            this.tsmiKorrekturDurchfuehren.Text = "Korrektur durchführen";
            // 
            // cmsKorrektur
            // 
            this.cmsKorrektur.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiKorrekturMarkierte,
            this.tsmiKorrekturAlle});
            this.cmsKorrektur.Name = "cmsKorrektur";
            this.cmsKorrektur.OwnerItem = this.tsmiKorrekturDurchfuehren;
            this.cmsKorrektur.Size = new System.Drawing.Size(125, 48);
            // 
            // tsmiKorrekturMarkierte
            // 
            this.tsmiKorrekturMarkierte.Name = "tsmiKorrekturMarkierte";
            this.tsmiKorrekturMarkierte.Size = new System.Drawing.Size(124, 22);
            this.tsmiKorrekturMarkierte.Text = "Markierte";
            // 
            // tsmiKorrekturAlle
            // 
            this.tsmiKorrekturAlle.Name = "tsmiKorrekturAlle";
            this.tsmiKorrekturAlle.Size = new System.Drawing.Size(124, 22);
            this.tsmiKorrekturAlle.Text = "Alle";
            // 
            // tsmiManuellVerarbeiten
            // 
            this.tsmiManuellVerarbeiten.Name = "tsmiManuellVerarbeiten";
            this.tsmiManuellVerarbeiten.Size = new System.Drawing.Size(247, 22);
            this.tsmiManuellVerarbeiten.Text = "Beleg erstellen";
            // 
            // tsmiAmazonUebersichtOeffnen
            // 
            this.tsmiAmazonUebersichtOeffnen.Name = "tsmiAmazonUebersichtOeffnen";
            this.tsmiAmazonUebersichtOeffnen.Size = new System.Drawing.Size(247, 22);
            this.tsmiAmazonUebersichtOeffnen.Text = "Amazon Übersichtsdialog öffnen";
            // 
            // lblAnzahlBuchungsdaten
            // 
            this.lblAnzahlBuchungsdaten.AutoSize = true;
            this.lblAnzahlBuchungsdaten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAnzahlBuchungsdaten.Location = new System.Drawing.Point(901, 161);
            this.lblAnzahlBuchungsdaten.Name = "lblAnzahlBuchungsdaten";
            this.lblAnzahlBuchungsdaten.Size = new System.Drawing.Size(13, 13);
            this.lblAnzahlBuchungsdaten.TabIndex = 2;
            this.lblAnzahlBuchungsdaten.Text = "0";
            this.lblAnzahlBuchungsdaten.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // tcDetailansicht
            // 
            this.tcDetailansicht.Controls.Add(this.tpPositionen);
            this.tcDetailansicht.Controls.Add(this.tpHistorie);
            this.tcDetailansicht.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcDetailansicht.Location = new System.Drawing.Point(0, 0);
            this.tcDetailansicht.Name = "tcDetailansicht";
            this.tcDetailansicht.SelectedIndex = 0;
            this.tcDetailansicht.Size = new System.Drawing.Size(917, 172);
            this.tcDetailansicht.TabIndex = 1;
            // 
            // tpPositionen
            // 
            this.tpPositionen.Controls.Add(this.tlpPositionen);
            this.tpPositionen.Location = new System.Drawing.Point(4, 22);
            this.tpPositionen.Name = "tpPositionen";
            this.tpPositionen.Size = new System.Drawing.Size(909, 146);
            this.tpPositionen.TabIndex = 0;
            this.tpPositionen.Text = "Positionen";
            this.tpPositionen.UseVisualStyleBackColor = true;
            // 
            // tlpPositionen
            // 
            this.tlpPositionen.AutoSize = true;
            this.tlpPositionen.ColumnCount = 2;
            this.tlpPositionen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPositionen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPositionen.Controls.Add(this.dlvPositionen, 0, 0);
            this.tlpPositionen.Controls.Add(this.lblAnzahlPositionen, 1, 1);
            this.tlpPositionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPositionen.Location = new System.Drawing.Point(0, 0);
            this.tlpPositionen.Name = "tlpPositionen";
            this.tlpPositionen.RowCount = 2;
            this.tlpPositionen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPositionen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPositionen.Size = new System.Drawing.Size(909, 146);
            this.tlpPositionen.TabIndex = 2;
            // 
            // dlvPositionen
            // 
            this.dlvPositionen.AllowRearrangingDragAndDrop = false;
            this.dlvPositionen.AutoSelectAddedItem = true;
            this.dlvPositionen.AutoSelectFirstItem = true;
            this.dlvPositionen.AutoSelectNextItemAfterRemoval = true;
            this.dlvPositionen.AutoSize = true;
            this.dlvPositionen.CheckBoxes = false;
            this.dlvPositionen.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.tlpPositionen.SetColumnSpan(this.dlvPositionen, 2);
            this.dlvPositionen.DataMember = string.Empty;
            this.dlvPositionen.DataSource = null;
            this.dlvPositionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlvPositionen.EditCommand = null;
            this.dlvPositionen.EmptyListMessage = "Keine Einträge vorhanden.";
            this.dlvPositionen.Filter = null;
            this.dlvPositionen.InfoText = null;
            this.dlvPositionen.IsLoading = false;
            this.dlvPositionen.Location = new System.Drawing.Point(3, 3);
            this.dlvPositionen.MultiSelect = true;
            this.dlvPositionen.Name = "dlvPositionen";
            this.dlvPositionen.RemoveCommand = null;
            this.dlvPositionen.SelectedItem = null;
            this.dlvPositionen.Size = new System.Drawing.Size(903, 127);
            this.dlvPositionen.TabIndex = 0;
            // 
            // lblAnzahlPositionen
            // 
            this.lblAnzahlPositionen.AutoSize = true;
            this.lblAnzahlPositionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAnzahlPositionen.Location = new System.Drawing.Point(457, 133);
            this.lblAnzahlPositionen.Name = "lblAnzahlPositionen";
            this.lblAnzahlPositionen.Size = new System.Drawing.Size(449, 13);
            this.lblAnzahlPositionen.TabIndex = 1;
            this.lblAnzahlPositionen.Text = "0";
            this.lblAnzahlPositionen.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.lblAnzahlPositionen.Visible = false;
            // 
            // tpHistorie
            // 
            this.tpHistorie.Controls.Add(this.tlpPositionenHistory);
            this.tpHistorie.Location = new System.Drawing.Point(4, 22);
            this.tpHistorie.Name = "tpHistorie";
            this.tpHistorie.Size = new System.Drawing.Size(909, 146);
            this.tpHistorie.TabIndex = 0;
            this.tpHistorie.Text = "Historie";
            this.tpHistorie.UseVisualStyleBackColor = true;
            // 
            // tlpPositionenHistory
            // 
            this.tlpPositionenHistory.AutoSize = true;
            this.tlpPositionenHistory.ColumnCount = 2;
            this.tlpPositionenHistory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPositionenHistory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPositionenHistory.Controls.Add(this.dlvPositionenHistory, 0, 0);
            this.tlpPositionenHistory.Controls.Add(this.lblAnzahlPositionenHistory, 1, 1);
            this.tlpPositionenHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPositionenHistory.Location = new System.Drawing.Point(0, 0);
            this.tlpPositionenHistory.Name = "tlpPositionenHistory";
            this.tlpPositionenHistory.RowCount = 2;
            this.tlpPositionenHistory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPositionenHistory.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPositionenHistory.Size = new System.Drawing.Size(909, 146);
            this.tlpPositionenHistory.TabIndex = 3;
            // 
            // dlvPositionenHistory
            // 
            this.dlvPositionenHistory.AllowRearrangingDragAndDrop = false;
            this.dlvPositionenHistory.AutoSelectAddedItem = true;
            this.dlvPositionenHistory.AutoSelectFirstItem = true;
            this.dlvPositionenHistory.AutoSelectNextItemAfterRemoval = true;
            this.dlvPositionenHistory.AutoSize = true;
            this.dlvPositionenHistory.CheckBoxes = false;
            this.dlvPositionenHistory.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.tlpPositionenHistory.SetColumnSpan(this.dlvPositionenHistory, 2);
            this.dlvPositionenHistory.DataMember = string.Empty;
            this.dlvPositionenHistory.DataSource = null;
            this.dlvPositionenHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlvPositionenHistory.EditCommand = null;
            this.dlvPositionenHistory.EmptyListMessage = "Keine Einträge vorhanden.";
            this.dlvPositionenHistory.Filter = null;
            this.dlvPositionenHistory.InfoText = null;
            this.dlvPositionenHistory.IsLoading = false;
            this.dlvPositionenHistory.Location = new System.Drawing.Point(3, 3);
            this.dlvPositionenHistory.MultiSelect = true;
            this.dlvPositionenHistory.Name = "dlvPositionenHistory";
            this.dlvPositionenHistory.RemoveCommand = null;
            this.dlvPositionenHistory.SelectedItem = null;
            this.dlvPositionenHistory.Size = new System.Drawing.Size(903, 127);
            this.dlvPositionenHistory.TabIndex = 0;
            // 
            // lblAnzahlPositionenHistory
            // 
            this.lblAnzahlPositionenHistory.AutoSize = true;
            this.lblAnzahlPositionenHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAnzahlPositionenHistory.Location = new System.Drawing.Point(457, 133);
            this.lblAnzahlPositionenHistory.Name = "lblAnzahlPositionenHistory";
            this.lblAnzahlPositionenHistory.Size = new System.Drawing.Size(449, 13);
            this.lblAnzahlPositionenHistory.TabIndex = 1;
            this.lblAnzahlPositionenHistory.Text = "0";
            this.lblAnzahlPositionenHistory.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.lblAnzahlPositionenHistory.Visible = false;
            // 
            // flpButton
            // 
            this.flpButton.AutoSize = true;
            this.tlpMain.SetColumnSpan(this.flpButton, 2);
            this.flpButton.Controls.Add(this.btnOpenExternalDocument);
            this.flpButton.Controls.Add(this.btnOpenOrder);
            this.flpButton.Controls.Add(this.sbtnKorrektur);
            this.flpButton.Controls.Add(this.btnManuellVerarbeiten);
            this.flpButton.Controls.Add(this.btnOpenInSellerCentral);
            this.flpButton.Controls.Add(this.btnAmazonUebersichtOeffnen);
            this.flpButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpButton.Location = new System.Drawing.Point(3, 444);
            this.flpButton.Name = "flpButton";
            this.flpButton.Size = new System.Drawing.Size(923, 29);
            this.flpButton.TabIndex = 1;
            // 
            // btnOpenExternalDocument
            // 
            this.btnOpenExternalDocument.AutoSize = true;
            this.btnOpenExternalDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOpenExternalDocument.Location = new System.Drawing.Point(3, 3);
            this.btnOpenExternalDocument.Name = "btnOpenExternalDocument";
            this.btnOpenExternalDocument.Size = new System.Drawing.Size(122, 23);
            this.btnOpenExternalDocument.TabIndex = 4;
            this.btnOpenExternalDocument.Text = "Externen Beleg öffnen";
            this.btnOpenExternalDocument.UseVisualStyleBackColor = true;
            // 
            // btnOpenOrder
            // 
            this.btnOpenOrder.AutoSize = true;
            this.btnOpenOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOpenOrder.Location = new System.Drawing.Point(131, 3);
            this.btnOpenOrder.Name = "btnOpenOrder";
            this.btnOpenOrder.Size = new System.Drawing.Size(100, 23);
            this.btnOpenOrder.TabIndex = 1;
            this.btnOpenOrder.Text = "Auftrag öffnen";
            this.btnOpenOrder.UseVisualStyleBackColor = true;
            // 
            // sbtnKorrektur
            // 
            this.sbtnKorrektur.AutoSize = true;
            this.sbtnKorrektur.ContextMenuStrip = this.cmsKorrektur;
            this.sbtnKorrektur.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbtnKorrektur.Location = new System.Drawing.Point(237, 3);
            this.sbtnKorrektur.Name = "sbtnKorrektur";
            this.sbtnKorrektur.Size = new System.Drawing.Size(75, 23);
            this.sbtnKorrektur.SplitMenuStrip = this.cmsKorrektur;
            this.sbtnKorrektur.TabIndex = 5;
            this.sbtnKorrektur.Text = "Korrektur";
            this.sbtnKorrektur.UseVisualStyleBackColor = true;
            // 
            // btnManuellVerarbeiten
            // 
            this.btnManuellVerarbeiten.AutoSize = true;
            this.btnManuellVerarbeiten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnManuellVerarbeiten.Location = new System.Drawing.Point(318, 3);
            this.btnManuellVerarbeiten.Name = "btnManuellVerarbeiten";
            this.btnManuellVerarbeiten.Size = new System.Drawing.Size(100, 23);
            this.btnManuellVerarbeiten.TabIndex = 3;
            this.btnManuellVerarbeiten.Text = "Beleg erstellen";
            this.btnManuellVerarbeiten.UseVisualStyleBackColor = true;
            // 
            // btnOpenInSellerCentral
            // 
            this.btnOpenInSellerCentral.AutoSize = true;
            this.btnOpenInSellerCentral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOpenInSellerCentral.Location = new System.Drawing.Point(424, 3);
            this.btnOpenInSellerCentral.Name = "btnOpenInSellerCentral";
            this.btnOpenInSellerCentral.Size = new System.Drawing.Size(151, 23);
            this.btnOpenInSellerCentral.TabIndex = 0;
            this.btnOpenInSellerCentral.Text = "Beleg im Sellercentral öffnen";
            this.btnOpenInSellerCentral.UseVisualStyleBackColor = true;
            // 
            // btnAmazonUebersichtOeffnen
            // 
            this.btnAmazonUebersichtOeffnen.AutoSize = true;
            this.btnAmazonUebersichtOeffnen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAmazonUebersichtOeffnen.Location = new System.Drawing.Point(581, 3);
            this.btnAmazonUebersichtOeffnen.Name = "btnAmazonUebersichtOeffnen";
            this.btnAmazonUebersichtOeffnen.Size = new System.Drawing.Size(169, 23);
            this.btnAmazonUebersichtOeffnen.TabIndex = 6;
            this.btnAmazonUebersichtOeffnen.Text = "Amazon Übersichtsdialog öffnen";
            this.btnAmazonUebersichtOeffnen.UseVisualStyleBackColor = true;
            // 
            // VcsBuchungsdatenControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Name = "VcsBuchungsdatenControl";
            this.Size = new System.Drawing.Size(929, 476);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.gbRechnungsdaten.ResumeLayout(false);
            this.scDataViews.Panel1.ResumeLayout(false);
            this.scDataViews.Panel1.PerformLayout();
            this.scDataViews.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scDataViews)).EndInit();
            this.scDataViews.ResumeLayout(false);
            this.tlpBuchungsdaten.ResumeLayout(false);
            this.tlpBuchungsdaten.PerformLayout();
            this.cmsButtons.ResumeLayout(false);
            this.cmsKorrektur.ResumeLayout(false);
            this.tcDetailansicht.ResumeLayout(false);
            this.tpPositionen.ResumeLayout(false);
            this.tpPositionen.PerformLayout();
            this.tlpPositionen.ResumeLayout(false);
            this.tlpPositionen.PerformLayout();
            this.tpHistorie.ResumeLayout(false);
            this.tpHistorie.PerformLayout();
            this.tlpPositionenHistory.ResumeLayout(false);
            this.tlpPositionenHistory.PerformLayout();
            this.flpButton.ResumeLayout(false);
            this.flpButton.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
