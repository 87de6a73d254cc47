/*
 * Lays out the filter row, the price proposals list, a count label and a button row in a four-row
 * table in which only the list row stretches. Six actions take the list's selected rows as their
 * element and are each bound to a button or to the list's context-menu item. Annehmen, Ablehnen,
 * Gegenvorschlag, Anschauen and ArtikelOeffnen come from ForSingleArgument, and Loeschen comes
 * from ForAtLeastOneArgument. Assigning DataSource hands its Filter to the filter row and creates
 * a ListViewAsyncDataManager that connects the list and the count label to the data source. A null
 * DataSource empties the list and detaches the filter row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using privaNix;
using melveFen.Forms.Marktplatzverwaltung.CommonForms;
using melveFen.Forms.Marktplatzverwaltung.EbayPreisvorschlagsListe.Models;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Wawi.Contracts;
using talteNor.Actions;
using melveFen.Classes.ListView;
using melveFen.Forms.Marktplatzverwaltung.Resources;

namespace melveFen.Forms.Marktplatzverwaltung.EbayPreisvorschlagsListe.Forms
{
    /// <summary>
    /// The price proposals list of the marketplace window (in no file of the first commit; written from the window, which
    /// takes its actions, and from its texts <c>EbayPreisvorschlagsListeControl_*</c>): the filter row, the list with its
    /// count and the button row, as the eBay orders lists have them.
    /// </summary>
    [ToolboxItem(false)]
    public class EbayPreisvorschlaegeControl : cylatroUserControl, ILocalizable
    {
        /// <summary>
        /// Created in the constructor after InitializeComponent, because it wraps dataListView; its
        /// SelectedItems is the element of every action.
        /// </summary>
        private readonly TypedDataListView<EbayPreisvorschlagViewmodel> _typedDataListView;
        private Button _buttonAnnehmen;
        private Button _buttonAblehnen;
        private Button _buttonGegenvorschlag;
        private Button _buttonAnschauen;
        private Button _buttonLoeschen;
        /// <summary>
        /// Null until the first non-null DataSource; each assignment disposes the previous
        /// instance, and so does Dispose.
        /// </summary>
        private ListViewAsyncDataManager<EbayPreisvorschlagViewmodel> _listViewAsyncDataManager;
        private ToolStripMenuItem _toolStripMenuItemArtikelOeffnen;
        private EbayPreisvorschlaegeDataSource _dataSource;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private ButtonControl _buttonControl;
        private Label labelCount;
        private DataListView dataListView;
        private EbayPreisvorschlaegeFilterControl ebayPreisvorschlaegeFilterControl;

        /// <summary>
        /// Initialized with the instance, before the constructor body runs, so InitializeBindings
        /// finds all six actions ready to bind.
        /// </summary>
        internal ElementAction<IList<EbayPreisvorschlagViewmodel>> ActionAnnehmen { get; } = ActionFactory.ForSingleArgument<EbayPreisvorschlagViewmodel>();
        internal ElementAction<IList<EbayPreisvorschlagViewmodel>> ActionAblehnen { get; } = ActionFactory.ForSingleArgument<EbayPreisvorschlagViewmodel>();
        internal ElementAction<IList<EbayPreisvorschlagViewmodel>> ActionGegenvorschlag { get; } = ActionFactory.ForSingleArgument<EbayPreisvorschlagViewmodel>();
        internal ElementAction<IList<EbayPreisvorschlagViewmodel>> ActionAnschauen { get; } = ActionFactory.ForSingleArgument<EbayPreisvorschlagViewmodel>();
        /// <summary>
        /// The only action made with ForAtLeastOneArgument; the list allows MultiSelect, so several
        /// rows can be selected at once.
        /// </summary>
        internal ElementAction<IList<EbayPreisvorschlagViewmodel>> ActionLoeschen { get; } = ActionFactory.ForAtLeastOneArgument<EbayPreisvorschlagViewmodel>();
        internal ElementAction<IList<EbayPreisvorschlagViewmodel>> ActionArtikelOeffnen { get; } = ActionFactory.ForSingleArgument<EbayPreisvorschlagViewmodel>();

        public EbayPreisvorschlaegeControl()
        {
            // The order matters: InitializeComponent creates dataListView and _buttonControl, then
            // the buttons and the menu item are created, and only then can InitializeBindings bind
            // the actions to them.
            InitializeComponent();
            _typedDataListView = new TypedDataListView<EbayPreisvorschlagViewmodel>(this.dataListView);
            InitializeButtons();
            InitializeContextmenu();
            InitializeBindings();
            InitializeLocalizations();
        }

        /// <summary>The price proposals; null empties the list and the filter row.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EbayPreisvorschlaegeDataSource DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                // The old manager is disposed before a new one is attached to the same list and
                // label.
                _listViewAsyncDataManager?.Dispose();
                if (value != null)
                {
                    // The filter row gets the filter before the manager is created for the new
                    // data source.
                    this.ebayPreisvorschlaegeFilterControl.DataSource = value.Filter;
                    _listViewAsyncDataManager = new ListViewAsyncDataManager<EbayPreisvorschlagViewmodel>(this.dataListView, value, this.labelCount);
                }
                else
                {
                    // No manager is created here, so the list is emptied directly.
                    this.dataListView.DataSource = null;
                    this.ebayPreisvorschlaegeFilterControl.DataSource = null;
                }
            }
        }

        private void InitializeButtons()
        {
            // Environment.NewLine is passed as the format argument, so a placeholder in the
            // resource text becomes a line break on the 100-pixel button; the Loeschen caption is
            // used unformatted.
            _buttonAnnehmen = _buttonControl.AddButton(string.Format(MarktplatzEbayResources.EbayPreisvorschlagsListeControl_Button_Annehmen, Environment.NewLine), 100);
            _buttonAblehnen = _buttonControl.AddButton(string.Format(MarktplatzEbayResources.EbayPreisvorschlagsListeControl_Button_Ablehnen, Environment.NewLine), 100);
            _buttonGegenvorschlag = _buttonControl.AddButton(string.Format(MarktplatzEbayResources.EbayPreisvorschlagsListeControl_Button_Gegenvorschlag, Environment.NewLine), 100);
            _buttonAnschauen = _buttonControl.AddButton(string.Format(MarktplatzEbayResources.EbayPreisvorschlagsListeControl_Button_Anschauen, Environment.NewLine), 100);
            _buttonLoeschen = _buttonControl.AddButton(MarktplatzEbayResources.EbayPreisvorschlagsListeControl_Button_Loeschen, 100);
        }

        private void InitializeContextmenu()
        {
            // A new strip replaces any menu on the list; it holds only the Artikel öffnen item,
            // bound to ActionArtikelOeffnen.
            dataListView.ContextMenuStrip = new ContextMenuStrip();
            _toolStripMenuItemArtikelOeffnen = new ToolStripMenuItem(MarktplatzEbayResources.EbayPreisvorschlagsListeControl_ToolStripMenuItem_Artikel_Oeffnen);
            dataListView.ContextMenuStrip.Items.Add(_toolStripMenuItemArtikelOeffnen);
        }

        private void InitializeBindings()
        {
            // All six actions share the one SelectedItems collection of the typed wrapper.
            this.ActionAnnehmen.Element = _typedDataListView.SelectedItems;
            this.ActionAnnehmen.Bind(_buttonAnnehmen);
            this.ActionAblehnen.Element = _typedDataListView.SelectedItems;
            this.ActionAblehnen.Bind(_buttonAblehnen);
            this.ActionGegenvorschlag.Element = _typedDataListView.SelectedItems;
            this.ActionGegenvorschlag.Bind(_buttonGegenvorschlag);
            this.ActionAnschauen.Element = _typedDataListView.SelectedItems;
            this.ActionAnschauen.Bind(_buttonAnschauen);
            this.ActionLoeschen.Element = _typedDataListView.SelectedItems;
            this.ActionLoeschen.Bind(_buttonLoeschen);
            this.ActionArtikelOeffnen.Element = _typedDataListView.SelectedItems;
            this.ActionArtikelOeffnen.Bind(_toolStripMenuItemArtikelOeffnen);
        }

        public void InitializeLocalizations()
        {
            // Replaces the designer's default empty-list text with a resource text of the list of
            // offers to update.
            this.dataListView.EmptyListMessage = MarktplatzEbayResources.EbayZuAktualisierendeAngebotsListeControl_DataListView_EmptyListMessage;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The async manager is disposed when the control is disposed, independent of
            // components.
            if (disposing)
            {
                _listViewAsyncDataManager?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Table rows from top to bottom: filter row and list in rows 0 and 1, count label
        /// right-anchored in row 2, and buttons in row 3; only row 1 takes a percentage height.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this._buttonControl = new ButtonControl();
            this.labelCount = new Label();
            this.dataListView = new DataListView();
            this.ebayPreisvorschlaegeFilterControl = new EbayPreisvorschlaegeFilterControl();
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
            this.tableLayoutPanel1.Controls.Add(this.ebayPreisvorschlaegeFilterControl, 0, 0);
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
            this.labelCount.Text = "- Anzahl Preisvorschläge -";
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
            // 
            // ebayPreisvorschlaegeFilterControl
            // 
            this.ebayPreisvorschlaegeFilterControl.AutoSize = true;
            this.ebayPreisvorschlaegeFilterControl.DataSource = null;
            this.ebayPreisvorschlaegeFilterControl.Dock = DockStyle.Fill;
            this.ebayPreisvorschlaegeFilterControl.Location = new Point(3, 3);
            this.ebayPreisvorschlaegeFilterControl.Name = "ebayPreisvorschlaegeFilterControl";
            this.ebayPreisvorschlaegeFilterControl.Size = new Size(930, 53);
            this.ebayPreisvorschlaegeFilterControl.TabIndex = 0;
            // 
            // EbayPreisvorschlaegeControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "EbayPreisvorschlaegeControl";
            this.Size = new Size(936, 277);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
