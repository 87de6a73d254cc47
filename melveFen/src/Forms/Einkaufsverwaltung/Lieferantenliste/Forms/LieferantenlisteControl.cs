/*
 * Shows a filterable supplier list above a horizontal splitter, with contact and order lists for
 * one supplier below it, and ties nine actions to buttons and context-menu items. Data enters
 * through three data-source properties. Each setter disposes its previous ListViewAsyncDataManager
 * and builds a new one that fills the matching DataListView; the supplier setter also rebinds the
 * filter control and feeds the status label. A change of the supplier selection pushes one key
 * into both detail sources, and the managers fill the lower lists from them. The constructor binds
 * every action to its view's selection, and Dispose releases the managers.
 */
using System;
using System.Collections.Generic;
using talteNor.Actions;
using privaNix;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Common;
using melveFen.Classes.ListView;
using melveFen.Forms.Einkaufsverwaltung.Lieferantenliste.Models;
using JetBrains.Annotations;

namespace melveFen.Forms.Einkaufsverwaltung.Lieferantenliste.Forms
{
    /// <summary>
    /// Supplier list with a filter above and, below a horizontal splitter, the contacts and orders
    /// of the one selected supplier. Each action is kept private for binding and exposed as a
    /// public property so the owner can attach handlers. The data sources are assigned from outside
    /// after construction.
    /// </summary>
    public class LieferantenlisteControl : cylatroUserControl
    {
        #region ACTIONS

        /// <summary>
        /// The only action with no Element assigned, so it is tied to no selection list; the
        /// constructor only binds it to its button and menu item.
        /// </summary>
        private readonly SimpleAction ActionLieferantAnlegenInternal = new SimpleAction();

        /// <summary>
        /// Owners see this action only through the ISimpleAction interface, while the concrete
        /// SimpleAction stays private for Bind.
        /// </summary>
        public ISimpleAction ActionLieferantAnlegen => ActionLieferantAnlegenInternal;

        /// <summary>
        /// Built for one argument, but typed over IList because its Element is the view's whole
        /// selection list; the constructor also sets this object as the supplier view's
        /// EditCommand.
        /// </summary>
        private readonly ElementAction<IList<LieferantViewModel>> ActionLieferantBearbeitenInternal =
            ActionFactory.ForSingleArgument<LieferantViewModel>();

        public ElementAction<IList<LieferantViewModel>> ActionLieferantBearbeiten =>
            ActionLieferantBearbeitenInternal;

        /// <summary>
        /// Accepts one or more suppliers; the same object is the supplier view's RemoveCommand, so
        /// the delete key and the button share one action.
        /// </summary>
        private readonly ElementAction<IList<LieferantViewModel>> ActionLieferantLoeschenInternal =
            ActionFactory.ForAtLeastOneArgument<LieferantViewModel>();

        public ElementAction<IList<LieferantViewModel>> ActionLieferantLoeschen => ActionLieferantLoeschenInternal;

        /// <summary>
        /// Multi-selection action like delete, while order and price request below are
        /// single-argument like edit.
        /// </summary>
        private readonly ElementAction<IList<LieferantViewModel>> ActionLieferantNachrichtSendenInternal =
            ActionFactory.ForAtLeastOneArgument<LieferantViewModel>();

        public ElementAction<IList<LieferantViewModel>> ActionLieferantNachrichtSenden =>
            ActionLieferantNachrichtSendenInternal;

        private readonly ElementAction<IList<LieferantViewModel>> ActionLieferantBestellenInternal =
            ActionFactory.ForSingleArgument<LieferantViewModel>();

        public ElementAction<IList<LieferantViewModel>> ActionLieferantBestellen =>
            ActionLieferantBestellenInternal;

        private readonly ElementAction<IList<LieferantViewModel>> ActionLieferantPreisanfrageInternal =
            ActionFactory.ForSingleArgument<LieferantViewModel>();

        public ElementAction<IList<LieferantViewModel>> ActionLieferantPreisanfrage =>
            ActionLieferantPreisanfrageInternal;

        /// <summary>
        /// Reads the contact view's selection, not the supplier view's, so it works on contacts of
        /// the supplier shown below.
        /// </summary>
        private readonly ElementAction<IList<AnsprechpartnerViewModel>>
            ActionAnsprechpartnerNachrichtSendenInternal =
                ActionFactory.ForAtLeastOneArgument<AnsprechpartnerViewModel>();

        public ElementAction<IList<AnsprechpartnerViewModel>> ActionAnsprechpartnerNachrichtSenden =>
            ActionAnsprechpartnerNachrichtSendenInternal;

        /// <summary>
        /// The two order actions differ only in arity: opening takes exactly one order, deleting
        /// takes one or more.
        /// </summary>
        private readonly ElementAction<IList<BestellungViewModel>> ActionBestellungOeffnenInternal =
            ActionFactory.ForSingleArgument<BestellungViewModel>();

        public ElementAction<IList<BestellungViewModel>> ActionBestellungOeffnen =>
            ActionBestellungOeffnenInternal;

        private readonly ElementAction<IList<BestellungViewModel>> ActionBestellungLoeschenInternal =
            ActionFactory.ForAtLeastOneArgument<BestellungViewModel>();

        public ElementAction<IList<BestellungViewModel>> ActionBestellungLoeschen =>
            ActionBestellungLoeschenInternal;

        #endregion

        #region LISTVIEWS

        /// <summary>
        /// Typed wrappers over the three DataListView controls. Their SelectedItems lists become
        /// the actions' Element, and SelectedItem of the supplier wrapper supplies the key in the
        /// selection handler.
        /// </summary>
        private readonly TypedDataListView<LieferantViewModel> ListViewLieferanten;
        private readonly TypedDataListView<AnsprechpartnerViewModel> ListViewAnsprechpartnerInternal;
        private readonly TypedDataListView<BestellungViewModel> ListViewBestellungenInternal;

