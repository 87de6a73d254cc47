/*
 * Shows a filterable list of incoming invoices, with two detail lists below it for the selected
 * invoice's positions and purchase orders. Callers assign the three data sources through the
 * internal properties, and each setter wraps its source in a ListViewAsyncDataManager that fills
 * the matching list view. When exactly one invoice is selected, its key is written into both
 * detail sources; otherwise they get zero. The constructor creates the actions, builds the
 * controls, and then binds each action to its buttons, menu items and the live selection of its
 * list. Every action handler is attached by the caller through the public action properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using talteNor;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Common;
using talteNor.Actions;
using privaNix;
using melveFen.Classes.ListView;
using melveFen.Forms.Einkaufsverwaltung.Eingangsrechnungsliste.Models;
using JetBrains.Annotations;
using Control = System.Windows.Forms.Control;

namespace melveFen.Forms.Einkaufsverwaltung.Eingangsrechnungsliste.Forms
{
    /// <summary>
    /// The list of <see cref="Models.Eingangsrechnung"/>s.
    /// </summary>
    public class EingangsrechnungsListeControl : cylatroUserControl
    {
        /// <summary>
        /// Takes no argument and has no handler attached here; it only drives buttonAnlegen and is
        /// exposed through ActionEingangsrechnungAnlegen.
        /// </summary>
        private readonly SimpleAction _actionEingangsrechnungAnlegen;
        /// <summary>
        /// Like the create action, but bound to buttonZusatzkosten.
        /// </summary>
        private readonly SimpleAction _actionZusatzkostenOeffnen;
        /// <summary>
        /// Typed wrapper over listViewEingangsrechnungen. Its SelectedItems feeds the three invoice
        /// actions, and its SelectedItem supplies the key in the selection handler.
        /// </summary>
        private readonly TypedDataListView<EingangsrechnungViewModel> _listView;
        /// <summary>
        /// Typed wrapper whose SelectedItems is the argument of ActionArtikelOeffnen.
        /// </summary>
        private readonly TypedDataListView<EingangsrechnungPosViewModel> _posListView;
        /// <summary>
        /// Typed wrapper whose SelectedItems is the argument of ActionBestellungOeffnen.
        /// </summary>
        private readonly TypedDataListView<EingangsrechnungBestellungViewModel> _bestellungListView;
        /// <summary>
        /// Replaced by the Eingangsrechnungen setter and disposed again in Dispose; it stays null
        /// until a source is first assigned.
        /// </summary>
        private ListViewAsyncDataManager<EingangsrechnungViewModel> _listManager;
        /// <summary>
        /// Null until a caller assigns Eingangsrechnungen; the getter returns it unchanged.
        /// </summary>
        private EingangsrechnungListeDataSource _eingangsrechnungen;
        /// <summary>
        /// Receives the selected invoice key; it may stay null, in which case the selection handler
        /// skips it.
        /// </summary>
        private EingangsrechnungPoslisteDataSource _posliste;
        private EingangsrechnungBestellunglisteDataSource _bestellungliste;
        /// <summary>
        /// Has no status label, unlike the invoice list manager.
        /// </summary>
        private ListViewAsyncDataManager<EingangsrechnungPosViewModel> _posListManager;
        private ListViewAsyncDataManager<EingangsrechnungBestellungViewModel> _bestellungListManager;
        /// <summary>
        /// The Element of each of these actions is set once in the constructor to a SelectedItems
        /// collection. Their enabled state therefore follows the selection without further code
        /// here.
        /// </summary>
        private readonly ElementAction<IList<EingangsrechnungViewModel>> _actionEingangsrechnungBearbeiten;
        private readonly ElementAction<IList<EingangsrechnungViewModel>> _actionEingangsrechnungLoeschen;
        private readonly ElementAction<IList<EingangsrechnungViewModel>> _actionEingangsrechnungBezahlen;
        private readonly ElementAction<IList<EingangsrechnungPosViewModel>> _actionArtikelOeffnen;
        private readonly ElementAction<IList<EingangsrechnungBestellungViewModel>> _actionBestellungOeffnen;

        /// <summary>
        /// Owns the three context menus, which are created with it, so disposing it disposes them.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel tableLayoutPanelMain;
        private ContextMenuStrip contextMenuEingangsrechnungen;
        private ContextMenuStrip contextMenuPositionen;
        private ContextMenuStrip contextMenuBestellungen;
        private ToolStripMenuItem menuItemBearbeiten;
        private ToolStripMenuItem menuItemLoeschen;
        private ToolStripMenuItem menuItemBezahlen;
        private ToolStripMenuItem menuItemArtikelOeffnen;
        private ToolStripMenuItem menuItemBestellungOeffnen;
        private SplitContainer splitContainer;
        private TableLayoutPanel tableLayoutPanelListe;
        private TableLayoutPanel tableLayoutPanelFooter;
        /// <summary>
        /// MultiSelect is on, so several invoices can be selected at once; the selection handler
        /// maps that case to key zero.
        /// </summary>
        private DataListView listViewEingangsrechnungen;
        private TableLayoutPanel tableLayoutPanelStatus;
        /// <summary>
        /// Passed to the invoice list manager as its status output; no other list writes to it.
        /// </summary>
        private Label labelStatus;
        private FlowLayoutPanel flowLayoutPanelButtons;
        private Button buttonAnlegen;
        private Button buttonBearbeiten;
        private Button buttonLoeschen;
        private Button buttonZusatzkosten;
        private Button buttonBezahlen;
        private TableLayoutPanel tableLayoutPanelUnused;
        /// <summary>
        /// Bound to the Filter of the current invoice source and unbound whenever that source is
        /// replaced.
        /// </summary>
        private FilterControl filterControl;
        private TableLayoutPanel tableLayoutPanelDetails;
        private GroupBox groupBoxPositionen;
        private DataListView listViewPositionen;
        private GroupBox groupBoxBestellungen;
        private DataListView listViewBestellungen;

        /// <summary>
        /// Builds the actions first, because the readonly fields can only be assigned here. Only
        /// then does it create the controls and bind the actions to them. Reordering so that a Bind
        /// runs before InitializeComponent would pass null buttons and menu items.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EingangsrechnungsListeControl()
        {
            this._actionEingangsrechnungAnlegen = new SimpleAction();
            this._actionZusatzkostenOeffnen = new SimpleAction();
            // Edit and pay take exactly one invoice, while delete accepts one or more.
            this._actionEingangsrechnungBearbeiten = ActionFactory.ForSingleArgument<EingangsrechnungViewModel>();
            this._actionEingangsrechnungLoeschen = ActionFactory.ForAtLeastOneArgument<EingangsrechnungViewModel>();
            this._actionEingangsrechnungBezahlen = ActionFactory.ForSingleArgument<EingangsrechnungViewModel>();
            // Besides the single selection, the item must carry a positive ArtikelKey, so
            // positions without a linked article never enable "Artikel öffnen".
            this._actionArtikelOeffnen = ActionFactory.ForSingleArgument<EingangsrechnungPosViewModel>(p => p.Count == 1 && p.First().ArtikelKey > 0);
            this._actionBestellungOeffnen = ActionFactory.ForSingleArgument<EingangsrechnungBestellungViewModel>();
            this.InitializeComponent();
            // These assignments must follow InitializeComponent, which creates the list view and
            // sets both commands to null.
            this.listViewEingangsrechnungen.RemoveCommand = this.ActionEingangsrechnungLoeschen;
            this.listViewEingangsrechnungen.EditCommand = this.ActionEingangsrechnungBearbeiten;
            // Reloads both detail lists whenever the main selection changes; see the handler for
            // the zero-or-many case.
            this.listViewEingangsrechnungen.SelectionChanged += this.ListViewEingangsrechnungen_SelectionChanged;
            // The typed wrappers need the designer-created list views, so they can only be built
            // after InitializeComponent.
            this._listView = new TypedDataListView<EingangsrechnungViewModel>(this.listViewEingangsrechnungen);
            this._posListView = new TypedDataListView<EingangsrechnungPosViewModel>(this.listViewPositionen);
            this._bestellungListView = new TypedDataListView<EingangsrechnungBestellungViewModel>(this.listViewBestellungen);
            this._actionEingangsrechnungAnlegen.Bind(this.buttonAnlegen);
            this._actionZusatzkostenOeffnen.Bind(this.buttonZusatzkosten);
            // Each action reads its argument from the live SelectedItems collection of its list,
            // so the selection decides whether buttons and menu items are usable.
            this.ActionEingangsrechnungBearbeiten.Element = this._listView.SelectedItems;
            this.ActionEingangsrechnungBearbeiten.Bind(this.buttonBearbeiten, this.menuItemBearbeiten);
            this.ActionEingangsrechnungLoeschen.Element = this._listView.SelectedItems;
            this.ActionEingangsrechnungLoeschen.Bind(this.buttonLoeschen, this.menuItemLoeschen);
            this.ActionEingangsrechnungBezahlen.Element = this._listView.SelectedItems;
            this.ActionEingangsrechnungBezahlen.Bind(this.buttonBezahlen, this.menuItemBezahlen);
            this.ActionArtikelOeffnen.Element = this._posListView.SelectedItems;
            this.ActionArtikelOeffnen.Bind(this.menuItemArtikelOeffnen);
            this.ActionBestellungOeffnen.Element = this._bestellungListView.SelectedItems;
            this.ActionBestellungOeffnen.Bind(this.menuItemBestellungOeffnen);
        }

        /// <summary>
        /// Switches only the purchase-order list to custom column generation and returns the same
        /// instance, so a caller can write new
        /// EingangsrechnungsListeControl().EnableCustomListView() in one expression.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EingangsrechnungsListeControl EnableCustomListView()
        {
            this.listViewBestellungen.ColumnGeneration = ListViewColumnGeneration.Custom;
            return this;
        }

        /// <summary>
        /// Runs on every selection change of the invoice list. Selecting the invoice with key 42
        /// sets 42 on both detail sources, while selecting none or two sets 0 on both. A detail
        /// source assigned after the selection was made gets no key until the selection changes
        /// again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ListViewEingangsrechnungen_SelectionChanged(object sender, EventArgs e)
        {
            // Count is tested rather than SelectedItem, because with several rows selected a
            // single SelectedItem could still exist and would show one invoice's details for a
            // mixed selection.
            if (this._listView.SelectedItems.Count == 1)
            {
                // Both detail sources receive the same key, so positions and purchase orders
                // always describe the same invoice.
                if (this.Posliste != null) this.Posliste.EingangsrechnungKey = this._listView.SelectedItem.EingangsrechnungKey;
                if (this.Bestellungliste != null) this.Bestellungliste.EingangsrechnungKey = this._listView.SelectedItem.EingangsrechnungKey;
            }
            else
            {
                // Zero stands for "no invoice". It is used both when nothing is selected and when
                // several invoices are selected, so the detail lists never show a mix.
                if (this.Posliste != null) this.Posliste.EingangsrechnungKey = 0;
                if (this.Bestellungliste != null) this.Bestellungliste.EingangsrechnungKey = 0;
            }
        }

        /// <summary>
        /// Gets the action to add an <see cref="Models.Eingangsrechnung"/>.
        /// </summary>
        public ISimpleAction ActionEingangsrechnungAnlegen => this._actionEingangsrechnungAnlegen;
        /// <summary>
        /// The element actions below are exposed with their concrete type, so callers can also
        /// replace Element, which the constructor already points at the matching list's selection.
        /// </summary>
        public ISimpleAction ActionZusatzkostenOeffnen => this._actionZusatzkostenOeffnen;
        public ElementAction<IList<EingangsrechnungViewModel>> ActionEingangsrechnungBearbeiten => this._actionEingangsrechnungBearbeiten;
        public ElementAction<IList<EingangsrechnungViewModel>> ActionEingangsrechnungLoeschen => this._actionEingangsrechnungLoeschen;
        public ElementAction<IList<EingangsrechnungViewModel>> ActionEingangsrechnungBezahlen => this._actionEingangsrechnungBezahlen;
        public ElementAction<IList<EingangsrechnungPosViewModel>> ActionArtikelOeffnen => this._actionArtikelOeffnen;
        public ElementAction<IList<EingangsrechnungBestellungViewModel>> ActionBestellungOeffnen => this._actionBestellungOeffnen;

        /// <summary>
        /// Gets or sets the <see cref="Models.Eingangsrechnung"/>s.
        /// </summary>
        [CanBeNull]
        internal EingangsrechnungListeDataSource Eingangsrechnungen
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._eingangsrechnungen;
            }

            // A null value unbinds the filter and empties the list. A non-null value binds the
            // filter to value.Filter and starts a new manager for the invoice list.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // The previous manager is disposed before a new one is created, so at most one
                // manager feeds the invoice list at a time.
                this._eingangsrechnungen = value;
                this._listManager?.Dispose();
                // The filter is detached first so it never stays bound to the previous source,
                // including when the new value is null.
                this.filterControl.DataSource = null;
                if (value != null)
                {
                    // The filter control edits the Filter object of the same source that the new
                    // manager loads from.
                    this.filterControl.DataSource = value.Filter;
                    // Only this list reports progress through labelStatus; the detail lists pass
                    // null.
                    this._listManager = new ListViewAsyncDataManager<EingangsrechnungViewModel>(this.listViewEingangsrechnungen, value, this.labelStatus);
                }
                else
                {
                    // With no source the list view is emptied rather than left showing stale rows.
                    this.listViewEingangsrechnungen.DataSource = null;
                }
            }
        }

        /// <summary>
        /// Source for the positions list; the selection handler writes the current invoice key into
        /// it. Unlike Eingangsrechnungen it carries no CanBeNull mark, but null is handled and
        /// empties listViewPositionen.
        /// </summary>
        internal EingangsrechnungPoslisteDataSource Posliste
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._posliste;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Same replace-and-dispose pattern as Eingangsrechnungen, without a filter or
                // status label.
                this._posliste = value;
                this._posListManager?.Dispose();
                if (value != null)
                {
                    // Null is passed for the status label, so loading of the positions list is not
                    // reported in labelStatus.
                    this._posListManager = new ListViewAsyncDataManager<EingangsrechnungPosViewModel>(this.listViewPositionen, value, null);
                }
                else
                {
                    this.listViewPositionen.DataSource = null;
                }
            }
        }

        /// <summary>
        /// Source for the purchase-order list; it gets the same invoice key as Posliste, and null
        /// empties listViewBestellungen.
        /// </summary>
        internal EingangsrechnungBestellunglisteDataSource Bestellungliste
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._bestellungliste;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Same replace-and-dispose pattern as Posliste, for the purchase-order list.
                this._bestellungliste = value;
                this._bestellungListManager?.Dispose();
                if (value != null)
                {
                    // Null is passed for the status label, as for the positions list.
                    this._bestellungListManager = new ListViewAsyncDataManager<EingangsrechnungBestellungViewModel>(this.listViewBestellungen, value, null);
                }
                else
                {
                    this.listViewBestellungen.DataSource = null;
                }
            }
        }

        /// <summary>
        /// Releases the container and the three list managers only when disposing is true, so a
        /// call with false touches neither before the base call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the three context menus created with it.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            if (disposing)
            {
                // Any manager may still be null if its data source was never assigned, hence the
                // null-conditional calls.
                this._listManager?.Dispose();
                this._posListManager?.Dispose();
                this._bestellungListManager?.Dispose();
            }
            // Runs last, after the managers that still refer to the list views have been released.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control and then lays them out. The filter control sits in row 0 of the
        /// main table and a horizontal split sits in row 1. The upper pane holds the invoice list
        /// over a footer with the buttons on the left and the status label on the right. The lower
        /// pane splits the positions and purchase-order group boxes into two 50 percent columns.
        /// The invoice context menu offers edit, pay and delete, and each detail list's menu has
        /// one open item. The list views' commands and data sources start as null and are set only
        /// by the constructor and the property setters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tableLayoutPanelMain = new TableLayoutPanel();
            this.splitContainer = new SplitContainer();
            this.tableLayoutPanelListe = new TableLayoutPanel();
            this.tableLayoutPanelFooter = new TableLayoutPanel();
            this.flowLayoutPanelButtons = new FlowLayoutPanel();
            this.buttonAnlegen = new Button();
            this.buttonBearbeiten = new Button();
            this.buttonLoeschen = new Button();
            this.buttonZusatzkosten = new Button();
            this.buttonBezahlen = new Button();
            this.tableLayoutPanelStatus = new TableLayoutPanel();
            this.labelStatus = new Label();
            this.listViewEingangsrechnungen = new DataListView();
            this.contextMenuEingangsrechnungen = new ContextMenuStrip(this.components);
            this.contextMenuPositionen = new ContextMenuStrip(this.components);
            this.contextMenuBestellungen = new ContextMenuStrip(this.components);
            this.menuItemBezahlen = new ToolStripMenuItem();
            this.menuItemBearbeiten = new ToolStripMenuItem();
            this.menuItemLoeschen = new ToolStripMenuItem();
            this.menuItemArtikelOeffnen = new ToolStripMenuItem();
            this.menuItemBestellungOeffnen = new ToolStripMenuItem();
            this.filterControl = new FilterControl();
            this.tableLayoutPanelUnused = new TableLayoutPanel();
            this.tableLayoutPanelDetails = new TableLayoutPanel();
            this.groupBoxPositionen = new GroupBox();
            this.listViewPositionen = new DataListView();
            this.groupBoxBestellungen = new GroupBox();
            this.listViewBestellungen = new DataListView();
            this.tableLayoutPanelMain.SuspendLayout();
            ((ISupportInitialize)this.splitContainer).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.tableLayoutPanelListe.SuspendLayout();
            this.tableLayoutPanelFooter.SuspendLayout();
            this.flowLayoutPanelButtons.SuspendLayout();
            this.tableLayoutPanelStatus.SuspendLayout();
            this.contextMenuEingangsrechnungen.SuspendLayout();
            this.contextMenuPositionen.SuspendLayout();
            this.contextMenuBestellungen.SuspendLayout();
            this.tableLayoutPanelDetails.SuspendLayout();
            this.groupBoxPositionen.SuspendLayout();
            this.groupBoxBestellungen.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.splitContainer, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.filterControl, 0, 0);
            this.tableLayoutPanelMain.Dock = DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.Size = new Size(1032, 519);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.Location = new Point(3, 36);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = Orientation.Horizontal;
            this.splitContainer.Panel1.Controls.Add(this.tableLayoutPanelListe);
            this.splitContainer.Panel2.Controls.Add(this.tableLayoutPanelDetails);
            this.splitContainer.Size = new Size(1026, 480);
            this.splitContainer.SplitterDistance = 343;
            this.splitContainer.TabIndex = 6;
            // 
            // tableLayoutPanelListe
            // 
            this.tableLayoutPanelListe.ColumnCount = 1;
            this.tableLayoutPanelListe.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelListe.Controls.Add(this.tableLayoutPanelFooter, 0, 1);
            this.tableLayoutPanelListe.Controls.Add(this.listViewEingangsrechnungen, 0, 0);
            this.tableLayoutPanelListe.Dock = DockStyle.Fill;
            this.tableLayoutPanelListe.Location = new Point(0, 0);
            this.tableLayoutPanelListe.Name = "tableLayoutPanelListe";
            this.tableLayoutPanelListe.RowCount = 2;
            this.tableLayoutPanelListe.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelListe.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelListe.Size = new Size(1026, 343);
            this.tableLayoutPanelListe.TabIndex = 0;
            // 
            // tableLayoutPanelFooter
            // 
            this.tableLayoutPanelFooter.AutoSize = true;
            this.tableLayoutPanelFooter.ColumnCount = 2;
            this.tableLayoutPanelFooter.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelFooter.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelFooter.Controls.Add(this.flowLayoutPanelButtons, 0, 0);
            this.tableLayoutPanelFooter.Controls.Add(this.tableLayoutPanelStatus, 1, 0);
            this.tableLayoutPanelFooter.Dock = DockStyle.Fill;
            this.tableLayoutPanelFooter.Location = new Point(3, 305);
            this.tableLayoutPanelFooter.Name = "tableLayoutPanelFooter";
            this.tableLayoutPanelFooter.RowCount = 1;
            this.tableLayoutPanelFooter.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelFooter.Size = new Size(1020, 35);
            this.tableLayoutPanelFooter.TabIndex = 4;
            // 
            // flowLayoutPanelButtons
            // 
            this.flowLayoutPanelButtons.AutoSize = true;
            this.flowLayoutPanelButtons.Controls.Add(this.buttonAnlegen);
            this.flowLayoutPanelButtons.Controls.Add(this.buttonBearbeiten);
            this.flowLayoutPanelButtons.Controls.Add(this.buttonLoeschen);
            this.flowLayoutPanelButtons.Controls.Add(this.buttonZusatzkosten);
            this.flowLayoutPanelButtons.Controls.Add(this.buttonBezahlen);
            this.flowLayoutPanelButtons.Dock = DockStyle.Fill;
            this.flowLayoutPanelButtons.Location = new Point(3, 3);
            this.flowLayoutPanelButtons.Name = "flowLayoutPanelButtons";
            this.flowLayoutPanelButtons.Size = new Size(603, 29);
            this.flowLayoutPanelButtons.TabIndex = 3;
            // 
            // buttonAnlegen
            // 
            this.buttonAnlegen.AutoSize = true;
            this.buttonAnlegen.Location = new Point(3, 3);
            this.buttonAnlegen.Name = "buttonAnlegen";
            this.buttonAnlegen.Size = new Size(110, 23);
            this.buttonAnlegen.TabIndex = 4;
            this.buttonAnlegen.Text = "Anlegen";
            this.buttonAnlegen.UseVisualStyleBackColor = true;
            // 
            // buttonBearbeiten
            // 
            this.buttonBearbeiten.AutoSize = true;
            this.buttonBearbeiten.Location = new Point(119, 3);
            this.buttonBearbeiten.Name = "buttonBearbeiten";
            this.buttonBearbeiten.Size = new Size(110, 23);
            this.buttonBearbeiten.TabIndex = 6;
            this.buttonBearbeiten.Text = "Bearbeiten";
            this.buttonBearbeiten.UseVisualStyleBackColor = true;
            // 
            // buttonLoeschen
            // 
            this.buttonLoeschen.AutoSize = true;
            this.buttonLoeschen.Location = new Point(235, 3);
            this.buttonLoeschen.Name = "buttonLoeschen";
            this.buttonLoeschen.Size = new Size(110, 23);
            this.buttonLoeschen.TabIndex = 7;
            this.buttonLoeschen.Text = "Löschen";
            this.buttonLoeschen.UseVisualStyleBackColor = true;
            // 
            // buttonZusatzkosten
            // 
            this.buttonZusatzkosten.AutoSize = true;
            this.buttonZusatzkosten.Location = new Point(351, 3);
            this.buttonZusatzkosten.Name = "buttonZusatzkosten";
            this.buttonZusatzkosten.Size = new Size(133, 23);
            this.buttonZusatzkosten.TabIndex = 7;
            this.buttonZusatzkosten.Text = "Zusatzkosten";
            this.buttonZusatzkosten.UseVisualStyleBackColor = true;
            // 
            // buttonBezahlen
            // 
            this.buttonBezahlen.AutoSize = true;
            this.buttonBezahlen.Location = new Point(490, 3);
            this.buttonBezahlen.Name = "buttonBezahlen";
            this.buttonBezahlen.Size = new Size(110, 23);
            this.buttonBezahlen.TabIndex = 10;
            this.buttonBezahlen.Text = "Bezahlen";
            this.buttonBezahlen.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelStatus
            // 
            this.tableLayoutPanelStatus.AutoSize = true;
            this.tableLayoutPanelStatus.ColumnCount = 1;
            this.tableLayoutPanelStatus.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelStatus.Controls.Add(this.labelStatus, 0, 0);
            this.tableLayoutPanelStatus.Dock = DockStyle.Fill;
            this.tableLayoutPanelStatus.Location = new Point(612, 3);
            this.tableLayoutPanelStatus.Name = "tableLayoutPanelStatus";
            this.tableLayoutPanelStatus.RowCount = 3;
            this.tableLayoutPanelStatus.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelStatus.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelStatus.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelStatus.Size = new Size(405, 29);
            this.tableLayoutPanelStatus.TabIndex = 4;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Dock = DockStyle.Fill;
            this.labelStatus.Location = new Point(3, 0);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new Size(399, 13);
            this.labelStatus.TabIndex = 5;
            this.labelStatus.Text = "Status";
            this.labelStatus.TextAlign = ContentAlignment.MiddleRight;
            // 
            // listViewEingangsrechnungen
            // 
            this.listViewEingangsrechnungen.AllowRearrangingDragAndDrop = false;
            this.listViewEingangsrechnungen.AllowSerialization = true;
            this.listViewEingangsrechnungen.AutoSelectAddedItem = true;
            this.listViewEingangsrechnungen.AutoSelectFirstItem = true;
            this.listViewEingangsrechnungen.AutoSelectNextItemAfterRemoval = true;
            this.listViewEingangsrechnungen.CheckBoxes = false;
            this.listViewEingangsrechnungen.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            this.listViewEingangsrechnungen.ContextMenuStrip = this.contextMenuEingangsrechnungen;
            this.listViewEingangsrechnungen.DataMember = "";
            this.listViewEingangsrechnungen.DataSource = null;
            this.listViewEingangsrechnungen.Dock = DockStyle.Fill;
            this.listViewEingangsrechnungen.EditCommand = null;
            this.listViewEingangsrechnungen.EmptyListMessage = "Keine Einträge";
            this.listViewEingangsrechnungen.Filter = null;
            this.listViewEingangsrechnungen.InfoText = null;
            this.listViewEingangsrechnungen.IsLoading = false;
            this.listViewEingangsrechnungen.Location = new Point(3, 3);
            this.listViewEingangsrechnungen.MultiSelect = true;
            this.listViewEingangsrechnungen.Name = "listViewEingangsrechnungen";
            this.listViewEingangsrechnungen.RemoveCommand = null;
            this.listViewEingangsrechnungen.SelectedItem = null;
            this.listViewEingangsrechnungen.Size = new Size(1020, 296);
            this.listViewEingangsrechnungen.TabIndex = 2;
            // 
            // contextMenuEingangsrechnungen
            // 
            this.contextMenuEingangsrechnungen.Items.AddRange(new ToolStripItem[] { this.menuItemBearbeiten, this.menuItemBezahlen, this.menuItemLoeschen });
            this.contextMenuEingangsrechnungen.Name = "contextMenuEingangsrechnungen";
            this.contextMenuEingangsrechnungen.Size = new Size(168, 136);
            // 
            // contextMenuPositionen
            // 
            this.contextMenuPositionen.Items.AddRange(new ToolStripItem[] { this.menuItemArtikelOeffnen });
            this.contextMenuPositionen.Name = "contextMenuPositionen";
            this.contextMenuPositionen.Size = new Size(168, 136);
            // 
            // contextMenuBestellungen
            // 
            this.contextMenuBestellungen.Items.AddRange(new ToolStripItem[] { this.menuItemBestellungOeffnen });
            this.contextMenuBestellungen.Name = "contextMenuBestellungen";
            this.contextMenuBestellungen.Size = new Size(168, 136);
            // 
            // menuItemBearbeiten
            // 
            this.menuItemBearbeiten.Name = "menuItemBearbeiten";
            this.menuItemBearbeiten.Size = new Size(167, 22);
            this.menuItemBearbeiten.Text = "Bearbeiten";
            // 
            // menuItemBezahlen
            // 
            this.menuItemBezahlen.Name = "menuItemBezahlen";
            this.menuItemBezahlen.Size = new Size(167, 22);
            this.menuItemBezahlen.Text = "Bezahlen";
            // 
            // menuItemLoeschen
            // 
            this.menuItemLoeschen.Name = "menuItemLoeschen";
            this.menuItemLoeschen.Size = new Size(167, 22);
            this.menuItemLoeschen.Text = "Löschen";
            // 
            // menuItemArtikelOeffnen
            // 
            this.menuItemArtikelOeffnen.Name = "menuItemArtikelOeffnen";
            this.menuItemArtikelOeffnen.Size = new Size(167, 22);
            this.menuItemArtikelOeffnen.Text = "Artikel öffnen";
            // 
            // menuItemBestellungOeffnen
            // 
            this.menuItemBestellungOeffnen.Name = "menuItemBestellungOeffnen";
            this.menuItemBestellungOeffnen.Size = new Size(167, 22);
            this.menuItemBestellungOeffnen.Text = "Bestellung öffnen";
            // 
            // filterControl
            // 
            this.filterControl.AutoSize = true;
            this.filterControl.Dock = DockStyle.Fill;
            this.filterControl.Location = new Point(3, 3);
            this.filterControl.Name = "filterControl";
            this.filterControl.Size = new Size(1026, 27);
            this.filterControl.TabIndex = 0;
            // 
            // tableLayoutPanelUnused
            // 
            this.tableLayoutPanelUnused.Location = new Point(0, 0);
            this.tableLayoutPanelUnused.Name = "tableLayoutPanelUnused";
            this.tableLayoutPanelUnused.Size = new Size(200, 100);
            this.tableLayoutPanelUnused.TabIndex = 0;
            // 
            // tableLayoutPanelDetails
            // 
            this.tableLayoutPanelDetails.ColumnCount = 2;
            this.tableLayoutPanelDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelDetails.Controls.Add(this.groupBoxPositionen, 0, 0);
            this.tableLayoutPanelDetails.Controls.Add(this.groupBoxBestellungen, 1, 0);
            this.tableLayoutPanelDetails.Dock = DockStyle.Fill;
            this.tableLayoutPanelDetails.Location = new Point(0, 0);
            this.tableLayoutPanelDetails.Name = "tableLayoutPanelDetails";
            this.tableLayoutPanelDetails.RowCount = 1;
            this.tableLayoutPanelDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelDetails.Size = new Size(1026, 133);
            this.tableLayoutPanelDetails.TabIndex = 1;
            // 
            // groupBoxPositionen
            // 
            this.groupBoxPositionen.Controls.Add(this.listViewPositionen);
            this.groupBoxPositionen.Dock = DockStyle.Fill;
            this.groupBoxPositionen.Location = new Point(3, 3);
            this.groupBoxPositionen.Name = "groupBoxPositionen";
            this.groupBoxPositionen.Size = new Size(507, 127);
            this.groupBoxPositionen.TabIndex = 0;
            this.groupBoxPositionen.TabStop = false;
            this.groupBoxPositionen.Text = "Positionen";
            // 
            // listViewPositionen
            // 
            this.listViewPositionen.AllowRearrangingDragAndDrop = false;
            this.listViewPositionen.AutoSelectAddedItem = true;
            this.listViewPositionen.AutoSelectFirstItem = true;
            this.listViewPositionen.AutoSelectNextItemAfterRemoval = true;
            this.listViewPositionen.CheckBoxes = false;
            this.listViewPositionen.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            this.listViewPositionen.DataMember = "";
            this.listViewPositionen.DataSource = null;
            this.listViewPositionen.Dock = DockStyle.Fill;
            this.listViewPositionen.EditCommand = null;
            this.listViewPositionen.EmptyListMessage = "Keine Einträge";
            this.listViewPositionen.Filter = null;
            this.listViewPositionen.InfoText = null;
            this.listViewPositionen.IsLoading = false;
            this.listViewPositionen.Location = new Point(3, 3);
            this.listViewPositionen.MultiSelect = true;
            this.listViewPositionen.Name = "listViewPositionen";
            this.listViewPositionen.RemoveCommand = null;
            this.listViewPositionen.SelectedItem = null;
            this.listViewPositionen.Size = new Size(495, 67);
            this.listViewPositionen.TabIndex = 1;
            this.listViewPositionen.ContextMenuStrip = this.contextMenuPositionen;
            // 
            // groupBoxBestellungen
            // 
            this.groupBoxBestellungen.Controls.Add(this.listViewBestellungen);
            this.groupBoxBestellungen.Dock = DockStyle.Fill;
            this.groupBoxBestellungen.Location = new Point(516, 3);
            this.groupBoxBestellungen.Name = "groupBoxBestellungen";
            this.groupBoxBestellungen.Size = new Size(507, 127);
            this.groupBoxBestellungen.TabIndex = 1;
            this.groupBoxBestellungen.TabStop = false;
            this.groupBoxBestellungen.Text = "Bestellungen";
            // 
            // listViewBestellungen
            // 
            this.listViewBestellungen.AllowRearrangingDragAndDrop = false;
            this.listViewBestellungen.AutoSelectAddedItem = true;
            this.listViewBestellungen.AutoSelectFirstItem = true;
            this.listViewBestellungen.AutoSelectNextItemAfterRemoval = true;
            this.listViewBestellungen.CheckBoxes = false;
            this.listViewBestellungen.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            this.listViewBestellungen.DataMember = "";
            this.listViewBestellungen.DataSource = null;
            this.listViewBestellungen.Dock = DockStyle.Fill;
            this.listViewBestellungen.EditCommand = null;
            this.listViewBestellungen.EmptyListMessage = "Keine Einträge";
            this.listViewBestellungen.Filter = null;
            this.listViewBestellungen.InfoText = null;
            this.listViewBestellungen.IsLoading = false;
            this.listViewBestellungen.Location = new Point(3, 3);
            this.listViewBestellungen.MultiSelect = true;
            this.listViewBestellungen.Name = "listViewBestellungen";
            this.listViewBestellungen.RemoveCommand = null;
            this.listViewBestellungen.SelectedItem = null;
            this.listViewBestellungen.Size = new Size(495, 67);
            this.listViewBestellungen.TabIndex = 1;
            this.listViewBestellungen.ContextMenuStrip = this.contextMenuBestellungen;
            // 
            // EingangsrechnungsListeControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = "EingangsrechnungsListeControl";
            this.Size = new Size(1032, 519);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.tableLayoutPanelListe.ResumeLayout(false);
            this.tableLayoutPanelListe.PerformLayout();
            this.tableLayoutPanelFooter.ResumeLayout(false);
            this.tableLayoutPanelFooter.PerformLayout();
            this.flowLayoutPanelButtons.ResumeLayout(false);
            this.flowLayoutPanelButtons.PerformLayout();
            this.tableLayoutPanelStatus.ResumeLayout(false);
            this.tableLayoutPanelStatus.PerformLayout();
            this.contextMenuEingangsrechnungen.ResumeLayout(false);
            this.contextMenuPositionen.ResumeLayout(false);
            this.contextMenuBestellungen.ResumeLayout(false);
            this.tableLayoutPanelDetails.ResumeLayout(false);
            this.groupBoxPositionen.ResumeLayout(false);
            this.groupBoxBestellungen.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
