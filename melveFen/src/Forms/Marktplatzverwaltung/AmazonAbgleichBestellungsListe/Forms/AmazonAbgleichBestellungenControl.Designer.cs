namespace melveFen.Forms.Marktplatzverwaltung.AmazonAbgleichBestellungsListe.Forms
{
    partial class AmazonAbgleichBestellungenControl
    {
        private System.ComponentModel.IContainer components = null;

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            labelSummary = new System.Windows.Forms.Label();
            dataListView = new CYLATRO.Common.Forms.ListView.DataListView();
            amazonAbgleichBestellungsListeFilterControl = new AmazonAbgleichBestellungenFilterControl();
            tabControlPositionen = new System.Windows.Forms.TabControl();
            tabPagePositionen = new System.Windows.Forms.TabPage();
            tabPageCustomerSql = new System.Windows.Forms.TabPage();
            tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            dataListViewPosition = new CYLATRO.Common.Forms.ListView.DataListView();
            lblSummaryPosition = new System.Windows.Forms.Label();
            elementHostCustomerSql = new System.Windows.Forms.Integration.ElementHost();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            tabControlPositionen.SuspendLayout();
            tabPagePositionen.SuspendLayout();
            tabPageCustomerSql.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(splitContainer1, 0, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(996, 711);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.Location = new System.Drawing.Point(3, 3);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(tableLayoutPanel3);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(tabControlPositionen);
            splitContainer1.Size = new System.Drawing.Size(990, 705);
            splitContainer1.SplitterDistance = 505;
            splitContainer1.TabIndex = 3;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.AutoSize = true;
            tableLayoutPanel3.ColumnCount = 1;
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel3.Controls.Add(labelSummary, 0, 2);
            tableLayoutPanel3.Controls.Add(dataListView, 0, 1);
            tableLayoutPanel3.Controls.Add(amazonAbgleichBestellungsListeFilterControl, 0, 0);
            tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 3;
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel3.Size = new System.Drawing.Size(990, 505);
            tableLayoutPanel3.TabIndex = 2;
            // 
            // labelSummary
            // 
            labelSummary.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            labelSummary.AutoSize = true;
            labelSummary.Location = new System.Drawing.Point(957, 492);
            labelSummary.Name = "labelSummary";
            labelSummary.Size = new System.Drawing.Size(30, 13);
            labelSummary.TabIndex = 4;
            labelSummary.Text = "-test-";
            // 
            // dataListView
            // 
            dataListView.AllowRearrangingDragAndDrop = false;
            dataListView.AllowSerialization = true;
            dataListView.AutoSelectAddedItem = true;
            dataListView.AutoSelectFirstItem = true;
            dataListView.AutoSelectNextItemAfterRemoval = true;
            dataListView.CheckBoxes = false;
            dataListView.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            dataListView.DataMember = string.Empty;
            dataListView.DataSource = null;
            dataListView.Dock = System.Windows.Forms.DockStyle.Fill;
            dataListView.EditCommand = null;
            dataListView.EmptyListMessage = "Keine Einträge vorhanden.";
            dataListView.Filter = null;
            dataListView.InfoText = null;
            dataListView.IsLoading = false;
            dataListView.Location = new System.Drawing.Point(3, 64);
            dataListView.MultiSelect = true;
            dataListView.Name = "dataListView";
            dataListView.RemoveCommand = null;
            dataListView.SelectedItem = null;
            dataListView.Size = new System.Drawing.Size(984, 425);
            dataListView.TabIndex = 3;
            dataListView.SelectionChanged += dataListView_SelectionChanged;
            // 
            // amazonAbgleichBestellungsListeFilterControl
            // 
            amazonAbgleichBestellungsListeFilterControl.AutoSize = true;
            amazonAbgleichBestellungsListeFilterControl.DataSource = null;
            amazonAbgleichBestellungsListeFilterControl.Location = new System.Drawing.Point(3, 3);
            amazonAbgleichBestellungsListeFilterControl.Name = "amazonAbgleichBestellungsListeFilterControl";
            amazonAbgleichBestellungsListeFilterControl.Size = new System.Drawing.Size(260, 55);
            amazonAbgleichBestellungsListeFilterControl.TabIndex = 1;
            // 
            // tabControlPositionen
            // 
            tabControlPositionen.Controls.Add(tabPagePositionen);
            tabControlPositionen.Controls.Add(tabPageCustomerSql);
            tabControlPositionen.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControlPositionen.Location = new System.Drawing.Point(0, 0);
            tabControlPositionen.Name = "tabControlPositionen";
            tabControlPositionen.SelectedIndex = 0;
            tabControlPositionen.Size = new System.Drawing.Size(990, 196);
            tabControlPositionen.TabIndex = 0;
            // 
            // tabPagePositionen
            // 
            tabPagePositionen.Controls.Add(tableLayoutPanel4);
            tabPagePositionen.Location = new System.Drawing.Point(4, 22);
            tabPagePositionen.Name = "tabPagePositionen";
            tabPagePositionen.Padding = new System.Windows.Forms.Padding(3);
            tabPagePositionen.Size = new System.Drawing.Size(982, 170);
            tabPagePositionen.TabIndex = 0;
            tabPagePositionen.Text = "tabPagePositionen";
            tabPagePositionen.UseVisualStyleBackColor = true;
            // 
            // tabPageCustomerSql
            // 
            tabPageCustomerSql.Controls.Add(elementHostCustomerSql);
            tabPageCustomerSql.Location = new System.Drawing.Point(4, 22);
            tabPageCustomerSql.Name = "tabPageCustomerSql";
            tabPageCustomerSql.Padding = new System.Windows.Forms.Padding(3);
            tabPageCustomerSql.Size = new System.Drawing.Size(982, 170);
            tabPageCustomerSql.TabIndex = 1;
            tabPageCustomerSql.Text = "tabPageCustomerSql";
            tabPageCustomerSql.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.AutoSize = true;
            tableLayoutPanel4.ColumnCount = 1;
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel4.Controls.Add(dataListViewPosition, 0, 0);
            tableLayoutPanel4.Controls.Add(lblSummaryPosition, 0, 1);
            tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel4.Location = new System.Drawing.Point(3, 3);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 2;
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel4.Size = new System.Drawing.Size(976, 164);
            tableLayoutPanel4.TabIndex = 1;
            // 
            // dataListViewPosition
            // 
            dataListViewPosition.AllowRearrangingDragAndDrop = false;
            dataListViewPosition.AllowSerialization = true;
            dataListViewPosition.AutoSelectAddedItem = true;
            dataListViewPosition.AutoSelectFirstItem = true;
            dataListViewPosition.AutoSelectNextItemAfterRemoval = true;
            dataListViewPosition.AutoSize = true;
            dataListViewPosition.CheckBoxes = false;
            dataListViewPosition.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            dataListViewPosition.DataMember = string.Empty;
            dataListViewPosition.DataSource = null;
            dataListViewPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            dataListViewPosition.EditCommand = null;
            dataListViewPosition.EmptyListMessage = "Keine Einträge vorhanden.";
            dataListViewPosition.Filter = null;
            dataListViewPosition.InfoText = null;
            dataListViewPosition.IsLoading = false;
            dataListViewPosition.Location = new System.Drawing.Point(3, 3);
            dataListViewPosition.MultiSelect = true;
            dataListViewPosition.Name = "dataListViewPosition";
            dataListViewPosition.RemoveCommand = null;
            dataListViewPosition.SelectedItem = null;
            dataListViewPosition.Size = new System.Drawing.Size(970, 145);
            dataListViewPosition.TabIndex = 0;
            // 
            // lblSummaryPosition
            // 
            lblSummaryPosition.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblSummaryPosition.AutoSize = true;
            lblSummaryPosition.Location = new System.Drawing.Point(938, 151);
            lblSummaryPosition.Name = "lblSummaryPosition";
            lblSummaryPosition.Size = new System.Drawing.Size(35, 13);
            lblSummaryPosition.TabIndex = 1;
            lblSummaryPosition.Text = "label1";
            // 
            // elementHostCustomerSql
            // 
            elementHostCustomerSql.Dock = System.Windows.Forms.DockStyle.Fill;
            elementHostCustomerSql.Location = new System.Drawing.Point(3, 3);
            elementHostCustomerSql.Name = "elementHostCustomerSql";
            elementHostCustomerSql.Size = new System.Drawing.Size(976, 164);
            elementHostCustomerSql.TabIndex = 0;
            elementHostCustomerSql.Text = "elementHost1";
            elementHostCustomerSql.Child = null;
            // 
            // AmazonAbgleichBestellungenControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(tableLayoutPanel1);
            Name = "AmazonAbgleichBestellungenControl";
            Size = new System.Drawing.Size(996, 711);
            tableLayoutPanel1.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            tabControlPositionen.ResumeLayout(false);
            tabPagePositionen.ResumeLayout(false);
            tabPagePositionen.PerformLayout();
            tabPageCustomerSql.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label labelSummary;
        private CYLATRO.Common.Forms.ListView.DataListView dataListView;
        private AmazonAbgleichBestellungenFilterControl amazonAbgleichBestellungsListeFilterControl;
        private System.Windows.Forms.TabControl tabControlPositionen;
        private System.Windows.Forms.TabPage tabPagePositionen;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private CYLATRO.Common.Forms.ListView.DataListView dataListViewPosition;
        private System.Windows.Forms.Label lblSummaryPosition;
        private System.Windows.Forms.TabPage tabPageCustomerSql;
        private System.Windows.Forms.Integration.ElementHost elementHostCustomerSql;
    }
}