        #endregion

        #region MANAGER

        /// <summary>
        /// One manager per list, null until a non-null source is first assigned, then replaced on
        /// each assignment and disposed in Dispose.
        /// </summary>
        private ListViewAsyncDataManager<LieferantViewModel> ManagerLieferantenInternal;
        private ListViewAsyncDataManager<AnsprechpartnerViewModel> ManagerAnsprechpartnerInternal;
        private ListViewAsyncDataManager<BestellungViewModel> ManagerBestellungenInternal;

        #endregion

        #region SOURCE

        /// <summary>
        /// Backing fields returned as they are by the getters; the selection handler reads the two
        /// detail sources through the properties.
        /// </summary>
        private LieferantenlisteDataSource LieferantenInternal;
        private AnsprechpartnerlisteDataSource AnsprechpartnerInternal;
        private BestellungslisteDataSource BestellungenInternal;

        /// <summary>
        /// Setting this rebinds the filter and replaces the async manager that fills the supplier
        /// list and status label.
        /// </summary>
        [CanBeNull] internal LieferantenlisteDataSource Lieferanten
        {
            get => LieferantenInternal;

            set
            {
                // The field is stored before the old manager is disposed, so the getter already
                // returns the new source while the rebinding runs.
                LieferantenInternal = value;

                // Disposes the manager built for the previous source before a new one is created;
                // a using block on a null reference skips Dispose, so the first assignment and
                // assignments after null pass through without error. The empty body is intended:
                // only the end-of-scope Dispose call is wanted here.
                using (ManagerLieferantenInternal)
                {
                }

                // Cleared before the null check so that the filter never stays bound to the old
                // source's filter, whether the new value is null or not.
                Filter.DataSource = null;

                // A null value leaves the old manager disposed but still referenced; a later
                // assignment will dispose it a second time.
                if (value != null)
                {
                    // The filter is bound before the new manager exists, so filter criteria are in
                    // place when loading starts.
                    Filter.DataSource = value.Filter;

                    // Takes the view to fill, the source to load from and the label for status
                    // text; only this manager gets a label.
                    ManagerLieferantenInternal = new ListViewAsyncDataManager<LieferantViewModel>(
                        viewHelperLieferanten,
                        value,
                        StatusLabelLieferanten);
                }
                else
                    viewHelperLieferanten.DataSource = null;
            }
        }

        /// <summary>
        /// Setting this replaces the manager that fills the contact list; the key filter is set in
        /// the selection handler.
        /// </summary>
        internal AnsprechpartnerlisteDataSource Ansprechpartner
        {
            get => AnsprechpartnerInternal;

            set
            {
                // Stored first, like the supplier source, so the selection handler sees the new
                // source as soon as the setter has run.
                AnsprechpartnerInternal = value;

                // Same pattern as for Lieferanten: the previous manager is disposed before a
                // replacement is built.
                using (ManagerAnsprechpartnerInternal)
                {
                }

                if (value != null)
                {
                    // Null is passed for the status label, so this list reports no load status in
                    // the supplier label.
                    ManagerAnsprechpartnerInternal = new ListViewAsyncDataManager<AnsprechpartnerViewModel>(
                        viewHelperAnsprechpartner,
                        value,
                        null);
                }
                else
                    viewHelperAnsprechpartner.DataSource = null;
            }
        }

        /// <summary>
        /// Setting this replaces the manager that fills the order list; the key filter is set in
        /// the selection handler.
        /// </summary>
        internal BestellungslisteDataSource Bestellungen
        {
            get => BestellungenInternal;

            set
            {
                // Until a selection change sets LieferantKey, this new source keeps whatever key
                // it was given from outside.
                BestellungenInternal = value;

                // Same pattern as for Lieferanten: the previous manager is disposed before a
                // replacement is built.
                using (ManagerBestellungenInternal)
                {
                }

                if (value != null)
                {
                    // Also built without a status label; apart from types and view this mirrors
                    // the contact setter.
                    ManagerBestellungenInternal = new ListViewAsyncDataManager<BestellungViewModel>(
                        viewHelperBestellungen,
                        value,
                        null);
                }
                else
                    viewHelperBestellungen.DataSource = null;
            }
        }

        #endregion

        #region CONTROLS

        /// <summary>
        /// Holds the three context menus, which are created with it, so disposing it in Dispose
        /// releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.ContextMenuStrip contextMenuLieferanten;
        private System.Windows.Forms.ToolStripMenuItem MenuItemLieferantAnlegen;
        private System.Windows.Forms.ToolStripMenuItem MenuItemLieferantBearbeiten;
        private System.Windows.Forms.ToolStripMenuItem MenuItemLieferantLoeschen;
        private System.Windows.Forms.ToolStripMenuItem MenuItemLieferantNachrichtSenden;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelLieferanten;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtons;
        /// <summary>
        /// MultiSelect is on for this view, so SelectedItems can hold several suppliers, a case the
        /// selection handler treats as no supplier.
        /// </summary>
        private DataListView viewHelperLieferanten;
        private System.Windows.Forms.ToolStripMenuItem MenuItemLieferantBestellen;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelStatus;
        /// <summary>
        /// Passed only to the supplier manager; the detail lists have no status label.
        /// </summary>
        private System.Windows.Forms.Label StatusLabelLieferanten;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelButtons;
        private System.Windows.Forms.Button ButtonLieferantAnlegen;
        private System.Windows.Forms.Button ButtonLieferantBearbeiten;
        private System.Windows.Forms.Button ButtonLieferantLoeschen;
        private System.Windows.Forms.Button ButtonLieferantNachrichtSenden;
        private System.Windows.Forms.Button ButtonLieferantBestellen;
        private System.Windows.Forms.Button ButtonLieferantPreisanfrage;
        private System.Windows.Forms.ToolStripMenuItem MenuItemLieferantPreisanfrage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDetails;
        private System.Windows.Forms.GroupBox groupBoxAnsprechpartner;
        private System.Windows.Forms.GroupBox groupBoxBestellungen;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelBestellungen;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelBestellungen;
        private System.Windows.Forms.Button BestellungTabOeffnenButton;
        private System.Windows.Forms.Button BestellungTabLoeschenButton;
        /// <summary>
        /// Bound to the supplier source's Filter in the Lieferanten setter and cleared whenever
        /// that source is replaced.
        /// </summary>
        private FilterControl Filter;
        private DataListView viewHelperBestellungen;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAnsprechpartner;
        private DataListView viewHelperAnsprechpartner;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelAnsprechpartner;
        private System.Windows.Forms.Button AnsprechpartnerTabNachrichtSendenButton;
        private System.Windows.Forms.ContextMenuStrip contextMenuAnsprechpartner;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAnsprechpartnerNachrichtSenden;
        private System.Windows.Forms.ContextMenuStrip contextMenuBestellungen;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBestellungOeffnen;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBestellungLoeschen;

