namespace melveFen.Forms.Marktplatzverwaltung.AmazonAbrechnungsdaten.Forms
{
    partial class AmazonAbrechnungsdatenControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                _listViewAsyncDataManager?.Dispose();
                _listViewAsyncDataManagerPos?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
            aenderungenRueckgaengigMachenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            angebotAufrufenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            btAusgabe = new System.Windows.Forms.Button();
            labelSummary = new System.Windows.Forms.Label();
            labelSummaryPos = new System.Windows.Forms.Label();
            amazonAbrechnungsdatenFilterControl = new AmazonAbrechnungsdatenFilterControl();
            gbAbrechnungsdaten = new System.Windows.Forms.GroupBox();
            dataListViewAbrechnungsdaten = new CYLATRO.Common.Forms.ListView.DataListView();
            gbAbrechnungsPos = new System.Windows.Forms.GroupBox();
            dataListViewAbrechnungsdatenPos = new CYLATRO.Common.Forms.ListView.DataListView();
            contextMenuStrip.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            gbAbrechnungsdaten.SuspendLayout();
            gbAbrechnungsPos.SuspendLayout();
            SuspendLayout();
            // 
            // contextMenuStrip
            // 
            contextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { aenderungenRueckgaengigMachenToolStripMenuItem, angebotAufrufenToolStripMenuItem });
            contextMenuStrip.Name = "contextMenuStrip";
            contextMenuStrip.Size = new System.Drawing.Size(294, 52);
            // 
            // aenderungenRueckgaengigMachenToolStripMenuItem
            // 
            aenderungenRueckgaengigMachenToolStripMenuItem.Name = "aenderungenRueckgaengigMachenToolStripMenuItem";
            aenderungenRueckgaengigMachenToolStripMenuItem.Size = new System.Drawing.Size(293, 24);
            aenderungenRueckgaengigMachenToolStripMenuItem.Text = "Änderungen rückgängig machen";
            // 
            // angebotAufrufenToolStripMenuItem
            // 
            angebotAufrufenToolStripMenuItem.Name = "angebotAufrufenToolStripMenuItem";
            angebotAufrufenToolStripMenuItem.Size = new System.Drawing.Size(293, 24);
            angebotAufrufenToolStripMenuItem.Text = "Angebot aufrufen";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 3);
            tableLayoutPanel1.Controls.Add(amazonAbrechnungsdatenFilterControl, 0, 0);
            tableLayoutPanel1.Controls.Add(gbAbrechnungsdaten, 0, 1);
            tableLayoutPanel1.Controls.Add(gbAbrechnungsPos, 0, 2);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.Size = new System.Drawing.Size(1125, 456);
            tableLayoutPanel1.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.ColumnCount = 4;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tableLayoutPanel2.Controls.Add(btAusgabe, 1, 0);
            tableLayoutPanel2.Controls.Add(labelSummary, 3, 0);
            tableLayoutPanel2.Controls.Add(labelSummaryPos, 2, 0);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(4, 415);
            tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(4);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel2.Size = new System.Drawing.Size(1117, 37);
            tableLayoutPanel2.TabIndex = 2;
            // 
            // btAusgabe
            // 
            btAusgabe.Enabled = false;
            btAusgabe.Location = new System.Drawing.Point(4, 4);
            btAusgabe.Margin = new System.Windows.Forms.Padding(4);
            btAusgabe.Name = "btAusgabe";
            btAusgabe.Size = new System.Drawing.Size(143, 28);
            btAusgabe.TabIndex = 1;
            btAusgabe.Text = "&Ausgabe";
            btAusgabe.UseVisualStyleBackColor = true;
            btAusgabe.Visible = false;
            // 
            // labelSummary
            // 
            labelSummary.AutoSize = true;
            labelSummary.Location = new System.Drawing.Point(1072, 0);
            labelSummary.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelSummary.Name = "labelSummary";
            labelSummary.Size = new System.Drawing.Size(41, 17);
            labelSummary.TabIndex = 2;
            labelSummary.Text = "-test-";
            // 
            // labelSummaryPos
            // 
            labelSummaryPos.AutoSize = true;
            labelSummaryPos.Dock = System.Windows.Forms.DockStyle.Right;
            labelSummaryPos.Location = new System.Drawing.Point(1024, 0);
            labelSummaryPos.Name = "labelSummaryPos";
            labelSummaryPos.Size = new System.Drawing.Size(41, 37);
            labelSummaryPos.TabIndex = 3;
            labelSummaryPos.Text = "-test-";
            // 
            // amazonAbrechnungsdatenFilterControl
            // 
            amazonAbrechnungsdatenFilterControl.AutoSize = true;
            amazonAbrechnungsdatenFilterControl.DataSource = null;
            amazonAbrechnungsdatenFilterControl.Dock = System.Windows.Forms.DockStyle.Fill;
            amazonAbrechnungsdatenFilterControl.Location = new System.Drawing.Point(5, 5);
            amazonAbrechnungsdatenFilterControl.Margin = new System.Windows.Forms.Padding(5);
            amazonAbrechnungsdatenFilterControl.Name = "amazonAbrechnungsdatenFilterControl";
            amazonAbrechnungsdatenFilterControl.Size = new System.Drawing.Size(1115, 97);
            amazonAbrechnungsdatenFilterControl.TabIndex = 0;
            // 
            // gbAbrechnungsdaten
            // 
            gbAbrechnungsdaten.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            gbAbrechnungsdaten.Controls.Add(dataListViewAbrechnungsdaten);
            gbAbrechnungsdaten.Dock = System.Windows.Forms.DockStyle.Fill;
            gbAbrechnungsdaten.Location = new System.Drawing.Point(3, 110);
            gbAbrechnungsdaten.Name = "gbAbrechnungsdaten";
            gbAbrechnungsdaten.Size = new System.Drawing.Size(1119, 146);
            gbAbrechnungsdaten.TabIndex = 3;
            gbAbrechnungsdaten.TabStop = false;
            gbAbrechnungsdaten.Text = "Abrechnungsdaten";
            // 
            // dataListViewAbrechnungsdaten
            // 
            dataListViewAbrechnungsdaten.AllowRearrangingDragAndDrop = false;
            dataListViewAbrechnungsdaten.AllowSerialization = true;
            dataListViewAbrechnungsdaten.AutoSelectAddedItem = true;
            dataListViewAbrechnungsdaten.AutoSelectFirstItem = true;
            dataListViewAbrechnungsdaten.AutoSelectNextItemAfterRemoval = true;
            dataListViewAbrechnungsdaten.CheckBoxes = false;
            dataListViewAbrechnungsdaten.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            dataListViewAbrechnungsdaten.DataMember = "";
            dataListViewAbrechnungsdaten.DataSource = null;
            dataListViewAbrechnungsdaten.Dock = System.Windows.Forms.DockStyle.Fill;
            dataListViewAbrechnungsdaten.EditCommand = null;
            dataListViewAbrechnungsdaten.EmptyListMessage = "Keine Einträge vorhanden.";
            dataListViewAbrechnungsdaten.Filter = null;
            dataListViewAbrechnungsdaten.InfoText = null;
            dataListViewAbrechnungsdaten.IsLoading = false;
            dataListViewAbrechnungsdaten.Location = new System.Drawing.Point(3, 18);
            dataListViewAbrechnungsdaten.Margin = new System.Windows.Forms.Padding(4);
            dataListViewAbrechnungsdaten.MultiSelect = true;
            dataListViewAbrechnungsdaten.Name = "dataListViewAbrechnungsdaten";
            dataListViewAbrechnungsdaten.RemoveCommand = null;
            dataListViewAbrechnungsdaten.SelectedItem = null;
            dataListViewAbrechnungsdaten.Size = new System.Drawing.Size(1113, 125);
            dataListViewAbrechnungsdaten.TabIndex = 0;
            dataListViewAbrechnungsdaten.SelectionChanged += dataListViewAbrechnungsdaten_SelectionChanged;
            // 
            // gbAbrechnungsPos
            // 
            gbAbrechnungsPos.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            gbAbrechnungsPos.Controls.Add(dataListViewAbrechnungsdatenPos);
            gbAbrechnungsPos.Dock = System.Windows.Forms.DockStyle.Fill;
            gbAbrechnungsPos.Location = new System.Drawing.Point(3, 262);
            gbAbrechnungsPos.Name = "gbAbrechnungsPos";
            gbAbrechnungsPos.Size = new System.Drawing.Size(1119, 146);
            gbAbrechnungsPos.TabIndex = 4;
            gbAbrechnungsPos.TabStop = false;
            gbAbrechnungsPos.Text = "Abrechnungspositionen";
            // 
            // dataListViewAbrechnungsdatenPos
            // 
            dataListViewAbrechnungsdatenPos.AllowRearrangingDragAndDrop = false;
            dataListViewAbrechnungsdatenPos.AllowSerialization = true;
            dataListViewAbrechnungsdatenPos.AutoSelectAddedItem = true;
            dataListViewAbrechnungsdatenPos.AutoSelectFirstItem = true;
            dataListViewAbrechnungsdatenPos.AutoSelectNextItemAfterRemoval = true;
            dataListViewAbrechnungsdatenPos.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            dataListViewAbrechnungsdatenPos.CheckBoxes = false;
            dataListViewAbrechnungsdatenPos.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            dataListViewAbrechnungsdatenPos.DataMember = "";
            dataListViewAbrechnungsdatenPos.DataSource = null;
            dataListViewAbrechnungsdatenPos.Dock = System.Windows.Forms.DockStyle.Fill;
            dataListViewAbrechnungsdatenPos.EditCommand = null;
            dataListViewAbrechnungsdatenPos.EmptyListMessage = "Keine Einträge vorhanden.";
            dataListViewAbrechnungsdatenPos.Filter = null;
            dataListViewAbrechnungsdatenPos.InfoText = null;
            dataListViewAbrechnungsdatenPos.IsLoading = false;
            dataListViewAbrechnungsdatenPos.Location = new System.Drawing.Point(3, 18);
            dataListViewAbrechnungsdatenPos.Margin = new System.Windows.Forms.Padding(4);
            dataListViewAbrechnungsdatenPos.MultiSelect = true;
            dataListViewAbrechnungsdatenPos.Name = "dataListViewAbrechnungsdatenPos";
            dataListViewAbrechnungsdatenPos.RemoveCommand = null;
            dataListViewAbrechnungsdatenPos.SelectedItem = null;
            dataListViewAbrechnungsdatenPos.Size = new System.Drawing.Size(1113, 125);
            dataListViewAbrechnungsdatenPos.TabIndex = 0;
            // 
            // AmazonAbrechnungsdatenControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Name = "AmazonAbrechnungsdatenControl";
            Size = new System.Drawing.Size(1125, 456);
            contextMenuStrip.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            gbAbrechnungsdaten.ResumeLayout(false);
            gbAbrechnungsPos.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem aenderungenRueckgaengigMachenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem angebotAufrufenToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btAusgabe;
        private System.Windows.Forms.Label labelSummary;
        private AmazonAbrechnungsdatenFilterControl amazonAbrechnungsdatenFilterControl;
        private System.Windows.Forms.GroupBox gbAbrechnungsdaten;
        private CYLATRO.Common.Forms.ListView.DataListView dataListViewAbrechnungsdaten;
        private System.Windows.Forms.GroupBox gbAbrechnungsPos;
        private CYLATRO.Common.Forms.ListView.DataListView dataListViewAbrechnungsdatenPos;
        private System.Windows.Forms.Label labelSummaryPos;
    }
}
