/*
 * A user control that places a single DataListView in the middle cell of a 3×3 TableLayoutPanel.
 * The panel's rows and columns each take about a third of the space, so the list stays centred and
 * scales with the control. No data source is bound here.
 */
namespace melveFen.Forms.Statistik.Form.Controls
{
    using System.Windows.Forms;

    using privaNix;

    using CYLATRO.Common.Forms.ListView;
    using CYLATRO.Common.Forms.ListView.Events;


    /// <summary>
    /// Zeigt einen Eingabedialog, um eine einen dynamischen Zeitraum hinsichtlich einer Zeiteinheit zu definieren
    /// </summary>
    public class DynamischerZeitraumControl : cylatroUserControl
    {
        #region Constructors and Destructors

        public DynamischerZeitraumControl()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Protected type members

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null) this.components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Layout is suspended while the panel and the list are configured and added, then resumed
        /// once at the end, so the control is not laid out again after each property is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dataListView1 = new CYLATRO.Common.Forms.ListView.DataListView();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.Controls.Add(this.dataListView1, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(479, 467);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // dataListView1
            // 
            this.dataListView1.AllowRearrangingDragAndDrop = false;
            this.dataListView1.AutoSelectAddedItem = true;
            this.dataListView1.AutoSelectFirstItem = true;
            this.dataListView1.AutoSelectNextItemAfterRemoval = true;
            this.dataListView1.CheckBoxes = false;
            this.dataListView1.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            this.dataListView1.DataMember = "";
            this.dataListView1.DataSource = null;
            this.dataListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataListView1.EditCommand = null;
            this.dataListView1.EmptyListMessage = "Keine Inhalte gefunden.";
            this.dataListView1.Filter = null;
            this.dataListView1.InfoText = null;
            this.dataListView1.IsLoading = false;
            this.dataListView1.Location = new System.Drawing.Point(162, 158);
            this.dataListView1.MultiSelect = true;
            this.dataListView1.Name = "dataListView1";
            this.dataListView1.RemoveCommand = null;
            this.dataListView1.SelectedItem = null;
            this.dataListView1.Size = new System.Drawing.Size(153, 149);
            this.dataListView1.TabIndex = 0;
            // 
            // DynamischerZeitraumControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "DynamischerZeitraumControl";
            this.Size = new System.Drawing.Size(479, 467);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private CYLATRO.Common.Forms.ListView.DataListView dataListView1;
        private TableLayoutPanel tableLayoutPanel1;

        #endregion
    }
}