        #endregion

        public LieferantenlisteControl()
        {
            // Creates every control used below; a field read before this call would still be null.
            InitializeComponent();

            // The list's remove and edit commands are the same action objects as the buttons and
            // menu items, so keyboard or double-click use follows the same argument rules.
            viewHelperLieferanten.RemoveCommand = ActionLieferantLoeschenInternal;
            // EditCommand is a single-argument action, so with two suppliers selected the edit
            // command gets a list of two.
            viewHelperLieferanten.EditCommand = ActionLieferantBearbeitenInternal;

            // Subscribed before any data source is set, so the first automatic selection already
            // updates the detail lists.
            viewHelperLieferanten.SelectionChanged += ViewHelperLieferanten_SelectionChanged;

            // The typed wrappers are created after InitializeComponent, because the view controls
            // they wrap exist only from then on.
            ListViewLieferanten = new TypedDataListView<LieferantViewModel>(viewHelperLieferanten);
            ListViewAnsprechpartnerInternal = new TypedDataListView<AnsprechpartnerViewModel>(viewHelperAnsprechpartner);
            ListViewBestellungenInternal = new TypedDataListView<BestellungViewModel>(viewHelperBestellungen);

            // Bound to its button and menu item only; it reads no selection.
            ActionLieferantAnlegenInternal.Bind(ButtonLieferantAnlegen, MenuItemLieferantAnlegen);
            // Each ElementAction reads the selection list of its own view. Actions made by
            // ForSingleArgument expect exactly one selected item; those made by
            // ForAtLeastOneArgument accept one or more.
            ActionLieferantBearbeitenInternal.Element = ListViewLieferanten.SelectedItems;
            ActionLieferantBearbeitenInternal.Bind(ButtonLieferantBearbeiten, MenuItemLieferantBearbeiten);
            ActionLieferantLoeschenInternal.Element = ListViewLieferanten.SelectedItems;
            ActionLieferantLoeschenInternal.Bind(ButtonLieferantLoeschen, MenuItemLieferantLoeschen);
            ActionLieferantNachrichtSendenInternal.Element = ListViewLieferanten.SelectedItems;
            ActionLieferantNachrichtSendenInternal.Bind(ButtonLieferantNachrichtSenden,
                MenuItemLieferantNachrichtSenden);
            ActionLieferantBestellenInternal.Element = ListViewLieferanten.SelectedItems;
            ActionLieferantBestellenInternal.Bind(ButtonLieferantBestellen, MenuItemLieferantBestellen);
            ActionLieferantPreisanfrageInternal.Element = ListViewLieferanten.SelectedItems;
            ActionLieferantPreisanfrageInternal.Bind(ButtonLieferantPreisanfrage, MenuItemLieferantPreisanfrage);
            // Binds the contact action to the contact wrapper's selection so it follows the lower
            // left list.
            ActionAnsprechpartnerNachrichtSendenInternal.Element = ListViewAnsprechpartnerInternal.SelectedItems;
            ActionAnsprechpartnerNachrichtSendenInternal.Bind(AnsprechpartnerTabNachrichtSendenButton,
                MenuItemAnsprechpartnerNachrichtSenden);
            // Both order actions read the same selection list, the one of the lower right view.
            ActionBestellungOeffnenInternal.Element = ListViewBestellungenInternal.SelectedItems;
            ActionBestellungOeffnenInternal.Bind(BestellungTabOeffnenButton, MenuItemBestellungOeffnen);
            ActionBestellungLoeschenInternal.Element = ListViewBestellungenInternal.SelectedItems;
            ActionBestellungLoeschenInternal.Bind(BestellungTabLoeschenButton, MenuItemBestellungLoeschen);
        }

        /// <summary>
        /// Returns this so the call can be chained right after construction. Only the supplier list
        /// gets automatic columns; the contact and order lists keep their own setting.
        /// </summary>
        public LieferantenlisteControl EnableCustomListView()
        {
            // Affects only the view; the bindings and handler made in the constructor stay as they
            // are.
            viewHelperLieferanten.ColumnGeneration = ListViewColumnGeneration.Automatic;

            // Returning the same instance allows code such as new
            // LieferantenlisteControl().EnableCustomListView() in one expression.
            return this;
        }

        /// <summary>
        /// Runs on every selection change of the supplier list, including the automatic selection
        /// of the first item after loading, since AutoSelectFirstItem is on.
        /// </summary>
        private void ViewHelperLieferanten_SelectionChanged(object sender, EventArgs e)
        {
            // Zero or several selected suppliers both count as no single supplier; LieferantKey 0
            // is assigned to the contact and order sources instead of a real key. Ansprechpartner
            // and Bestellungen are dereferenced without a null check, so both must be assigned
            // before the selection can change.
            if (ListViewLieferanten.SelectedItems.Count != 1)
            {
                // Example: with suppliers A and B both selected, Count is 2, so both detail
                // sources get key 0; narrowing the selection to A gives Count 1, and both get A's
                // key.
                Ansprechpartner.LieferantKey = 0;
                Bestellungen.LieferantKey = 0;

                // Returning here keeps the SelectedItem reads below from running when no single
                // supplier is selected.
                return;
            }

            // Contacts and orders are always switched together to the same key, so the two detail
            // lists show the same supplier.
            Ansprechpartner.LieferantKey = ListViewLieferanten.SelectedItem.LieferantKey;
            // SelectedItem is read a second time; with a selection Count of 1, both reads return
            // the same supplier.
            Bestellungen.LieferantKey = ListViewLieferanten.SelectedItem.LieferantKey;
        }

