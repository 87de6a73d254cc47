/*
 * Each button and context menu item is tied to an ElementAction whose element is the list's
 * current selection, so the owning window only subscribes to those actions. Setting DataSource
 * swaps in a new async data manager that works on the list, the source and the count label, and
 * hands the filter control the source's filter. Construction order matters: the designer controls
 * must exist before the typed list wrapper, buttons and menu items are created, and these must
 * exist before the bindings that take them. The selection handler updates the app state's active
 * customer and then fires the selection action.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using privaNix;
using melveFen.Forms.Marktplatzverwaltung.CommonForms;
using melveFen.Forms.Marktplatzverwaltung.EbayBestellungsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayBestellungsListe.Models.Geschlossen;
using prireTec.classes.solsaTec;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.AppState;
using talteNor.Actions;
using melveFen.Classes.ListView;
using melveFen.Forms.Marktplatzverwaltung.Resources;

namespace melveFen.Forms.Marktplatzverwaltung.EbayBestellungsListe.Forms
{
    /// <summary>
    /// The closed orders list of the marketplace window (in no file of the first commit; written from the window, which
    /// takes its actions, and from its texts <c>EbayBestellungsListeGeschlossenControl_*</c>): the filter row, the list
    /// with its count and the button row, as the open orders list has them. A chosen sale activates its buyer.
    /// </summary>
    [ToolboxItem(false)]
    public class EbayAbgeschlosseneBestellungenControl : cylatroUserControl, ILocalizable
    {
        /// <summary>
        /// Typed view over dataListView; its SelectedItems feed every action and its SelectedItem
        /// feeds the selection handler.
        /// </summary>
        private readonly TypedDataListView<EbayTransactionViewmodelBase> _typedDataListView;
        /// <summary>
        /// Resolved once when the control is built and used only to activate the chosen buyer's
        /// customer.
        /// </summary>
        private readonly IAppStateManager _appStateManager = new InstanceResolver().GetInstance<IAppStateManager>();
        private Button _buttonNachrichtSenden;
        private Button _buttonFeedback;
        private Button _buttonNeuEinstellen;
        private Button _buttonMarkierteNeuEinstellen;
        private Button _buttonKonfliktMelden;
        private Button _buttonAuftragOeffnen;
        /// <summary>
        /// Replaced whenever DataSource is set and disposed both then and in Dispose.
        /// </summary>
        private ListViewAsyncDataManager<EbayAbgeschlosseneBestellungViewModel> _listViewAsyncDataManager;
        private ToolStripMenuItem _toolStripMenuItemAngebotAnschauen;
        private ToolStripMenuItem _toolStripMenuItemArtikelOeffnen;
        private ToolStripMenuItem _toolStripMenuItemVorlageOeffnen;
        private EbayAbgeschlosseneBestellungenDataSource _dataSource;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private ButtonControl _buttonControl;
        private Label labelCount;
        private DataListView dataListView;
        private EbayAbgeschlosseneBestellungenFilterControl ebayAbgeschlosseneBestellungenFilterControl;
        private TabControl _tabControl;
        private TabPage _tabPageAngebotsfehler;
        private TextBox _textBoxAngebotsfehler;

        /// <summary>
        /// Feedback, marking several for relisting and reporting a conflict are built with
        /// ForAtLeastOneArgument, SelectionChanged with ForAnyArguments, all others with
        /// ForSingleArgument.
        /// </summary>
        internal ElementAction<IList<EbayTransactionViewmodelBase>> ActionAngebotAnschauen { get; } = ActionFactory.ForSingleArgument<EbayTransactionViewmodelBase>();
        internal ElementAction<IList<EbayTransactionViewmodelBase>> ActionArtikelOeffnen { get; } = ActionFactory.ForSingleArgument<EbayTransactionViewmodelBase>();
        internal ElementAction<IList<EbayTransactionViewmodelBase>> ActionVorlageOeffnen { get; } = ActionFactory.ForSingleArgument<EbayTransactionViewmodelBase>();
        internal ElementAction<IList<EbayTransactionViewmodelBase>> ActionNachrichtSenden { get; } = ActionFactory.ForSingleArgument<EbayTransactionViewmodelBase>();
        internal ElementAction<IList<EbayTransactionViewmodelBase>> ActionFeedback { get; } = ActionFactory.ForAtLeastOneArgument<EbayTransactionViewmodelBase>();
        internal ElementAction<IList<EbayTransactionViewmodelBase>> ActionNeuEinstellen { get; } = ActionFactory.ForSingleArgument<EbayTransactionViewmodelBase>();
        internal ElementAction<IList<EbayTransactionViewmodelBase>> ActionMarkierteNeuEinstellen { get; } = ActionFactory.ForAtLeastOneArgument<EbayTransactionViewmodelBase>();
        internal ElementAction<IList<EbayTransactionViewmodelBase>> ActionKonfliktMelden { get; } = ActionFactory.ForAtLeastOneArgument<EbayTransactionViewmodelBase>();
        internal ElementAction<IList<EbayTransactionViewmodelBase>> ActionAuftragOeffnen { get; } = ActionFactory.ForSingleArgument<EbayTransactionViewmodelBase>();
        /// <summary>
        /// Becomes the list's EditCommand in InitializeBindings; no button or menu item is bound to
        /// it.
        /// </summary>
        internal ElementAction<IList<EbayTransactionViewmodelBase>> ActionListViewEditCommand { get; } = ActionFactory.ForSingleArgument<EbayTransactionViewmodelBase>();
        /// <summary>
        /// Has the selection as element but no bound control; only dataListView_SelectionChanged
        /// fires it.
        /// </summary>
        internal ElementAction<IList<EbayTransactionViewmodelBase>> ActionSelectionChanged { get; } = ActionFactory.ForAnyArguments<EbayTransactionViewmodelBase>();

        public EbayAbgeschlosseneBestellungenControl()
        {
            // Must run first: every later step dereferences controls created here, which are null
            // until then.
            InitializeComponent();
            // Needs dataListView, so it can only be created after InitializeComponent.
            _typedDataListView = new TypedDataListView<EbayTransactionViewmodelBase>(this.dataListView);
            InitializeButtons();
            InitializeContextmenu();
            // Runs after the buttons and context menu exist, since Bind receives those controls.
            InitializeBindings();
            InitializeLocalizations();
        }

        /// <summary>
        /// The errors eBay gave for the chosen sale's listing, shown below the list as the listing lists show theirs (set
        /// by the marketplace controller through the window's <c>EbayAbgeschlosseneBestellungVuzFehler</c>).
        /// </summary>
        internal string Angebotsfehler
        {
            // Reads and writes the read-only text box directly, with no copy of its own.
            get => _textBoxAngebotsfehler.Text;
            set => _textBoxAngebotsfehler.Text = value;
        }

        /// <summary>The closed orders; null empties the list and the filter row.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EbayAbgeschlosseneBestellungenDataSource DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                // The previous manager is disposed on every assignment, including null; the null
                // check covers the first assignment.
                _listViewAsyncDataManager?.Dispose();
                if (value != null)
                {
                    // The filter row and the list share one source: the filter control gets
                    // value.Filter, the manager gets value itself.
                    this.ebayAbgeschlosseneBestellungenFilterControl.DataSource = value.Filter;
                    // The count label is given to the manager along with the list, so the label's
                    // designer text stays until the manager sets it.
                    _listViewAsyncDataManager = new ListViewAsyncDataManager<EbayAbgeschlosseneBestellungViewModel>(this.dataListView, value, this.labelCount);
                }
                else
                {
                    // Without a source the list and filter are detached here, as no new manager is
                    // built.
                    this.dataListView.DataSource = null;
                    this.ebayAbgeschlosseneBestellungenFilterControl.DataSource = null;
                }
            }
        }

        private void InitializeButtons()
        {
            // Environment.NewLine is the format argument, so a placeholder in the resource text
            // becomes a line break in the 100-wide button; the six buttons appear in the order
            // added.
            _buttonNachrichtSenden = _buttonControl.AddButton(string.Format(MarktplatzEbayResources.EbayBestellungsListeGeschlossenControl_Button_Nachricht_Senden, Environment.NewLine), 100);
            _buttonFeedback = _buttonControl.AddButton(string.Format(MarktplatzEbayResources.EbayBestellungsListeGeschlossenControl_Button_Feedback, Environment.NewLine), 100);
            _buttonNeuEinstellen = _buttonControl.AddButton(string.Format(MarktplatzEbayResources.EbayBestellungsListeGeschlossenControl_Button_Neu_Einstellen, Environment.NewLine), 100);
            _buttonMarkierteNeuEinstellen = _buttonControl.AddButton(string.Format(MarktplatzEbayResources.EbayBestellungsListeGeschlossenControl_Button_Markierte_Neu_Einstellen, Environment.NewLine), 100);
            _buttonKonfliktMelden = _buttonControl.AddButton(string.Format(MarktplatzEbayResources.EbayBestellungsListeGeschlossenControl_Button_Konflikt_Melden, Environment.NewLine), 100);
            _buttonAuftragOeffnen = _buttonControl.AddButton(string.Format(MarktplatzEbayResources.EbayBestellungsListeGeschlossenControl_Button_Auftrag_Oeffnen, Environment.NewLine), 100);
        }

        private void InitializeContextmenu()
        {
            // A new strip replaces any designer menu; its three items appear in the order they are
            // added.
            dataListView.ContextMenuStrip = new ContextMenuStrip();
            _toolStripMenuItemAngebotAnschauen = new ToolStripMenuItem(MarktplatzEbayResources.EbayBestellungsListeGeschlossenControl_ToolStripMenuItem_Angebot_Anschauen);
            dataListView.ContextMenuStrip.Items.Add(_toolStripMenuItemAngebotAnschauen);
            _toolStripMenuItemArtikelOeffnen = new ToolStripMenuItem(MarktplatzEbayResources.EbayKundenfeedbackListeControl_ToolStripMenuItem_Artikel_Oeffnen);
            dataListView.ContextMenuStrip.Items.Add(_toolStripMenuItemArtikelOeffnen);
            _toolStripMenuItemVorlageOeffnen = new ToolStripMenuItem(MarktplatzEbayResources.EbayBestellungsListeGeschlossenControl_ToolStripMenuItem_Vorlage_Oeffnen);
            dataListView.ContextMenuStrip.Items.Add(_toolStripMenuItemVorlageOeffnen);
        }

        private void InitializeBindings()
        {
            this.dataListView.EditCommand = this.ActionListViewEditCommand;
            // Every action below reads the same SelectedItems, so all of them follow one
            // selection.
            this.ActionSelectionChanged.Element = _typedDataListView.SelectedItems;

            this.ActionAngebotAnschauen.Element = _typedDataListView.SelectedItems;
            this.ActionAngebotAnschauen.Bind(_toolStripMenuItemAngebotAnschauen);
            this.ActionArtikelOeffnen.Element = _typedDataListView.SelectedItems;
            this.ActionArtikelOeffnen.Bind(_toolStripMenuItemArtikelOeffnen);
            this.ActionVorlageOeffnen.Element = _typedDataListView.SelectedItems;
            this.ActionVorlageOeffnen.Bind(_toolStripMenuItemVorlageOeffnen);
            this.ActionNachrichtSenden.Element = _typedDataListView.SelectedItems;
            this.ActionNachrichtSenden.Bind(_buttonNachrichtSenden);
            this.ActionFeedback.Element = _typedDataListView.SelectedItems;
            this.ActionFeedback.Bind(_buttonFeedback);
            this.ActionNeuEinstellen.Element = _typedDataListView.SelectedItems;
            this.ActionNeuEinstellen.Bind(_buttonNeuEinstellen);
            this.ActionMarkierteNeuEinstellen.Element = _typedDataListView.SelectedItems;
            this.ActionMarkierteNeuEinstellen.Bind(_buttonMarkierteNeuEinstellen);
            this.ActionKonfliktMelden.Element = _typedDataListView.SelectedItems;
            this.ActionKonfliktMelden.Bind(_buttonKonfliktMelden);
            this.ActionAuftragOeffnen.Element = _typedDataListView.SelectedItems;
            this.ActionAuftragOeffnen.Bind(_buttonAuftragOeffnen);
        }

        /// <summary>A chosen sale activates its buyer (by eBay name, as the open orders list does); the window hears of the change.</summary>
        private void dataListView_SelectionChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when nothing is selected; then no customer is activated, but
            // the selection action still fires.
            var ds = _typedDataListView.SelectedItem;
            if (ds != null)
            {
                // Looks the customer up by the buyer's eBay name and takes the first result, so
                // with several customers under one name the first found is activated.
                this._appStateManager.Actions.ActivateKundeInWidget(new KundeKey(cylatroKundeList.FindByEbayName(ds.UserId).FirstOrEmpty().kKunde));
            }
            // Fired after the customer switch, so subscribers see the new active customer.
            ActionSelectionChanged.Fire();
        }

        public void InitializeLocalizations()
        {
            // Overrides the designer's fixed German empty message and sets the error tab's caption
            // from resources.
            this.dataListView.EmptyListMessage = MarktplatzEbayResources.EbayZuAktualisierendeAngebotsListeControl_DataListView_EmptyListMessage;
            _tabPageAngebotsfehler.Text = MarktplatzEbayResources.EbayAngebotsListeControlBase_TabPage_Angebotsfehler;
        }

        protected override void Dispose(bool disposing)
        {
            // components is guarded because it may be null.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing)
            {
                // Disposes the manager currently held.
                _listViewAsyncDataManager?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out five rows in one column: filter (auto height), list (all remaining height),
        /// count label, error tab (fixed 100 pixels) and buttons. The list allows several selected
        /// rows, which the actions built for at least one sale use, and its SelectionChanged is
        /// wired to the handler here.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this._buttonControl = new ButtonControl();
            this.labelCount = new Label();
            this.dataListView = new DataListView();
            this.ebayAbgeschlosseneBestellungenFilterControl = new EbayAbgeschlosseneBestellungenFilterControl();
            this._textBoxAngebotsfehler = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, TabStop = false };
            this._tabPageAngebotsfehler = new TabPage();
            this._tabPageAngebotsfehler.Controls.Add(this._textBoxAngebotsfehler);
            this._tabControl = new TabControl { Dock = DockStyle.Fill, Height = 100 };
            this._tabControl.TabPages.Add(this._tabPageAngebotsfehler);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this._buttonControl, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this._tabControl, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelCount, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.dataListView, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ebayAbgeschlosseneBestellungenFilterControl, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(936, 277);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // _buttonControl
            // 
            this._buttonControl.Dock = DockStyle.Fill;
            this._buttonControl.Location = new Point(3, 224);
            this._buttonControl.Name = "_buttonControl";
            this._buttonControl.Size = new Size(930, 50);
            this._buttonControl.TabIndex = 3;
            // 
            // labelCount
            // 
            this.labelCount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelCount.AutoSize = true;
            this.labelCount.Location = new Point(785, 208);
            this.labelCount.Name = "labelCount";
            this.labelCount.Size = new Size(148, 13);
            this.labelCount.TabIndex = 2;
            this.labelCount.Text = "- Anzahl abgeschlossene Bestellungen -";
            // 
            // dataListView
            // 
            this.dataListView.AllowRearrangingDragAndDrop = false;
            this.dataListView.AllowSerialization = true;
            this.dataListView.AutoSelectAddedItem = true;
            this.dataListView.AutoSelectFirstItem = true;
            this.dataListView.AutoSelectNextItemAfterRemoval = true;
            this.dataListView.CheckBoxes = false;
            this.dataListView.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            this.dataListView.DataMember = string.Empty;
            this.dataListView.DataSource = null;
            this.dataListView.ColumnGeneration = CYLATRO.Common.Forms.ListView.Common.ListViewColumnGeneration.Automatic;
            this.dataListView.Dock = DockStyle.Fill;
            this.dataListView.EditCommand = null;
            this.dataListView.EmptyListMessage = "Keine Einträge vorhanden.";
            this.dataListView.Filter = null;
            this.dataListView.InfoText = null;
            this.dataListView.IsLoading = false;
            this.dataListView.Location = new Point(3, 62);
            this.dataListView.MultiSelect = true;
            this.dataListView.Name = "dataListView";
            this.dataListView.RemoveCommand = null;
            this.dataListView.SelectedItem = null;
            this.dataListView.Size = new Size(930, 143);
            this.dataListView.TabIndex = 1;
            this.dataListView.SelectionChanged += new EventHandler<EventArgs>(this.dataListView_SelectionChanged);
            // 
            // ebayAbgeschlosseneBestellungenFilterControl
            // 
            this.ebayAbgeschlosseneBestellungenFilterControl.AutoSize = true;
            this.ebayAbgeschlosseneBestellungenFilterControl.DataSource = null;
            this.ebayAbgeschlosseneBestellungenFilterControl.Dock = DockStyle.Fill;
            this.ebayAbgeschlosseneBestellungenFilterControl.Location = new Point(3, 3);
            this.ebayAbgeschlosseneBestellungenFilterControl.Name = "ebayAbgeschlosseneBestellungenFilterControl";
            this.ebayAbgeschlosseneBestellungenFilterControl.Size = new Size(930, 53);
            this.ebayAbgeschlosseneBestellungenFilterControl.TabIndex = 0;
            // 
            // EbayAbgeschlosseneBestellungenControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "EbayAbgeschlosseneBestellungenControl";
            this.Size = new Size(936, 277);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
