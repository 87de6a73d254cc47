/*
 * Provides a WinForms control for reports, laid out as a filter bar, a list of reports, a status
 * label and a create-report button. Assigning DataSource disposes the previous async manager, then
 * either builds a new one over the list and label and gives the source's Filter to the filter
 * control, or clears both. The button is bound to a SimpleAction that callers reach through
 * ActionCreateReport. Dispose releases the designer components and the current manager.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Wawi.Contracts;
using melveFen.Classes.ListView;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using talteNor.Actions;
using privaNix;

namespace melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Report
{
    /// <summary>
    /// Rows are filled by an asynchronous manager, and the status line reports through
    /// labelInfoText.
    /// </summary>
    public class ScxReportControl : cylatroUserControl, ILocalizable
    {
        /// <summary>
        /// Assigned only when a non-null DataSource is set.
        /// </summary>
        private ListViewAsyncDataManager<ScxReportViewModel> listViewDataManager;
        private readonly SimpleAction actionCreateReport;
        private ScxReportDataSource dataSource;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button buttonCreateReport;
        private CYLATRO.Common.Forms.ListView.DataListView dataListView;
        private Label labelInfoText;
        private ScxReportFilterControl filterReport;


        public ScxReportControl()
        {
            // Designer controls must exist before the action is created, localized and bound to
            // the button.
            InitializeComponent();
            actionCreateReport = new SimpleAction();

            InitializeLocalizations();

            actionCreateReport.Bind(buttonCreateReport);
        }

        public ScxReportDataSource DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                // The using block disposes the previous manager (a null one is skipped) before a
                // new one is built, so an old manager does not keep serving this list.
                using (listViewDataManager)
                {
                }
                if (value != null)
                {
                    listViewDataManager = new ListViewAsyncDataManager<ScxReportViewModel>(dataListView, value, labelInfoText);
                    filterReport.DataSource = value.Filter;
                }
                else
                {
                    // Without a source, the list and filter are cleared, since the old manager no
                    // longer feeds them.
                    dataListView.DataSource = null;
                    filterReport.DataSource = null;
                }
            }
        }

        /// <summary>
        /// Returns the same action that the constructor bound to the button.
        /// </summary>
        public ISimpleAction ActionCreateReport => actionCreateReport;

        #region ILocalizable

        public void InitializeLocalizations()
        {
            dataListView.EmptyListMessage = MarktplatzScxResources.DataListView_EmptyListMessage;
            // This text replaces the designer default on the button.
            buttonCreateReport.Text = MarktplatzScxResources.ScxReportControl_Button_Neuen_Bericht_Erstellen;
        }

#endregion ILocalizable

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The manager is not held in components, so it needs its own disposal here; that
            // happens only on explicit disposal.
            if (disposing)
                listViewDataManager?.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// The table stacks the filter in row 0, the list in row 1, the status label in row 2 and
        /// the button panel in row 3. Only the list's row takes the remaining height (100 percent);
        /// the other rows size to their content.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            flowLayoutPanel1 = new FlowLayoutPanel();
            buttonCreateReport = new Button();
            dataListView = new CYLATRO.Common.Forms.ListView.DataListView();
            labelInfoText = new Label();
            filterReport = new ScxReportFilterControl();
            tableLayoutPanel1.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            SuspendLayout();
            //
            // tableLayoutPanel1
            //
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(flowLayoutPanel1, 0, 3);
            tableLayoutPanel1.Controls.Add(dataListView, 0, 1);
            tableLayoutPanel1.Controls.Add(labelInfoText, 0, 2);
            tableLayoutPanel1.Controls.Add(filterReport, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new System.Drawing.Size(850, 380);
            tableLayoutPanel1.TabIndex = 0;
            //
            // flowLayoutPanel1
            //
            flowLayoutPanel1.AutoSize = true;
            flowLayoutPanel1.Controls.Add(buttonCreateReport);
            flowLayoutPanel1.Dock = DockStyle.Fill;
            flowLayoutPanel1.Location = new System.Drawing.Point(3, 344);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(844, 33);
            flowLayoutPanel1.TabIndex = 0;
            //
            // buttonCreateReport
            //
            buttonCreateReport.AutoSize = true;
            buttonCreateReport.Dock = DockStyle.Fill;
            buttonCreateReport.Location = new System.Drawing.Point(3, 3);
            buttonCreateReport.Name = "buttonCreateReport";
            buttonCreateReport.Size = new System.Drawing.Size(178, 27);
            buttonCreateReport.TabIndex = 0;
            buttonCreateReport.Text = "Neuen Bericht Erstellen";
            buttonCreateReport.UseVisualStyleBackColor = true;
            //
            // dataListView
            //
            dataListView.AllowRearrangingDragAndDrop = false;
            dataListView.AutoSelectAddedItem = true;
            dataListView.AutoSelectFirstItem = true;
            dataListView.AutoSelectNextItemAfterRemoval = true;
            dataListView.AutoSize = true;
            dataListView.CheckBoxes = false;
            dataListView.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            dataListView.DataMember = "";
            dataListView.DataSource = null;
            dataListView.Dock = DockStyle.Fill;
            dataListView.EditCommand = null;
            dataListView.EmptyListMessage = "Es sind keine Berichte vorhanden.";
            dataListView.Filter = null;
            dataListView.InfoText = null;
            dataListView.IsLoading = false;
            dataListView.Location = new System.Drawing.Point(4, 41);
            dataListView.Margin = new Padding(4);
            dataListView.MultiSelect = true;
            dataListView.Name = "dataListView";
            dataListView.RemoveCommand = null;
            dataListView.SelectedItem = null;
            dataListView.Size = new System.Drawing.Size(842, 279);
            dataListView.TabIndex = 1;
            //
            // labelInfoText
            //
            labelInfoText.AutoSize = true;
            labelInfoText.Dock = DockStyle.Fill;
            labelInfoText.Location = new System.Drawing.Point(3, 324);
            labelInfoText.Name = "labelInfoText";
            labelInfoText.Size = new System.Drawing.Size(844, 17);
            labelInfoText.TabIndex = 2;
            labelInfoText.Text = "label3";
            labelInfoText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // filterReport
            //
            filterReport.AutoSize = true;
            filterReport.Dock = DockStyle.Fill;
            filterReport.Location = new System.Drawing.Point(3, 3);
            filterReport.MinimumSize = new System.Drawing.Size(620, 30);
            filterReport.Name = "filterReport";
            filterReport.Size = new System.Drawing.Size(844, 31);
            filterReport.TabIndex = 3;
            //
            // ScxReportControl
            //
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            MinimumSize = new System.Drawing.Size(850, 380);
            Name = "ScxReportControl";
            Size = new System.Drawing.Size(850, 380);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