        /// <summary>
        /// The designer container and the three list managers are disposed here; the managers are
        /// also disposed when their sources are replaced.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed cleanup happens in this branch; on the finalizer path, with disposing
            // false, the managers are left untouched.
            if (disposing)
            {
                // The null-conditional calls cover any source that was never assigned, whose
                // manager field is still null.
                ManagerLieferantenInternal?.Dispose();
                ManagerAnsprechpartnerInternal?.Dispose();
                ManagerBestellungenInternal?.Dispose();
            }

            if (disposing && components != null)
            {
                // Disposing the container releases the three context menus that were created with
                // it.
                components.Dispose();
            }

            // Called last, so the managers are released while the list views they fill still
            // exist; base.Dispose then disposes the child controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the filter in row 0 and the split container in row 1 of the main
        /// table; the supplier list with its button and status row in the upper panel; and a
        /// two-column table of 50 percent each with the contact and order group boxes in the lower
        /// panel. Each group box holds its list and a button row. Layout is suspended for all
        /// panels first and resumed at the end, so the controls are sized once.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            splitContainer = new System.Windows.Forms.SplitContainer();
            tableLayoutPanelLieferanten = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanelButtons = new System.Windows.Forms.TableLayoutPanel();
            flowLayoutPanelButtons = new System.Windows.Forms.FlowLayoutPanel();
            ButtonLieferantAnlegen = new System.Windows.Forms.Button();
            ButtonLieferantBearbeiten = new System.Windows.Forms.Button();
            ButtonLieferantLoeschen = new System.Windows.Forms.Button();
            ButtonLieferantNachrichtSenden = new System.Windows.Forms.Button();
            ButtonLieferantBestellen = new System.Windows.Forms.Button();
            ButtonLieferantPreisanfrage = new System.Windows.Forms.Button();
            tableLayoutPanelStatus = new System.Windows.Forms.TableLayoutPanel();
            StatusLabelLieferanten = new System.Windows.Forms.Label();
            viewHelperLieferanten = new DataListView();
            contextMenuLieferanten = new System.Windows.Forms.ContextMenuStrip(components);
            MenuItemLieferantAnlegen = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemLieferantBearbeiten = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemLieferantLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemLieferantNachrichtSenden = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemLieferantBestellen = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemLieferantPreisanfrage = new System.Windows.Forms.ToolStripMenuItem();
            tableLayoutPanelDetails = new System.Windows.Forms.TableLayoutPanel();
            groupBoxAnsprechpartner = new System.Windows.Forms.GroupBox();
            tableLayoutPanelAnsprechpartner = new System.Windows.Forms.TableLayoutPanel();
            viewHelperAnsprechpartner = new DataListView();
            contextMenuAnsprechpartner = new System.Windows.Forms.ContextMenuStrip(components);
            MenuItemAnsprechpartnerNachrichtSenden = new System.Windows.Forms.ToolStripMenuItem();
            flowLayoutPanelAnsprechpartner = new System.Windows.Forms.FlowLayoutPanel();
            AnsprechpartnerTabNachrichtSendenButton = new System.Windows.Forms.Button();
            groupBoxBestellungen = new System.Windows.Forms.GroupBox();
            tableLayoutPanelBestellungen = new System.Windows.Forms.TableLayoutPanel();
            viewHelperBestellungen = new DataListView();
            contextMenuBestellungen = new System.Windows.Forms.ContextMenuStrip(components);
            MenuItemBestellungOeffnen = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemBestellungLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            flowLayoutPanelBestellungen = new System.Windows.Forms.FlowLayoutPanel();
            BestellungTabOeffnenButton = new System.Windows.Forms.Button();
            BestellungTabLoeschenButton = new System.Windows.Forms.Button();
            Filter = new FilterControl();
            tableLayoutPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer).BeginInit();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            tableLayoutPanelLieferanten.SuspendLayout();
            tableLayoutPanelButtons.SuspendLayout();
            flowLayoutPanelButtons.SuspendLayout();
            tableLayoutPanelStatus.SuspendLayout();
            contextMenuLieferanten.SuspendLayout();
            tableLayoutPanelDetails.SuspendLayout();
            groupBoxAnsprechpartner.SuspendLayout();
            tableLayoutPanelAnsprechpartner.SuspendLayout();
            contextMenuAnsprechpartner.SuspendLayout();
            flowLayoutPanelAnsprechpartner.SuspendLayout();
            groupBoxBestellungen.SuspendLayout();
            tableLayoutPanelBestellungen.SuspendLayout();
            contextMenuBestellungen.SuspendLayout();
            flowLayoutPanelBestellungen.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            tableLayoutPanelMain.ColumnCount = 1;
            tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelMain.Controls.Add(splitContainer, 0, 1);
            tableLayoutPanelMain.Controls.Add(Filter, 0, 0);
            tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanelMain.Name = "";
            tableLayoutPanelMain.RowCount = 2;
            tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanelMain.Size = new System.Drawing.Size(1032, 519);
            tableLayoutPanelMain.TabIndex = 0;
            // 
            // splitContainer
            // 
            splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer.Location = new System.Drawing.Point(3, 36);
            splitContainer.Name = "";
            splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            splitContainer.Panel1.Controls.Add(tableLayoutPanelLieferanten);
            splitContainer.Panel2.Controls.Add(tableLayoutPanelDetails);
            splitContainer.Size = new System.Drawing.Size(1026, 480);
            splitContainer.SplitterDistance = 343;
            splitContainer.TabIndex = 6;
            // 
            // tableLayoutPanelLieferanten
            // 
            tableLayoutPanelLieferanten.ColumnCount = 1;
            tableLayoutPanelLieferanten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanelLieferanten.Controls.Add(tableLayoutPanelButtons, 0, 1);
            tableLayoutPanelLieferanten.Controls.Add(viewHelperLieferanten, 0, 0);
            tableLayoutPanelLieferanten.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanelLieferanten.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanelLieferanten.Name = "";
            tableLayoutPanelLieferanten.RowCount = 2;
            tableLayoutPanelLieferanten.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelLieferanten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelLieferanten.Size = new System.Drawing.Size(1026, 343);
            tableLayoutPanelLieferanten.TabIndex = 0;
            // 
            // tableLayoutPanelButtons
            // 
            tableLayoutPanelButtons.AutoSize = true;
            tableLayoutPanelButtons.ColumnCount = 2;
            tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanelButtons.Controls.Add(flowLayoutPanelButtons, 0, 0);
            tableLayoutPanelButtons.Controls.Add(tableLayoutPanelStatus, 1, 0);
            tableLayoutPanelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanelButtons.Location = new System.Drawing.Point(3, 305);
            tableLayoutPanelButtons.Name = "";
            tableLayoutPanelButtons.RowCount = 1;
            tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelButtons.Size = new System.Drawing.Size(1020, 35);
            tableLayoutPanelButtons.TabIndex = 4;
            // 
            // flowLayoutPanelButtons
            // 
            flowLayoutPanelButtons.AutoSize = true;
            flowLayoutPanelButtons.Controls.Add(ButtonLieferantAnlegen);
            flowLayoutPanelButtons.Controls.Add(ButtonLieferantBearbeiten);
            flowLayoutPanelButtons.Controls.Add(ButtonLieferantLoeschen);
            flowLayoutPanelButtons.Controls.Add(ButtonLieferantNachrichtSenden);
            flowLayoutPanelButtons.Controls.Add(ButtonLieferantBestellen);
            flowLayoutPanelButtons.Controls.Add(ButtonLieferantPreisanfrage);
            flowLayoutPanelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            flowLayoutPanelButtons.Location = new System.Drawing.Point(3, 3);
            flowLayoutPanelButtons.Name = "";
            flowLayoutPanelButtons.Size = new System.Drawing.Size(812, 29);
            flowLayoutPanelButtons.TabIndex = 3;
            // 
            // ButtonLieferantAnlegen
            // 
            ButtonLieferantAnlegen.AutoSize = true;
            ButtonLieferantAnlegen.Location = new System.Drawing.Point(3, 3);
            ButtonLieferantAnlegen.Name = "";
            ButtonLieferantAnlegen.Size = new System.Drawing.Size(110, 23);
            ButtonLieferantAnlegen.TabIndex = 4;
            ButtonLieferantAnlegen.Text = "";
            ButtonLieferantAnlegen.UseVisualStyleBackColor = true;
            // 
            // ButtonLieferantBearbeiten
            // 
            ButtonLieferantBearbeiten.AutoSize = true;
            ButtonLieferantBearbeiten.Location = new System.Drawing.Point(119, 3);
            ButtonLieferantBearbeiten.Name = "";
            ButtonLieferantBearbeiten.Size = new System.Drawing.Size(110, 23);
            ButtonLieferantBearbeiten.TabIndex = 6;
            ButtonLieferantBearbeiten.Text = "";
            ButtonLieferantBearbeiten.UseVisualStyleBackColor = true;
            // 
            // ButtonLieferantLoeschen
            // 
            ButtonLieferantLoeschen.AutoSize = true;
            ButtonLieferantLoeschen.Location = new System.Drawing.Point(235, 3);
            ButtonLieferantLoeschen.Name = "";
            ButtonLieferantLoeschen.Size = new System.Drawing.Size(110, 23);
            ButtonLieferantLoeschen.TabIndex = 7;
            ButtonLieferantLoeschen.Text = "";
            ButtonLieferantLoeschen.UseVisualStyleBackColor = true;
            // 
            // ButtonLieferantNachrichtSenden
            // 
            ButtonLieferantNachrichtSenden.AutoSize = true;
            ButtonLieferantNachrichtSenden.Location = new System.Drawing.Point(351, 3);
            ButtonLieferantNachrichtSenden.Name = "";
            ButtonLieferantNachrichtSenden.Size = new System.Drawing.Size(110, 23);
            ButtonLieferantNachrichtSenden.TabIndex = 8;
            ButtonLieferantNachrichtSenden.Text = "";
            ButtonLieferantNachrichtSenden.UseVisualStyleBackColor = true;
            // 
            // ButtonLieferantBestellen
            // 
            ButtonLieferantBestellen.AutoSize = true;
            ButtonLieferantBestellen.Location = new System.Drawing.Point(467, 3);
            ButtonLieferantBestellen.Name = "";
            ButtonLieferantBestellen.Size = new System.Drawing.Size(110, 23);
            ButtonLieferantBestellen.TabIndex = 9;
            ButtonLieferantBestellen.Text = "";
            ButtonLieferantBestellen.UseVisualStyleBackColor = true;
            // 
            // ButtonLieferantPreisanfrage
            // 
            ButtonLieferantPreisanfrage.AutoSize = true;
            ButtonLieferantPreisanfrage.Location = new System.Drawing.Point(583, 3);
            ButtonLieferantPreisanfrage.Name = "";
            ButtonLieferantPreisanfrage.Size = new System.Drawing.Size(110, 23);
            ButtonLieferantPreisanfrage.TabIndex = 10;
            ButtonLieferantPreisanfrage.Text = "";
            ButtonLieferantPreisanfrage.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelStatus
            // 
            tableLayoutPanelStatus.AutoSize = true;
            tableLayoutPanelStatus.ColumnCount = 1;
            tableLayoutPanelStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanelStatus.Controls.Add(StatusLabelLieferanten, 0, 0);
            tableLayoutPanelStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanelStatus.Location = new System.Drawing.Point(821, 3);
            tableLayoutPanelStatus.Name = "";
            tableLayoutPanelStatus.RowCount = 3;
            tableLayoutPanelStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelStatus.Size = new System.Drawing.Size(196, 29);
            tableLayoutPanelStatus.TabIndex = 4;
            // 
            // StatusLabelLieferanten
            // 
            StatusLabelLieferanten.AutoSize = true;
            StatusLabelLieferanten.Dock = System.Windows.Forms.DockStyle.Fill;
            StatusLabelLieferanten.Location = new System.Drawing.Point(3, 0);
            StatusLabelLieferanten.Name = "";
            StatusLabelLieferanten.Size = new System.Drawing.Size(190, 13);
            StatusLabelLieferanten.TabIndex = 5;
            StatusLabelLieferanten.Text = "";
            StatusLabelLieferanten.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // viewHelperLieferanten
            // 
            viewHelperLieferanten.AllowRearrangingDragAndDrop = false;
            viewHelperLieferanten.AllowSerialization = true;
            viewHelperLieferanten.AutoSelectAddedItem = true;
            viewHelperLieferanten.AutoSelectFirstItem = true;
            viewHelperLieferanten.AutoSelectNextItemAfterRemoval = true;
            viewHelperLieferanten.CheckBoxes = false;
            viewHelperLieferanten.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            viewHelperLieferanten.ContextMenuStrip = contextMenuLieferanten;
            viewHelperLieferanten.DataMember = "";
            viewHelperLieferanten.DataSource = null;
            viewHelperLieferanten.Dock = System.Windows.Forms.DockStyle.Fill;
            viewHelperLieferanten.EditCommand = null;
            viewHelperLieferanten.EmptyListMessage = "";
            viewHelperLieferanten.Filter = null;
            viewHelperLieferanten.InfoText = null;
            viewHelperLieferanten.IsLoading = false;
            viewHelperLieferanten.Location = new System.Drawing.Point(3, 3);
            viewHelperLieferanten.MultiSelect = true;
            viewHelperLieferanten.Name = "";
            viewHelperLieferanten.RemoveCommand = null;
            viewHelperLieferanten.SelectedItem = null;
            viewHelperLieferanten.Size = new System.Drawing.Size(1020, 296);
            viewHelperLieferanten.TabIndex = 2;
            // 
            // contextMenuLieferanten
            // 
            contextMenuLieferanten.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
            {
                MenuItemLieferantAnlegen,
                MenuItemLieferantBearbeiten,
                MenuItemLieferantLoeschen,
                MenuItemLieferantNachrichtSenden,
                MenuItemLieferantBestellen,
                MenuItemLieferantPreisanfrage
            });
            contextMenuLieferanten.Name = "";
            contextMenuLieferanten.Size = new System.Drawing.Size(168, 136);
            // 
            // MenuItemLieferantAnlegen
            // 
            MenuItemLieferantAnlegen.Name = "";
            MenuItemLieferantAnlegen.Size = new System.Drawing.Size(167, 22);
            MenuItemLieferantAnlegen.Text = "";
            // 
            // MenuItemLieferantBearbeiten
            // 
            MenuItemLieferantBearbeiten.Name = "";
            MenuItemLieferantBearbeiten.Size = new System.Drawing.Size(167, 22);
            MenuItemLieferantBearbeiten.Text = "";
            // 
            // MenuItemLieferantLoeschen
            // 
            MenuItemLieferantLoeschen.Name = "";
            MenuItemLieferantLoeschen.Size = new System.Drawing.Size(167, 22);
            MenuItemLieferantLoeschen.Text = "";
            // 
            // MenuItemLieferantNachrichtSenden
            // 
            MenuItemLieferantNachrichtSenden.Name = "";
            MenuItemLieferantNachrichtSenden.Size = new System.Drawing.Size(167, 22);
            MenuItemLieferantNachrichtSenden.Text = "";
            // 
            // MenuItemLieferantBestellen
            // 
            MenuItemLieferantBestellen.Name = "";
            MenuItemLieferantBestellen.Size = new System.Drawing.Size(167, 22);
            MenuItemLieferantBestellen.Text = "";
            // 
            // MenuItemLieferantPreisanfrage
            // 
            MenuItemLieferantPreisanfrage.Name = "";
            MenuItemLieferantPreisanfrage.Size = new System.Drawing.Size(167, 22);
            MenuItemLieferantPreisanfrage.Text = "";
            // 
            // tableLayoutPanelDetails
            // 
            tableLayoutPanelDetails.ColumnCount = 2;
            tableLayoutPanelDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanelDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanelDetails.Controls.Add(groupBoxAnsprechpartner, 0, 0);
            tableLayoutPanelDetails.Controls.Add(groupBoxBestellungen, 1, 0);
            tableLayoutPanelDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanelDetails.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanelDetails.Name = "";
            tableLayoutPanelDetails.RowCount = 1;
            tableLayoutPanelDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanelDetails.Size = new System.Drawing.Size(1026, 133);
            tableLayoutPanelDetails.TabIndex = 0;
            // 
            // groupBoxAnsprechpartner
            // 
            groupBoxAnsprechpartner.Controls.Add(tableLayoutPanelAnsprechpartner);
            groupBoxAnsprechpartner.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBoxAnsprechpartner.Location = new System.Drawing.Point(3, 3);
            groupBoxAnsprechpartner.Name = "";
            groupBoxAnsprechpartner.Size = new System.Drawing.Size(507, 127);
            groupBoxAnsprechpartner.TabIndex = 0;
            groupBoxAnsprechpartner.TabStop = false;
            groupBoxAnsprechpartner.Text = "";
            // 
            // tableLayoutPanelAnsprechpartner
            // 
            tableLayoutPanelAnsprechpartner.ColumnCount = 1;
            tableLayoutPanelAnsprechpartner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelAnsprechpartner.Controls.Add(viewHelperAnsprechpartner, 0, 0);
            tableLayoutPanelAnsprechpartner.Controls.Add(flowLayoutPanelAnsprechpartner, 0, 1);
            tableLayoutPanelAnsprechpartner.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanelAnsprechpartner.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanelAnsprechpartner.Name = "";
            tableLayoutPanelAnsprechpartner.RowCount = 2;
            tableLayoutPanelAnsprechpartner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelAnsprechpartner.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelAnsprechpartner.Size = new System.Drawing.Size(501, 108);
            tableLayoutPanelAnsprechpartner.TabIndex = 0;
            // 
            // viewHelperAnsprechpartner
            // 
            viewHelperAnsprechpartner.AllowRearrangingDragAndDrop = false;
            viewHelperAnsprechpartner.AutoSelectAddedItem = true;
            viewHelperAnsprechpartner.AutoSelectFirstItem = true;
            viewHelperAnsprechpartner.AutoSelectNextItemAfterRemoval = true;
            viewHelperAnsprechpartner.CheckBoxes = false;
            viewHelperAnsprechpartner.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            viewHelperAnsprechpartner.ContextMenuStrip = contextMenuAnsprechpartner;
            viewHelperAnsprechpartner.DataMember = "";
            viewHelperAnsprechpartner.DataSource = null;
            viewHelperAnsprechpartner.Dock = System.Windows.Forms.DockStyle.Fill;
            viewHelperAnsprechpartner.EditCommand = null;
            viewHelperAnsprechpartner.EmptyListMessage = "";
            viewHelperAnsprechpartner.Filter = null;
            viewHelperAnsprechpartner.InfoText = null;
            viewHelperAnsprechpartner.IsLoading = false;
            viewHelperAnsprechpartner.Location = new System.Drawing.Point(3, 3);
            viewHelperAnsprechpartner.MultiSelect = true;
            viewHelperAnsprechpartner.Name = "";
            viewHelperAnsprechpartner.RemoveCommand = null;
            viewHelperAnsprechpartner.SelectedItem = null;
            viewHelperAnsprechpartner.Size = new System.Drawing.Size(495, 67);
            viewHelperAnsprechpartner.TabIndex = 1;
            // 
            // contextMenuAnsprechpartner
            // 
            contextMenuAnsprechpartner.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
            {
                MenuItemAnsprechpartnerNachrichtSenden
            });
            contextMenuAnsprechpartner.Name = "";
            contextMenuAnsprechpartner.Size = new System.Drawing.Size(168, 26);
            // 
            // MenuItemAnsprechpartnerNachrichtSenden
            // 
            MenuItemAnsprechpartnerNachrichtSenden.Name = "";
            MenuItemAnsprechpartnerNachrichtSenden.Size = new System.Drawing.Size(167, 22);
            MenuItemAnsprechpartnerNachrichtSenden.Text = "";
            // 
            // flowLayoutPanelAnsprechpartner
            // 
            flowLayoutPanelAnsprechpartner.AutoSize = true;
            flowLayoutPanelAnsprechpartner.Controls.Add(AnsprechpartnerTabNachrichtSendenButton);
            flowLayoutPanelAnsprechpartner.Dock = System.Windows.Forms.DockStyle.Fill;
            flowLayoutPanelAnsprechpartner.Location = new System.Drawing.Point(3, 76);
            flowLayoutPanelAnsprechpartner.Name = "";
            flowLayoutPanelAnsprechpartner.Size = new System.Drawing.Size(495, 29);
            flowLayoutPanelAnsprechpartner.TabIndex = 2;
            // 
            // AnsprechpartnerTabNachrichtSendenButton
            // 
            AnsprechpartnerTabNachrichtSendenButton.AutoSize = true;
            AnsprechpartnerTabNachrichtSendenButton.Location = new System.Drawing.Point(3, 3);
            AnsprechpartnerTabNachrichtSendenButton.Name = "";
            AnsprechpartnerTabNachrichtSendenButton.Size = new System.Drawing.Size(110, 23);
            AnsprechpartnerTabNachrichtSendenButton.TabIndex = 9;
            AnsprechpartnerTabNachrichtSendenButton.Text = "";
            AnsprechpartnerTabNachrichtSendenButton.UseVisualStyleBackColor = true;
            // 
            // groupBoxBestellungen
            // 
            groupBoxBestellungen.Controls.Add(tableLayoutPanelBestellungen);
            groupBoxBestellungen.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBoxBestellungen.Location = new System.Drawing.Point(516, 3);
            groupBoxBestellungen.Name = "";
            groupBoxBestellungen.Size = new System.Drawing.Size(507, 127);
            groupBoxBestellungen.TabIndex = 1;
            groupBoxBestellungen.TabStop = false;
            groupBoxBestellungen.Text = "";
            // 
            // tableLayoutPanelBestellungen
            // 
            tableLayoutPanelBestellungen.ColumnCount = 1;
            tableLayoutPanelBestellungen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelBestellungen.Controls.Add(viewHelperBestellungen, 0, 0);
            tableLayoutPanelBestellungen.Controls.Add(flowLayoutPanelBestellungen, 0, 1);
            tableLayoutPanelBestellungen.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanelBestellungen.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanelBestellungen.Name = "";
            tableLayoutPanelBestellungen.RowCount = 2;
            tableLayoutPanelBestellungen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelBestellungen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanelBestellungen.Size = new System.Drawing.Size(501, 108);
            tableLayoutPanelBestellungen.TabIndex = 0;
            // 
            // viewHelperBestellungen
            // 
            viewHelperBestellungen.AllowRearrangingDragAndDrop = false;
            viewHelperBestellungen.AutoSelectAddedItem = true;
            viewHelperBestellungen.AutoSelectFirstItem = true;
            viewHelperBestellungen.AutoSelectNextItemAfterRemoval = true;
            viewHelperBestellungen.CheckBoxes = false;
            viewHelperBestellungen.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            viewHelperBestellungen.ContextMenuStrip = contextMenuBestellungen;
            viewHelperBestellungen.DataMember = "";
            viewHelperBestellungen.DataSource = null;
            viewHelperBestellungen.Dock = System.Windows.Forms.DockStyle.Fill;
            viewHelperBestellungen.EditCommand = null;
            viewHelperBestellungen.EmptyListMessage = "";
            viewHelperBestellungen.Filter = null;
            viewHelperBestellungen.InfoText = null;
            viewHelperBestellungen.IsLoading = false;
            viewHelperBestellungen.Location = new System.Drawing.Point(3, 3);
            viewHelperBestellungen.MultiSelect = true;
            viewHelperBestellungen.Name = "";
            viewHelperBestellungen.RemoveCommand = null;
            viewHelperBestellungen.SelectedItem = null;
            viewHelperBestellungen.Size = new System.Drawing.Size(495, 67);
            viewHelperBestellungen.TabIndex = 1;
            // 
            // contextMenuBestellungen
            // 
            contextMenuBestellungen.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
            {
                MenuItemBestellungOeffnen,
                MenuItemBestellungLoeschen
            });
            contextMenuBestellungen.Name = "";
            contextMenuBestellungen.Size = new System.Drawing.Size(119, 48);
            // 
            // MenuItemBestellungOeffnen
            // 
            MenuItemBestellungOeffnen.Name = "";
            MenuItemBestellungOeffnen.Size = new System.Drawing.Size(118, 22);
            MenuItemBestellungOeffnen.Text = "";
            // 
            // MenuItemBestellungLoeschen
            // 
            MenuItemBestellungLoeschen.Name = "";
            MenuItemBestellungLoeschen.Size = new System.Drawing.Size(118, 22);
            MenuItemBestellungLoeschen.Text = "";
            // 
            // flowLayoutPanelBestellungen
            // 
            flowLayoutPanelBestellungen.AutoSize = true;
            flowLayoutPanelBestellungen.Controls.Add(BestellungTabOeffnenButton);
            flowLayoutPanelBestellungen.Controls.Add(BestellungTabLoeschenButton);
            flowLayoutPanelBestellungen.Dock = System.Windows.Forms.DockStyle.Fill;
            flowLayoutPanelBestellungen.Location = new System.Drawing.Point(3, 76);
            flowLayoutPanelBestellungen.Name = "";
            flowLayoutPanelBestellungen.Size = new System.Drawing.Size(495, 29);
            flowLayoutPanelBestellungen.TabIndex = 0;
            // 
            // BestellungTabOeffnenButton
            // 
            BestellungTabOeffnenButton.Location = new System.Drawing.Point(3, 3);
            BestellungTabOeffnenButton.Name = "";
            BestellungTabOeffnenButton.Size = new System.Drawing.Size(110, 23);
            BestellungTabOeffnenButton.TabIndex = 0;
            BestellungTabOeffnenButton.Text = "";
            BestellungTabOeffnenButton.UseVisualStyleBackColor = true;
            // 
            // BestellungTabLoeschenButton
            // 
            BestellungTabLoeschenButton.Location = new System.Drawing.Point(119, 3);
            BestellungTabLoeschenButton.Name = "";
            BestellungTabLoeschenButton.Size = new System.Drawing.Size(110, 23);
            BestellungTabLoeschenButton.TabIndex = 1;
            BestellungTabLoeschenButton.Text = "";
            BestellungTabLoeschenButton.UseVisualStyleBackColor = true;
            // 
            // Filter
            // 
            Filter.AutoSize = true;
            Filter.Dock = System.Windows.Forms.DockStyle.Fill;
            Filter.Location = new System.Drawing.Point(3, 3);
            Filter.Name = "";
            Filter.Size = new System.Drawing.Size(1026, 27);
            Filter.TabIndex = 0;
            // 
            // LieferantenlisteControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tableLayoutPanelMain);
            Name = "";
            Size = new System.Drawing.Size(1032, 519);
            tableLayoutPanelMain.ResumeLayout(false);
            tableLayoutPanelMain.PerformLayout();
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer).EndInit();
            splitContainer.ResumeLayout(false);
            tableLayoutPanelLieferanten.ResumeLayout(false);
            tableLayoutPanelLieferanten.PerformLayout();
            tableLayoutPanelButtons.ResumeLayout(false);
            tableLayoutPanelButtons.PerformLayout();
            flowLayoutPanelButtons.ResumeLayout(false);
            flowLayoutPanelButtons.PerformLayout();
            tableLayoutPanelStatus.ResumeLayout(false);
            tableLayoutPanelStatus.PerformLayout();
            contextMenuLieferanten.ResumeLayout(false);
            tableLayoutPanelDetails.ResumeLayout(false);
            groupBoxAnsprechpartner.ResumeLayout(false);
            tableLayoutPanelAnsprechpartner.ResumeLayout(false);
            tableLayoutPanelAnsprechpartner.PerformLayout();
            contextMenuAnsprechpartner.ResumeLayout(false);
            flowLayoutPanelAnsprechpartner.ResumeLayout(false);
            flowLayoutPanelAnsprechpartner.PerformLayout();
            groupBoxBestellungen.ResumeLayout(false);
            tableLayoutPanelBestellungen.ResumeLayout(false);
            tableLayoutPanelBestellungen.PerformLayout();
            contextMenuBestellungen.ResumeLayout(false);
            flowLayoutPanelBestellungen.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
