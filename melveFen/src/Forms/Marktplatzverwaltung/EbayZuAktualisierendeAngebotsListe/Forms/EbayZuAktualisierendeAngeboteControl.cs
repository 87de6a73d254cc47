/*
 * A WinForms user control for a list of eBay offers: a filter control, a data list view, a
 * read-only error text box, a count label and a button bar, stacked in one column. Assigning
 * DataSource hands the source's Filter to the filter control and builds an async data manager that
 * fills the list view and the count label. All three element actions share the typed wrapper's
 * SelectedItems. Selection-changed fires from the list's SelectionChanged event. Edit is bound to
 * a button, a context-menu item and the list's EditCommand, and error view to its own button. Code
 * in the same assembly reads the actions and writes the error text through internal properties.
 */
using talteNor.Actions;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Common;
using melveFen.Classes.ListView;
using melveFen.Forms.Marktplatzverwaltung.CommonForms;
using melveFen.Forms.Marktplatzverwaltung.EbayZuAktualisierendeAngebotsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using CYLATRO.Wawi.Contracts;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using privaNix;

namespace melveFen.Forms.Marktplatzverwaltung.EbayZuAktualisierendeAngebotsListe.Forms
{
    /// <summary>
    /// ToolboxItem(false) keeps this control out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class EbayZuAktualisierendeAngeboteControl : cylatroUserControl, ILocalizable
    {
        #region Fields

        private Button _buttonBearbeiten = null!;
        private Button _buttonFehleransicht = null!;
        /// <summary>
        /// The manager is owned here: the DataSource setter disposes and replaces it, and Dispose
        /// releases the last one.
        /// </summary>
        private ListViewAsyncDataManager<EbayZuAktualisierendesAngebotViewModel> _listViewAsyncDataManager= null!;
        private ToolStripMenuItem _toolStripMenuItemBearbeiten= null!;
        /// <summary>
        /// Typed wrapper over dataListView; its SelectedItems collection is the element of every
        /// action below.
        /// </summary>
        private TypedDataListView<EbayZuAktualisierendesAngebotViewModel> _typedDataListView= null!;
        private EbayZuAktualisierendeAngebotListeDatasource _dataSource = null!;

        private IContainer components = null!;
        private TableLayoutPanel tableLayoutPanel = null!;
        private ButtonControl _buttonControl = null!;
        private Label labelCount = null!;
        private GroupBox groupBoxAngebotsfehler = null!;
        private TextBox textBoxAngebotsfehler = null!;
        private DataListView dataListView = null!;
        private EbayZuAktualisierendeAngeboteFilterControl ebayZuAktualisierendeAngebotsListeFilterControl = null!;

        #endregion

        #region Actions

        /// <summary>
        /// Selection-changed is fired for any number of selected offers, including none, so
        /// listeners hear about every change, even an emptied selection.
        /// </summary>
        private readonly ElementAction<IList<EbayZuAktualisierendesAngebotViewModel>> _actionSelectionChanged =
            ActionFactory.ForAnyArguments<EbayZuAktualisierendesAngebotViewModel>();

        /// <summary>
        /// Unlike the error-view action below, edit adds no condition on the selected offer beyond
        /// what ForSingleArgument requires.
        /// </summary>
        private readonly ElementAction<IList<EbayZuAktualisierendesAngebotViewModel>> _actionBearbeiten = ActionFactory
            .ForSingleArgument<EbayZuAktualisierendesAngebotViewModel>();

        /// <summary>
        /// The error view is enabled only for a single selected offer whose business object reports
        /// errors.
        /// </summary>
        private readonly ElementAction<IList<EbayZuAktualisierendesAngebotViewModel>> _actionFehleransicht =
            ActionFactory.ForSingleArgument<EbayZuAktualisierendesAngebotViewModel>(angebot => angebot.Any(item => item.BusinessObject.Fehler));

        #endregion

        #region Constructors

        /// <summary>
        /// The initialization order matters: the list view wrapper must exist before the bindings
        /// read its SelectedItems, and the buttons and menu item must exist before the actions are
        /// bound to them.
        /// </summary>
        public EbayZuAktualisierendeAngeboteControl()
        {
            // InitializeComponent creates dataListView, _buttonControl and the filter control,
            // which every later step dereferences; running any step before it would hit null
            // fields.
            this.InitializeComponent();

            this.InitializeListview();
            this.InitializeButtons();
            this.InitializeContextmenu();
            this.InitializeBindings();
            this.InitializeLocalizations();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Switches column generation from the designer's automatic mode to list mode and returns
        /// this control, so the call can be chained after construction.
        /// </summary>
        public EbayZuAktualisierendeAngeboteControl EnableCustomListView()
        {
            // InitializeComponent sets Automatic, so this overrides it only when called after
            // construction, e.g. new
            // EbayZuAktualisierendeAngeboteControl().EnableCustomListView().
            this.dataListView.ColumnGeneration = ListViewColumnGeneration.Custom;

            return this;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Hidden stops the designer from writing the data source into generated
        /// InitializeComponent code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EbayZuAktualisierendeAngebotListeDatasource DataSource
        {
            get => _dataSource;
            set
            {
                // The old async data manager is disposed before a new one is built, so at most one
                // manager feeds dataListView and labelCount at a time; the null-conditional covers
                // the first assignment, before any manager exists.
                _dataSource = value;
                _listViewAsyncDataManager?.Dispose();

                if (value != null)
                {
                    // The filter control is given value.Filter before the new manager is created
                    // around the same source.
                    ebayZuAktualisierendeAngebotsListeFilterControl.DataSource = value.Filter;
                    _listViewAsyncDataManager = new ListViewAsyncDataManager<EbayZuAktualisierendesAngebotViewModel>(dataListView, value, labelCount);
                }
                else
                {
                    // With no data source the list and the filter are cleared directly, because no
                    // data manager is created that could do it.
                    dataListView.DataSource = null;
                    ebayZuAktualisierendeAngebotsListeFilterControl.DataSource = null;
                }
            }
        }

        /// <summary>
        /// These internal accessors let code in the same assembly subscribe to or bind the actions
        /// without reaching into the fields.
        /// </summary>
        internal ElementAction<IList<EbayZuAktualisierendesAngebotViewModel>> ActionFehleransicht => _actionFehleransicht;

        internal ElementAction<IList<EbayZuAktualisierendesAngebotViewModel>> ActionSelectionChanged => _actionSelectionChanged;
        /// <summary>
        /// Passes straight through to the read-only multiline text box; no shown code in this
        /// control sets it, so the caller supplies the error text.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal string Angebotsfehler
        {
            get => textBoxAngebotsfehler.Text;
            set => textBoxAngebotsfehler.Text = value;
        }
        internal ElementAction<IList<EbayZuAktualisierendesAngebotViewModel>> ActionBearbeiten => _actionBearbeiten;

        #endregion

        #region Event Handler

        /// <summary>
        /// InitializeComponent attaches this handler; Fire passes the Element set in
        /// InitializeListview, which is the live selection.
        /// </summary>
        private void dataListView_SelectionChanged(object sender, EventArgs e)
        {
            _actionSelectionChanged.Fire();
        }

        #endregion

        #region Private Initialization

        private void InitializeListview()
        {
            // Must run before InitializeBindings, which reads _typedDataListView.SelectedItems for
            // the edit and error-view actions.
            _typedDataListView = new TypedDataListView<EbayZuAktualisierendesAngebotViewModel>(dataListView);

            // Points the action at the typed list's selected items, so each Fire passes the
            // current selection.
            _actionSelectionChanged.Element = _typedDataListView.SelectedItems;
        }

        private void InitializeButtons()
        {
            // The button order values place the edit button before the error-view button in the
            // button bar.
            _buttonBearbeiten =
                _buttonControl.AddButton(MarktplatzEbayResources.EbayZuAktualisierendeAngebotsListeControl_Button_Bearbeiten,
                    buttonOrder: 100);
            // With order 105 against the edit button's 100, this button follows it in the bar.
            _buttonFehleransicht =
                _buttonControl.AddButton(MarktplatzEbayResources.EbayZuAktualisierendeAngebotsListeControl_Button_Fehleransicht,
                    buttonOrder: 105);
        }

        private void InitializeContextmenu()
        {
            // A new context menu strip replaces any menu the list view had; it holds only the edit
            // item.
            dataListView.ContextMenuStrip = new ContextMenuStrip();
            _toolStripMenuItemBearbeiten =
                new ToolStripMenuItem(MarktplatzEbayResources.EbayZuAktualisierendeAngebotsListeControl_ToolStripMenuItem_Bearbeiten);
            dataListView.ContextMenuStrip.Items.Add(_toolStripMenuItemBearbeiten);
        }

        private void InitializeBindings()
        {
            // properties
            dataListView.EditCommand = _actionBearbeiten;
            // The EditCommand set above lets the list view itself invoke the edit action. Sharing
            // one SelectedItems collection keeps all three actions evaluating the same selection.
            _actionBearbeiten.Element = _typedDataListView.SelectedItems;

            _actionFehleransicht.Element = _typedDataListView.SelectedItems;

            // actions
            _actionBearbeiten.Bind(_buttonBearbeiten, _toolStripMenuItemBearbeiten);
            // The error view has no context-menu entry, so it is bound only to its button.
            _actionFehleransicht.Bind(_buttonFehleransicht);
        }

        /// <summary>
        /// Public so the texts can be reapplied after a language change; it overwrites the designer
        /// defaults for the group box and the empty-list message.
        /// </summary>
        public void InitializeLocalizations()
        {
            // These resource texts replace the German defaults written by InitializeComponent.
            groupBoxAngebotsfehler.Text = MarktplatzEbayResources.EbayZuAktualisierendeAngebotsListeControl_GroupBox_Angebotsfehler;
            dataListView.EmptyListMessage = MarktplatzEbayResources.EbayZuAktualisierendeAngebotsListeControl_DataListView_EmptyListMessage;
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            // The designer component container and the current async data manager are disposed
            // here; a replaced manager is disposed when DataSource is replaced or cleared.
            if (disposing)
            {
                _listViewAsyncDataManager?.Dispose();
            }
            // The components container may stay null, because InitializeComponent never assigns
            // it, so the null check guards the call.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a five-row, one-column table: filter in row 0, list in row 1 taking the full
        /// percent-sized remaining height, error group box in row 2, count label in row 3, buttons
        /// in row 4. Layout is suspended on the panel, the group box and the control while children
        /// are added, then resumed with a final PerformLayout.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel = new TableLayoutPanel();
            _buttonControl = new ButtonControl();
            labelCount = new Label();
            groupBoxAngebotsfehler = new GroupBox();
            textBoxAngebotsfehler = new TextBox();
            dataListView = new DataListView();
            ebayZuAktualisierendeAngebotsListeFilterControl = new EbayZuAktualisierendeAngeboteFilterControl();
            tableLayoutPanel.SuspendLayout();
            groupBoxAngebotsfehler.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            tableLayoutPanel.AutoSize = true;
            tableLayoutPanel.ColumnCount = 1;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel.Controls.Add(_buttonControl, 0, 4);
            tableLayoutPanel.Controls.Add(labelCount, 0, 3);
            tableLayoutPanel.Controls.Add(groupBoxAngebotsfehler, 0, 2);
            tableLayoutPanel.Controls.Add(dataListView, 0, 1);
            tableLayoutPanel.Controls.Add(ebayZuAktualisierendeAngebotsListeFilterControl, 0, 0);
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.Location = new Point(0, 0);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 5;
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.Size = new Size(564, 393);
            tableLayoutPanel.TabIndex = 0;
            // 
            // _buttonControl
            // 
            _buttonControl.Dock = DockStyle.Fill;
            _buttonControl.Location = new Point(3, 340);
            _buttonControl.Name = "_buttonControl";
            _buttonControl.Size = new Size(558, 50);
            _buttonControl.TabIndex = 4;
            // 
            // labelCount
            // 
            labelCount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            labelCount.AutoSize = true;
            labelCount.Location = new Point(464, 324);
            labelCount.Name = "labelCount";
            labelCount.Size = new Size(97, 13);
            labelCount.TabIndex = 3;
            labelCount.Text = "- count ebayItems -";
            // 
            // groupBoxAngebotsfehler
            // 
            groupBoxAngebotsfehler.Controls.Add(textBoxAngebotsfehler);
            groupBoxAngebotsfehler.Dock = DockStyle.Fill;
            groupBoxAngebotsfehler.Location = new Point(3, 246);
            groupBoxAngebotsfehler.Name = "groupBoxAngebotsfehler";
            groupBoxAngebotsfehler.Size = new Size(558, 75);
            groupBoxAngebotsfehler.TabIndex = 2;
            groupBoxAngebotsfehler.TabStop = false;
            groupBoxAngebotsfehler.Text = "Angebotsfehler";
            // 
            // textBoxAngebotsfehler
            // 
            textBoxAngebotsfehler.Dock = DockStyle.Fill;
            textBoxAngebotsfehler.Location = new Point(3, 16);
            textBoxAngebotsfehler.Multiline = true;
            textBoxAngebotsfehler.Name = "textBoxAngebotsfehler";
            textBoxAngebotsfehler.ReadOnly = true;
            textBoxAngebotsfehler.Size = new Size(552, 56);
            textBoxAngebotsfehler.TabIndex = 0;
            textBoxAngebotsfehler.TabStop = false;
            // 
            // dataListView
            // 
            dataListView.AllowRearrangingDragAndDrop = false;
            dataListView.AllowSerialization = true;
            dataListView.AutoSelectAddedItem = true;
            dataListView.AutoSelectFirstItem = true;
            dataListView.AutoSelectNextItemAfterRemoval = true;
            dataListView.CheckBoxes = false;
            dataListView.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            dataListView.DataMember = string.Empty;
            dataListView.DataSource = null;
            dataListView.ColumnGeneration = ListViewColumnGeneration.Automatic;
            dataListView.Dock = DockStyle.Fill;
            dataListView.EditCommand = null;
            dataListView.EmptyListMessage = "Keine Einträge vorhanden.";
            dataListView.Filter = null;
            dataListView.InfoText = null;
            dataListView.IsLoading = false;
            dataListView.Location = new Point(3, 62);
            dataListView.MultiSelect = true;
            dataListView.Name = "dataListView";
            dataListView.RemoveCommand = null;
            dataListView.SelectedItem = null;
            dataListView.Size = new Size(558, 178);
            dataListView.TabIndex = 1;
            dataListView.SelectionChanged += dataListView_SelectionChanged;
            // 
            // ebayZuAktualisierendeAngebotsListeFilterControl
            // 
            ebayZuAktualisierendeAngebotsListeFilterControl.AutoSize = true;
            ebayZuAktualisierendeAngebotsListeFilterControl.DataSource = null;
            ebayZuAktualisierendeAngebotsListeFilterControl.Location = new Point(3, 3);
            ebayZuAktualisierendeAngebotsListeFilterControl.Name = "ebayZuAktualisierendeAngebotsListeFilterControl";
            ebayZuAktualisierendeAngebotsListeFilterControl.Size = new Size(558, 53);
            ebayZuAktualisierendeAngebotsListeFilterControl.TabIndex = 0;
            // 
            // EbayZuAktualisierendeAngeboteControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(tableLayoutPanel);
            Name = "EbayZuAktualisierendeAngeboteControl";
            Size = new Size(564, 393);
            tableLayoutPanel.ResumeLayout(false);
            tableLayoutPanel.PerformLayout();
            groupBoxAngebotsfehler.ResumeLayout(false);
            groupBoxAngebotsfehler.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
