/*
 * A user control that shows a filterable list of listings, a read-only error text box, a loading
 * label and a row of buttons, stacked top to bottom. Setting Datasource binds the filter control
 * and builds an async data manager that fills the list and uses the loading label as its hint. The
 * list's selection is passed as the argument to three actions. The edit action can be started from
 * a button, a context-menu item or the list's own edit command. The error-view action is bound
 * only to the error-details button. The constructor's order matters, since each step uses controls
 * created by the step before it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JetBrains.Annotations;
using melveFen.Classes.ListView;
using melveFen.Constants.UserRights;
using melveFen.Forms.Marktplatzverwaltung.CommonForms;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using melveFen.Forms.Marktplatzverwaltung.EbayZuAktualisierendeAngebotsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.ImportExport.Common.Model;
using melveFen.Forms.Marktplatzverwaltung.ImportExport.Export.Common.Model;
using melveFen.Resources;
using melveFen.Rights;
using talteNor.Actions;
using privaNix;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Column;
using TalteNorWPF.Colors;

namespace melveFen.Forms.Marktplatzverwaltung.EbayZuAktualisierendeAngebotsListe.Forms
{
    public class EbayZuAktualisierendeAngebotsListeControl : cylatroUserControl, IMarktplatzDetailsControl
    {
        #region Fields

        /// <summary>
        /// Created in InitializeContent rather than by the designer, and bound to ActionBearbeiten
        /// in InitializeEvents.
        /// </summary>
        private Button editItemButton;
        private Button Fehlerdetails;
        /// <summary>
        /// Backing field for Datasource; Dispose also checks it to decide whether to dispose the
        /// data manager.
        /// </summary>
        private EbayZuAktualisierendeAngebotListeDatasource datasource;
        /// <summary>
        /// Replaced by a new instance on every non-null Datasource assignment, after the previous
        /// one is disposed.
        /// </summary>
        private ListViewAsyncDataManager<EbayZuAktualisierendeAngeboteViewmodel> dataManager;
        private ToolStripMenuItem editMenuItem;
        /// <summary>
        /// Typed wrapper around dataListView; its SelectedItems list is the Element of all three
        /// actions.
        /// </summary>
        private TypedDataListView<EbayZuAktualisierendeAngeboteViewmodel> typedListView;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private ButtonControl oButtonHelper1;
        private Label LoadingLabel;
        private GroupBox angebotsfehlerGroupBox;
        private TextBox MultiAngebotsfehlerTextBox;
        private DataListView dataListView;
        private EbayZuAktualisierendeAngebotsListeFilterControl oAngebotRechteCheckboxFilterPlus1;

        #endregion

        #region Constructor

        public EbayZuAktualisierendeAngebotsListeControl()
        {
            // Must run first, because every later step uses controls created here, such as
            // dataListView and oButtonHelper1.
            this.InitializeComponent();
            this.InitializeListView();
            this.InitializeContent();
            // InitializeContent and InitializeContextMenu must run before InitializeEvents, which
            // binds the button and menu item they create.
            this.InitializeContextMenu();
            this.InitializeEvents();
        }

        #endregion

        #region Properties

        #region IMarktplatzDetailsControl

        /// <inheritdoc/>
        public IMarktplatzKnotenDatasource MarktplatzKnotenDatasource
        {
            get => this.Datasource;

            // The cast throws InvalidCastException for any other datasource type; null passes and
            // clears the list and filter.
            set => this.Datasource = (EbayZuAktualisierendeAngebotListeDatasource)value;
        }

        #endregion

        /// <summary>
        /// Accepts any number of selected listings, including none, unlike the single-item actions
        /// below.
        /// </summary>
        internal ElementAction<IList<EbayZuAktualisierendeAngeboteViewmodel>> ActionSelectionChanged { get; } =
            ActionFactory.ForAnyArguments<EbayZuAktualisierendeAngeboteViewmodel>();

        internal string Angebotsfehler
        {
            // Read-only, multi-line box; setting this replaces the whole text.
            get => this.MultiAngebotsfehlerTextBox.Text;
            set => this.MultiAngebotsfehlerTextBox.Text = value;
        }

        [NotNull]
        internal ElementAction<IList<EbayZuAktualisierendeAngeboteViewmodel>> ActionBearbeiten { get; }
            = ActionFactory.ForSingleArgument<EbayZuAktualisierendeAngeboteViewmodel>();

        /// <summary>
        /// The predicate gets the whole selection and is true when at least one selected item has
        /// BusinessObject.Fehler set; for an empty selection Any returns false.
        /// </summary>
        [NotNull]
        internal ElementAction<IList<EbayZuAktualisierendeAngeboteViewmodel>> ActionFehleransicht { get; }
            = ActionFactory.ForSingleArgument<EbayZuAktualisierendeAngeboteViewmodel>(angebot => angebot.Any(item =>
                item.BusinessObject.Fehler));

        [CanBeNull]
        internal EbayZuAktualisierendeAngebotListeDatasource Datasource
        {
            get => this.datasource;
            set
            {
                this.datasource = value;
                // Disposes the previous data manager before a new one is created; the empty using
                // block only calls Dispose and is null-safe, so the first assignment is fine. The
                // old field is not cleared here, so after a null assignment it still refers to an
                // already disposed manager.
                using (this.dataManager)
                {
                }

                if (value != null)
                {
                    // The filter control is bound before the data manager is created, so both
                    // refer to the same datasource.
                    this.oAngebotRechteCheckboxFilterPlus1.DataSource = value.Filter;
                    // The manager binds the list to the datasource and uses LoadingLabel as its
                    // loading hint; a new one is built for every non-null assignment.
                    this.dataManager
                        = new ListViewAsyncDataManager<EbayZuAktualisierendeAngeboteViewmodel>(this.dataListView,
                            value, this.LoadingLabel);
                }
                else
                {
                    // With no datasource, the list and filter are unbound so no rows from the
                    // previous datasource stay visible.
                    this.dataListView.DataSource = null;
                    this.oAngebotRechteCheckboxFilterPlus1.DataSource = null;
                }
            }
        }

        #endregion

        #region Listener

        /// <summary>
        /// Subscribed to dataListView.SelectionChanged in InitializeComponent.
        /// </summary>
        private void oListViewStatus_SelectionChanged(object sender, EventArgs e)
        {
            // Re-raises the list's selection change so listeners of ActionSelectionChanged can
            // refresh.
            ActionSelectionChanged.Fire();
        }

        #endregion

        #region Initializer

        private void InitializeListView()
        {
            this.typedListView = new TypedDataListView<EbayZuAktualisierendeAngeboteViewmodel>(this.dataListView);
            // Must run after InitializeComponent, because the typed wrapper needs the list view to
            // exist; all actions share its SelectedItems.
            this.ActionSelectionChanged.Element = this.typedListView.SelectedItems;
        }

        /// <summary>
        /// Both buttons are added to the helper at runtime, so they do not appear in the designer
        /// code below.
        /// </summary>
        private void InitializeContent()
        {
            // Button width of 100 for both buttons added to the helper.
            this.editItemButton = this.oButtonHelper1.AddButton(
                Formatter.FormatDefaultText(Strings.EbayZuAktualisierendeAngebotsListeControl_Bearbeiten), 100);
            this.Fehlerdetails = this.oButtonHelper1.AddButton(
                Formatter.FormatDefaultText(Strings.MultiMarktplatzAngebotEinblendenControl_Fehler), 100);
        }

        /// <summary>
        /// Replaces any context menu on the list with a new one holding only the edit item, which
        /// InitializeEvents then binds.
        /// </summary>
        private void InitializeContextMenu()
        {
            this.dataListView.ContextMenuStrip = new ContextMenuStrip();
            this.editMenuItem = new ToolStripMenuItem(Formatter.FormatDefaultText(Strings.EbayZuAktualisierendeAngebotsListeControl_Bearbeiten));
            this.dataListView.ContextMenuStrip.Items.Add(this.editMenuItem);
        }

        private void InitializeEvents()
        {
            // Double-click or the edit command on the list runs the same action as the button and
            // context menu item.
            this.dataListView.EditCommand = this.ActionBearbeiten;

            // Element is set before Bind, so bound controls work on the list's current selection.
            this.ActionBearbeiten.Element = this.typedListView.SelectedItems;
            this.ActionBearbeiten.Bind(this.editItemButton, this.editMenuItem);

            // Shares the same selection as the edit action, but has no context-menu entry.
            this.ActionFehleransicht.Element = this.typedListView.SelectedItems;
            this.ActionFehleransicht.Bind(this.Fehlerdetails);
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            // If Datasource was last set to null, the setter has already disposed the manager, and
            // this check skips it; the null-conditional call covers a datasource with no manager
            // yet.
            if (disposing && this.datasource != null)
            {
                this.dataManager?.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Five rows in one column: the filter in row 0, the list in row 1 taking all remaining
        /// height, the error box in row 2, the loading label in row 3 and the button helper in row
        /// 4. Only the list row uses a percent size; the others size to their content. The list's
        /// SelectionChanged event is wired here to oListViewStatus_SelectionChanged, and
        /// MultiSelect is on, so actions can receive several items.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.oButtonHelper1 = new ButtonControl();
            this.LoadingLabel = new Label();
            this.angebotsfehlerGroupBox = new GroupBox();
            this.MultiAngebotsfehlerTextBox = new TextBox();
            this.dataListView = new DataListView();
            this.oAngebotRechteCheckboxFilterPlus1 = new EbayZuAktualisierendeAngebotsListeFilterControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.angebotsfehlerGroupBox.SuspendLayout();
            this.SuspendLayout();
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.oButtonHelper1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.LoadingLabel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.angebotsfehlerGroupBox, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.dataListView, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.oAngebotRechteCheckboxFilterPlus1, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(564, 393);
            this.tableLayoutPanel1.TabIndex = 0;
            //
            // oButtonHelper1
            //
            this.oButtonHelper1.Dock = DockStyle.Fill;
            this.oButtonHelper1.Location = new Point(3, 340);
            this.oButtonHelper1.Name = "oButtonHelper1";
            this.oButtonHelper1.Size = new Size(558, 50);
            this.oButtonHelper1.TabIndex = 4;
            //
            // LoadingLabel
            //
            this.LoadingLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.LoadingLabel.AutoSize = true;
            this.LoadingLabel.Location = new Point(464, 324);
            this.LoadingLabel.Name = "LoadingLabel";
            this.LoadingLabel.Size = new Size(97, 13);
            this.LoadingLabel.TabIndex = 3;
            this.LoadingLabel.Text = "";
            //
            // angebotsfehlerGroupBox
            //
            this.angebotsfehlerGroupBox.Controls.Add(this.MultiAngebotsfehlerTextBox);
            this.angebotsfehlerGroupBox.Dock = DockStyle.Fill;
            this.angebotsfehlerGroupBox.Location = new Point(3, 246);
            this.angebotsfehlerGroupBox.Name = "angebotsfehlerGroupBox";
            this.angebotsfehlerGroupBox.Size = new Size(558, 75);
            this.angebotsfehlerGroupBox.TabIndex = 2;
            this.angebotsfehlerGroupBox.TabStop = false;
            this.angebotsfehlerGroupBox.Text = "";
            //
            // MultiAngebotsfehlerTextBox
            //
            this.MultiAngebotsfehlerTextBox.Dock = DockStyle.Fill;
            this.MultiAngebotsfehlerTextBox.Location = new Point(3, 16);
            this.MultiAngebotsfehlerTextBox.Multiline = true;
            this.MultiAngebotsfehlerTextBox.Name = "MultiAngebotsfehlerTextBox";
            this.MultiAngebotsfehlerTextBox.ReadOnly = true;
            this.MultiAngebotsfehlerTextBox.Size = new Size(552, 56);
            this.MultiAngebotsfehlerTextBox.TabIndex = 0;
            this.MultiAngebotsfehlerTextBox.TabStop = false;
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
            this.dataListView.DataMember = "";
            this.dataListView.DataSource = null;
            this.dataListView.DeriveColumnFromFirstElement = true;
            this.dataListView.Dock = DockStyle.Fill;
            this.dataListView.EditCommand = null;
            this.dataListView.EmptyListMessage = "";
            this.dataListView.Filter = null;
            this.dataListView.InfoText = null;
            this.dataListView.IsLoading = false;
            this.dataListView.Location = new Point(3, 62);
            this.dataListView.MultiSelect = true;
            this.dataListView.Name = "dataListView";
            this.dataListView.RemoveCommand = null;
            this.dataListView.SelectedItem = null;
            this.dataListView.Size = new Size(558, 178);
            this.dataListView.TabIndex = 1;
            this.dataListView.SelectionChanged += new EventHandler<EventArgs>(this.oListViewStatus_SelectionChanged);
            //
            // oAngebotRechteCheckboxFilterPlus1
            //
            this.oAngebotRechteCheckboxFilterPlus1.AutoSize = true;
            this.oAngebotRechteCheckboxFilterPlus1.DataSource = null;
            this.oAngebotRechteCheckboxFilterPlus1.Location = new Point(3, 3);
            this.oAngebotRechteCheckboxFilterPlus1.Name = "oAngebotRechteCheckboxFilterPlus1";
            this.oAngebotRechteCheckboxFilterPlus1.Size = new Size(558, 53);
            this.oAngebotRechteCheckboxFilterPlus1.TabIndex = 0;
            //
            // EbayZuAktualisierendeAngebotsListeControl
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "EbayZuAktualisierendeAngebotsListeControl";
            this.Size = new Size(564, 393);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.angebotsfehlerGroupBox.ResumeLayout(false);
            this.angebotsfehlerGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
