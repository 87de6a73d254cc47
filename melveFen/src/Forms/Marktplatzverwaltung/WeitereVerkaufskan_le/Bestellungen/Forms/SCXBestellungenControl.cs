/*
 * Shows SCX orders in a list view, with a filter panel above it and a bottom bar holding an
 * open-order button and a count label, stacked in a three-row table. The constructor builds the
 * controls, wraps the list view in a typed view and binds the open-order action to both the button
 * and the context-menu item. Assigning DataSource passes the source's Filter to the filter control
 * and creates an asynchronous data manager that fills the list view and the count label. Clearing
 * it detaches both. The data manager is disposed when the source is replaced and when the control
 * is disposed.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using melveFen.Classes.ListView;
using melveFen.Forms.Marktplatzverwaltung.Common.Models;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Bestellungen.Models;
using talteNor.Actions;
using privaNix;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Data;
using CYLATRO.Wawi.Contracts;
#pragma warning disable SA1512, SA1636

namespace melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Bestellungen.Forms
{
    /// <summary>
    /// Control für den SCX-Bestellungs-Screens.
    /// </summary>
    public class SCXBestellungenControl : cylatroUserControl, ILocalizable
    {
        /// <summary>
        /// Action: Bestellung/Auftrag öffnen
        /// </summary>
        private readonly ElementAction<IList<SCXBestellungenViewModel>> actionBestellungAuftragOeffnen;
        
        /// <summary>
        /// Eine typed ListView.
        /// </summary>
        private TypedDataListView<SCXBestellungenViewModel> typedListView;
        
        /// <summary>
        /// Daten Manager für das ListView-Control.
        /// </summary>
        private ListViewAsyncDataManager<SCXBestellungenViewModel> dataManager;
        
        /// <summary>
        /// DataSource.
        /// </summary>
        private SCXBestellungenDatasource dataSource;

        private IContainer components;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem toolStripMenuItemAuftragOeffnen;
        private TableLayoutPanel tableLayoutPanelMain;
        private TableLayoutPanel tableLayoutPanelBottom;
        private Label labelCount;
        private Button buttonAuftragOeffnen;
        private DataListView dataListView;
        private SCXBestellungenFilterControl filterControl;
        
        /// <inheritdoc />
        public SCXBestellungenControl()
        {
            this.actionBestellungAuftragOeffnen = ActionFactory.ForSingleArgument<SCXBestellungenViewModel>();

            // Must run before the typed view is built, because dataListView is only created inside
            // InitializeComponent and would still be null otherwise.
            this.InitializeComponent();

            this.typedListView = new TypedDataListView<SCXBestellungenViewModel>(this.dataListView);

            // The action takes its argument from the list's current selection, so the button and
            // the menu item act on whichever orders are selected.
            this.actionBestellungAuftragOeffnen.Element = this.typedListView.SelectedItems;
            this.actionBestellungAuftragOeffnen.Bind(this.buttonAuftragOeffnen, this.toolStripMenuItemAuftragOeffnen);

            this.typedListView = new TypedDataListView<SCXBestellungenViewModel>(this.dataListView);

            // The designer leaves the button, menu and empty-list texts as empty strings, so the
            // resource texts are filled in here, after the controls exist.
            this.InitializeLocalizations();
        }

        /// <summary>
        /// Ruft den Datasource ab oder setzt ihn,
        /// um der UserControl listView/Dashboard die nötigen Daten zur Verfügung zu stellen.
        /// </summary>
        public SCXBestellungenDatasource DataSource
        {
            get => this.dataSource;
            set
            {
                this.dataSource = value;

                // Disposes any manager built for the previous source before a new one is created
                // or the source is cleared; on the first assignment the field is still null and
                // nothing happens.
                this.dataManager?.Dispose();
                if (value != null)
                {
                    // The filter control works on the source's own Filter object, so the filter
                    // panel and the data manager share one source.
                    this.filterControl.DataSource = value.Filter;
                    this.dataManager = new ListViewAsyncDataManager<SCXBestellungenViewModel>(this.dataListView, value, this.labelCount);
                }
                else
                {
                    // With no source, both the list and the filter panel are detached.
                    this.dataListView.DataSource = null;
                    this.filterControl.DataSource = null;
                }
            }
        }

        /// <summary>
        /// Gibt die Action "Bestellung/Auftrag öffnen" zurück.
        /// </summary>
        public IElementAction<IList<SCXBestellungenViewModel>> ActionBestellungAuftragOeffnen => this.actionBestellungAuftragOeffnen;

        /// <summary>
        /// Ruft die Eigenschaft Sichtbarkeit/Zeitraumfilter von <see cref="filterControl"/> ab oder setzt sie.
        /// </summary>
        public bool VisibleZeitraumFilter
        {
            get => this.filterControl.VisibleZeitraumFilter;
            set => this.filterControl.VisibleZeitraumFilter = value;
        }

        /// <summary>
        /// Lokalisiert die Oberfläche.
        /// </summary>
        public void InitializeLocalizations()
        {
            this.dataListView.EmptyListMessage = MarktplatzScxResources.DataListView_EmptyListMessage;
            this.buttonAuftragOeffnen.Text = MarktplatzScxResources.Button_Auftrag_Oeffnen;
            this.toolStripMenuItemAuftragOeffnen.Text = MarktplatzScxResources.ToolStripMenuItem_Auftrag_Oeffnen;
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            // Designer components and the data manager are disposed with the control.
            if (disposing)
            {
                // Setting the field to null afterwards means the DataSource setter's
                // null-conditional Dispose skips a manager that is already disposed.
                this.dataManager?.Dispose();
                this.dataManager = null;
            }

            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Row 0 holds the auto-sized filter, row 1 the list view at 100% height, and row 2 the
        /// bottom bar. In the bar, the 100% third column pushes the count label in column 3 to the
        /// right edge, while the button stays in column 0. The context menu is attached to the list
        /// view.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.contextMenuStrip = new ContextMenuStrip(this.components);
            this.toolStripMenuItemAuftragOeffnen = new ToolStripMenuItem();
            this.tableLayoutPanelMain = new TableLayoutPanel();
            this.tableLayoutPanelBottom = new TableLayoutPanel();
            this.labelCount = new Label();
            this.buttonAuftragOeffnen = new Button();
            this.dataListView = new DataListView();
            this.filterControl = new SCXBestellungenFilterControl();
            this.contextMenuStrip.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanelBottom.SuspendLayout();
            this.SuspendLayout();

            // contextMenuStrip
            this.contextMenuStrip.ImageScalingSize = new Size(20, 20);
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItemAuftragOeffnen });
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new Size(131, 26);

            // toolStripMenuItemAuftragOeffnen
            this.toolStripMenuItemAuftragOeffnen.Name = "toolStripMenuItemAuftragOeffnen";
            this.toolStripMenuItemAuftragOeffnen.Size = new Size(130, 22);
            this.toolStripMenuItemAuftragOeffnen.Text = string.Empty;

            // tableLayoutPanelMain
            this.tableLayoutPanelMain.AutoSize = true;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelBottom, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.dataListView, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.filterControl, 0, 0);
            this.tableLayoutPanelMain.Dock = DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 3;
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelMain.Size = new Size(996, 722);
            this.tableLayoutPanelMain.TabIndex = 1;

            // tableLayoutPanelBottom
            this.tableLayoutPanelBottom.AutoSize = true;
            this.tableLayoutPanelBottom.ColumnCount = 4;
            this.tableLayoutPanelBottom.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelBottom.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelBottom.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanelBottom.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelBottom.Controls.Add(this.labelCount, 3, 0);
            this.tableLayoutPanelBottom.Controls.Add(this.buttonAuftragOeffnen, 0, 0);
            this.tableLayoutPanelBottom.Dock = DockStyle.Fill;
            this.tableLayoutPanelBottom.Location = new Point(3, 692);
            this.tableLayoutPanelBottom.Name = "tableLayoutPanelBottom";
            this.tableLayoutPanelBottom.RowCount = 1;
            this.tableLayoutPanelBottom.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelBottom.Size = new Size(990, 27);
            this.tableLayoutPanelBottom.TabIndex = 2;

            // labelCount
            this.labelCount.AutoSize = true;
            this.labelCount.Location = new Point(957, 0);
            this.labelCount.Name = "labelCount";
            this.labelCount.Size = new Size(30, 13);
            this.labelCount.TabIndex = 4;
            this.labelCount.Text = string.Empty;

            // buttonAuftragOeffnen
            this.buttonAuftragOeffnen.AutoSize = true;
            this.buttonAuftragOeffnen.Dock = DockStyle.Fill;
            this.buttonAuftragOeffnen.Location = new Point(2, 2);
            this.buttonAuftragOeffnen.Margin = new Padding(2);
            this.buttonAuftragOeffnen.Name = "buttonAuftragOeffnen";
            this.buttonAuftragOeffnen.Size = new Size(68, 23);
            this.buttonAuftragOeffnen.TabIndex = 5;
            this.buttonAuftragOeffnen.Text = string.Empty;
            this.buttonAuftragOeffnen.UseVisualStyleBackColor = true;

            // dataListView
            this.dataListView.AllowRearrangingDragAndDrop = false;
            this.dataListView.AllowSerialization = true;
            this.dataListView.AutoSelectAddedItem = true;
            this.dataListView.AutoSelectFirstItem = true;
            this.dataListView.AutoSelectNextItemAfterRemoval = true;
            this.dataListView.CheckBoxes = false;
            this.dataListView.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            this.dataListView.ContextMenuStrip = this.contextMenuStrip;
            this.dataListView.DataMember = string.Empty;
            this.dataListView.DataSource = null;
            this.dataListView.Dock = DockStyle.Fill;
            this.dataListView.EditCommand = null;
            this.dataListView.EmptyListMessage = string.Empty;
            this.dataListView.Filter = null;
            this.dataListView.InfoText = null;
            this.dataListView.IsLoading = false;
            this.dataListView.Location = new Point(4, 74);
            this.dataListView.Margin = new Padding(4);
            this.dataListView.MultiSelect = true;
            this.dataListView.Name = "dataListView";
            this.dataListView.RemoveCommand = null;
            this.dataListView.SelectedItem = null;
            this.dataListView.Size = new Size(988, 611);
            this.dataListView.TabIndex = 1;

            // filterControl
            this.filterControl.AutoSize = true;
            this.filterControl.Channel = null;
            this.filterControl.DataSource = null;
            this.filterControl.Dock = DockStyle.Fill;
            this.filterControl.Location = new Point(4, 4);
            this.filterControl.Margin = new Padding(4);
            this.filterControl.Name = "filterControl";
            this.filterControl.SCXChannels = null;
            this.filterControl.Size = new Size(988, 62);
            this.filterControl.TabIndex = 0;

            // SCXBestellungenControl
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = "SCXBestellungenControl";
            this.Size = new Size(996, 722);
            this.contextMenuStrip.ResumeLayout(false);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.tableLayoutPanelBottom.ResumeLayout(false);
            this.tableLayoutPanelBottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
