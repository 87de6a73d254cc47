/*
 * A WinForms user control lists open eBay transactions, with a filter panel above the list and a
 * count label and button row below it. The constructor runs in a fixed order. The designer builds
 * the controls, a typed wrapper is put around the list view, the buttons and context menu items
 * are created, and then each action is bound to one of them, with the list's selected items as its
 * element. Assigning DataSource passes its Filter to the filter control and builds a
 * ListViewAsyncDataManager that feeds the list and the count label. A selection change activates
 * the matching customer through the app state manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using privaNix;
using melveFen.Forms.Marktplatzverwaltung.CommonForms;
using melveFen.Forms.Marktplatzverwaltung.EbayBestellungsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayBestellungsListe.Models.Offen;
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
    /// ToolboxItem(false) keeps this control out of the Visual Studio designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class EbayOffeneBestellungenControl : cylatroUserControl, ILocalizable
    {
        /// <summary>
        /// Created in the constructor right after InitializeComponent, because it wraps the
        /// designer-created dataListView. Its SelectedItems serves as the Element of every action,
        /// and its SelectedItem drives customer activation.
        /// </summary>
        private readonly TypedDataListView<EbayTransactionViewmodelBase> _typedDataListView;
        /// <summary>
        /// Resolved through InstanceResolver when the field is initialized, before the constructor
        /// body runs. Only the selection handler uses it.
        /// </summary>
        private readonly IAppStateManager _appStateManager = new InstanceResolver().GetInstance<IAppStateManager>();
        private Button _buttonAuftragErstellen;
        private Button _buttonKonfliktMelden;
        private Button _buttonLoeschen;
        private Button _buttonNachrichtSenden;
        private Button _buttonNeuEinstellen;
        private Button _buttonSecondChance;
        /// <summary>
        /// Null until a non-null DataSource is assigned. It is disposed on every DataSource
        /// assignment and again in Dispose.
        /// </summary>
        private ListViewAsyncDataManager<EbayTransactionViewmodelBase> _listViewAsyncDataManager;
        private ToolStripMenuItem _toolStripMenuItemAngebotAnschauen;
        private ToolStripMenuItem _toolStripMenuItemArtikelOeffnen;
        private ToolStripMenuItem _toolStripMenuItemVorlageOeffnen;
        private EbayBestellungslisteOffenDatasource _dataSource;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private ButtonControl _buttonControl;
        private Label labelCount;
        private DataListView dataListView;
        private EbayOffeneBestellungenFilterControl ebayBestellungsListeOffenFilterControl;

        /// <summary>
        /// Message, view offer, open article, open template, second chance, re-list and the edit
        /// command are created with ForSingleArgument. Order creation, delete and conflict report
        /// use ForAtLeastOneArgument.
        /// </summary>
        internal ElementAction<IList<EbayTransactionViewmodelBase>> ActionNachrichtSenden { get; } = ActionFactory.ForSingleArgument<EbayTransactionViewmodelBase>();
        internal ElementAction<IList<EbayTransactionViewmodelBase>> ActionAuftragErstellen { get; } = ActionFactory.ForAtLeastOneArgument<EbayTransactionViewmodelBase>();
        internal ElementAction<IList<EbayTransactionViewmodelBase>> ActionAngebotAnschauen { get; } = ActionFactory.ForSingleArgument<EbayTransactionViewmodelBase>();
        internal ElementAction<IList<EbayTransactionViewmodelBase>> ActionArtikelOeffnen { get; } = ActionFactory.ForSingleArgument<EbayTransactionViewmodelBase>();
        internal ElementAction<IList<EbayTransactionViewmodelBase>> ActionVorlageOeffnen { get; } = ActionFactory.ForSingleArgument<EbayTransactionViewmodelBase>();
        internal ElementAction<IList<EbayTransactionViewmodelBase>> ActionSecondChance { get; } = ActionFactory.ForSingleArgument<EbayTransactionViewmodelBase>();
        internal ElementAction<IList<EbayTransactionViewmodelBase>> ActionNeuEinstellen { get; } = ActionFactory.ForSingleArgument<EbayTransactionViewmodelBase>();
        internal ElementAction<IList<EbayTransactionViewmodelBase>> ActionLoeschen { get; } = ActionFactory.ForAtLeastOneArgument<EbayTransactionViewmodelBase>();
        internal ElementAction<IList<EbayTransactionViewmodelBase>> ActionKonfliktMelden { get; } = ActionFactory.ForAtLeastOneArgument<EbayTransactionViewmodelBase>();
        internal ElementAction<IList<EbayTransactionViewmodelBase>> ActionListViewEditCommand { get; } = ActionFactory.ForSingleArgument<EbayTransactionViewmodelBase>();

        public EbayOffeneBestellungenControl()
        {
            // Must run first, because every later step uses dataListView or _buttonControl, which
            // only exist after this call.
            InitializeComponent();
            _typedDataListView = new TypedDataListView<EbayTransactionViewmodelBase>(this.dataListView);
            InitializeButtons();
            InitializeContextmenu();
            // Must follow InitializeButtons and InitializeContextmenu, since it binds actions to
            // the buttons and menu items those methods create.
            InitializeBindings();
            InitializeLocalizations();
        }

        /// <summary>
        /// Switches column generation from the designer's Automatic setting to Custom and returns
        /// this so calls can be chained.
        /// </summary>
        public EbayOffeneBestellungenControl EnableCustomListView()
        {
            this.dataListView.ColumnGeneration = CYLATRO.Common.Forms.ListView.Common.ListViewColumnGeneration.Custom;
            return this;
        }

        /// <summary>
        /// Hidden from designer serialization, so the designer never writes it into
        /// InitializeComponent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EbayBestellungslisteOffenDatasource DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;

                // The previous manager is disposed on every assignment, including assignment of
                // null.
                _listViewAsyncDataManager?.Dispose();

                if (value != null)
                {
                    // The filter control is given value.Filter before the new manager is created
                    // for the same data source.
                    this.ebayBestellungsListeOffenFilterControl.DataSource = value.Filter;
                    _listViewAsyncDataManager = new ListViewAsyncDataManager<EbayTransactionViewmodelBase>(this.dataListView, value, this.labelCount);
                }
                else
                {
                    // With no data source, the list and filter are cleared and no new manager is
                    // created.
                    this.dataListView.DataSource = null;
                    this.ebayBestellungsListeOffenFilterControl.DataSource = null;
                }
            }
        }

        /// <summary>
        /// The index argument sets each button's slot in the button row, from 0 to 5. Each label
        /// resource except the delete label is passed through string.Format with
        /// Environment.NewLine as argument {0}, so a {0} in the text becomes a line break.
        /// </summary>
        private void InitializeButtons()
        {
            _buttonNachrichtSenden = _buttonControl.AddButtonAtIndex(0, string.Format(MarktplatzEbayResources.EbayBestellungsListeOffenControl_Button_Nachricht_Senden, Environment.NewLine), 100);
            _buttonAuftragErstellen = _buttonControl.AddButtonAtIndex(1, string.Format(MarktplatzEbayResources.EbayBestellungsListeOffenControl_Button_Auftrag_Erstellen, Environment.NewLine), 100);
            _buttonNeuEinstellen = _buttonControl.AddButtonAtIndex(2, string.Format(MarktplatzEbayResources.EbayBestellungsListeGeschlossenControl_Button_Neu_Einstellen, Environment.NewLine), 100);
            _buttonSecondChance = _buttonControl.AddButtonAtIndex(3, string.Format(MarktplatzEbayResources.EbayBestellungsListeOffenControl_Button_Second_Chance, Environment.NewLine), 100);
            _buttonKonfliktMelden = _buttonControl.AddButtonAtIndex(4, string.Format(MarktplatzEbayResources.EbayBestellungsListeGeschlossenControl_Button_Konflikt_Melden, Environment.NewLine), 100);
            _buttonLoeschen = _buttonControl.AddButtonAtIndex(5, MarktplatzEbayResources.EbayPreisvorschlagsListeControl_Button_Loeschen, 100);
        }

        /// <summary>
        /// Gives the list a new ContextMenuStrip, replacing any earlier one, and adds three items
        /// in a fixed order.
        /// </summary>
        private void InitializeContextmenu()
        {
            dataListView.ContextMenuStrip = new ContextMenuStrip();
            _toolStripMenuItemAngebotAnschauen = new ToolStripMenuItem(MarktplatzEbayResources.EbayBestellungsListeGeschlossenControl_ToolStripMenuItem_Angebot_Anschauen);
            dataListView.ContextMenuStrip.Items.Add(_toolStripMenuItemAngebotAnschauen);

            _toolStripMenuItemArtikelOeffnen = new ToolStripMenuItem(MarktplatzEbayResources.EbayKundenfeedbackListeControl_ToolStripMenuItem_Artikel_Oeffnen);
            dataListView.ContextMenuStrip.Items.Add(_toolStripMenuItemArtikelOeffnen);

            _toolStripMenuItemVorlageOeffnen = new ToolStripMenuItem(MarktplatzEbayResources.EbayBestellungsListeOffenControl_ToolStripMenuItem_Vorlage_Oeffnen);
            dataListView.ContextMenuStrip.Items.Add(_toolStripMenuItemVorlageOeffnen);
        }

        private void InitializeBindings()
        {
            // The edit command is assigned straight to the list view instead of being bound to a
            // button or menu item.
            this.dataListView.EditCommand = this.ActionListViewEditCommand;

            // Every action receives the same SelectedItems source, so buttons and menu items act
            // on the current list selection.
            this.ActionArtikelOeffnen.Element = _typedDataListView.SelectedItems;
            this.ActionArtikelOeffnen.Bind(_toolStripMenuItemArtikelOeffnen);

            this.ActionVorlageOeffnen.Element = _typedDataListView.SelectedItems;
            this.ActionVorlageOeffnen.Bind(_toolStripMenuItemVorlageOeffnen);

            this.ActionAngebotAnschauen.Element = _typedDataListView.SelectedItems;
            this.ActionAngebotAnschauen.Bind(_toolStripMenuItemAngebotAnschauen);

            this.ActionNachrichtSenden.Element = _typedDataListView.SelectedItems;
            this.ActionNachrichtSenden.Bind(_buttonNachrichtSenden);

            this.ActionAuftragErstellen.Element = _typedDataListView.SelectedItems;
            this.ActionAuftragErstellen.Bind(_buttonAuftragErstellen);

            this.ActionLoeschen.Element = _typedDataListView.SelectedItems;
            this.ActionLoeschen.Bind(_buttonLoeschen);

            this.ActionNeuEinstellen.Element = _typedDataListView.SelectedItems;
            this.ActionNeuEinstellen.Bind(_buttonNeuEinstellen);

            this.ActionSecondChance.Element = _typedDataListView.SelectedItems;
            this.ActionSecondChance.Bind(_buttonSecondChance);

            this.ActionKonfliktMelden.Element = _typedDataListView.SelectedItems;
            this.ActionKonfliktMelden.Bind(_buttonKonfliktMelden);
        }

        private void dataListView_SelectionChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when nothing is selected, and the customer lookup is skipped in
            // that case.
            var ds = _typedDataListView.SelectedItem;

            if (ds != null)
            {
                // Customers are searched by the transaction's UserId as the eBay name, and the
                // first result's kKunde becomes the KundeKey. When nothing matches, the outcome
                // depends on what FirstOrEmpty returns.
                this._appStateManager.Actions.ActivateKundeInWidget(new KundeKey(cylatroKundeList.FindByEbayName(ds.UserId).FirstOrEmpty().kKunde));
            }
        }

        /// <summary>
        /// Replaces the "Keine Einträge vorhanden." text set in InitializeComponent with the
        /// localized resource.
        /// </summary>
        public void InitializeLocalizations()
        {
            this.dataListView.EmptyListMessage = MarktplatzEbayResources.EbayZuAktualisierendeAngebotsListeControl_DataListView_EmptyListMessage;
        }

        /// <summary>
        /// The designer container and the async data manager are released here; the manager is
        /// also disposed when DataSource is replaced.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Set to null after disposal, so the manager is released here and the field no
                // longer refers to it.
                _listViewAsyncDataManager?.Dispose();
                _listViewAsyncDataManager = null;
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The table has four rows: the filter at 0, the list at 1 taking all remaining height, the
        /// count label at 2 and the buttons at 3. The list's SelectionChanged is wired to
        /// dataListView_SelectionChanged here. The label text is only a designer placeholder, and
        /// the label is handed to the async data manager in DataSource.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this._buttonControl = new ButtonControl();
            this.labelCount = new Label();
            this.dataListView = new DataListView();
            this.ebayBestellungsListeOffenFilterControl = new EbayOffeneBestellungenFilterControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this._buttonControl, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelCount, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.dataListView, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ebayBestellungsListeOffenFilterControl, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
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
            this.labelCount.Text = "- Anzahl offene Bestellungen -";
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
            // ebayBestellungsListeOffenFilterControl
            // 
            this.ebayBestellungsListeOffenFilterControl.AutoSize = true;
            this.ebayBestellungsListeOffenFilterControl.DataSource = null;
            this.ebayBestellungsListeOffenFilterControl.Dock = DockStyle.Fill;
            this.ebayBestellungsListeOffenFilterControl.Location = new Point(3, 3);
            this.ebayBestellungsListeOffenFilterControl.Name = "ebayBestellungsListeOffenFilterControl";
            this.ebayBestellungsListeOffenFilterControl.Size = new Size(930, 53);
            this.ebayBestellungsListeOffenFilterControl.TabIndex = 0;
            // 
            // EbayOffeneBestellungenControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "EbayOffeneBestellungenControl";
            this.Size = new Size(936, 277);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
