namespace melveFen.Forms.Marktplatzverwaltung.AmazonAbgleichAngebotsListe.Forms
{
    partial class AmazonAbgleichAngeboteControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                _listViewAsyncDataManager?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            dataListView = new CYLATRO.Common.Forms.ListView.DataListView();
            contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
            aenderungenRueckgaengigMachenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            angebotAufrufenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            buttonAenderungenRueckgaengigMachen = new System.Windows.Forms.Button();
            buttonAngebotAufrufen = new System.Windows.Forms.Button();
            labelSummary = new System.Windows.Forms.Label();
            amazonAbgleichAngebotsListeFilterControl = new AmazonAbgleichAngeboteFilterControl();
            tableLayoutPanel1.SuspendLayout();
            contextMenuStrip.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(dataListView, 0, 1);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 2);
            tableLayoutPanel1.Controls.Add(amazonAbgleichAngebotsListeFilterControl, 0, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.Size = new System.Drawing.Size(756, 367);
            tableLayoutPanel1.TabIndex = 0;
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
            dataListView.ContextMenuStrip = contextMenuStrip;
            dataListView.DataMember = string.Empty;
            dataListView.DataSource = null;
            dataListView.Dock = System.Windows.Forms.DockStyle.Fill;
            dataListView.EditCommand = null;
            dataListView.EmptyListMessage = "Keine Einträge vorhanden.";
            dataListView.Filter = null;
            dataListView.InfoText = null;
            dataListView.IsLoading = false;
            dataListView.Location = new System.Drawing.Point(3, 62);
            dataListView.MultiSelect = true;
            dataListView.Name = "dataListView";
            dataListView.RemoveCommand = null;
            dataListView.SelectedItem = null;
            dataListView.Size = new System.Drawing.Size(750, 267);
            dataListView.TabIndex = 1;
            // 
            // contextMenuStrip
            // 
            contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { aenderungenRueckgaengigMachenToolStripMenuItem, angebotAufrufenToolStripMenuItem });
            contextMenuStrip.Name = "contextMenuStrip";
            contextMenuStrip.Size = new System.Drawing.Size(250, 48);
            // 
            // aenderungenRueckgaengigMachenToolStripMenuItem
            // 
            aenderungenRueckgaengigMachenToolStripMenuItem.Name = "aenderungenRueckgaengigMachenToolStripMenuItem";
            aenderungenRueckgaengigMachenToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            aenderungenRueckgaengigMachenToolStripMenuItem.Text = "Änderungen rückgängig machen";
            // 
            // angebotAufrufenToolStripMenuItem
            // 
            angebotAufrufenToolStripMenuItem.Name = "angebotAufrufenToolStripMenuItem";
            angebotAufrufenToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            angebotAufrufenToolStripMenuItem.Text = "Angebot aufrufen";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.ColumnCount = 4;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel2.Controls.Add(buttonAenderungenRueckgaengigMachen, 0, 0);
            tableLayoutPanel2.Controls.Add(buttonAngebotAufrufen, 1, 0);
            tableLayoutPanel2.Controls.Add(labelSummary, 3, 0);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(3, 335);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel2.Size = new System.Drawing.Size(750, 29);
            tableLayoutPanel2.TabIndex = 2;
            // 
            // buttonAenderungenRueckgaengigMachen
            // 
            buttonAenderungenRueckgaengigMachen.Location = new System.Drawing.Point(3, 3);
            buttonAenderungenRueckgaengigMachen.Name = "buttonAenderungenRueckgaengigMachen";
            buttonAenderungenRueckgaengigMachen.Size = new System.Drawing.Size(180, 23);
            buttonAenderungenRueckgaengigMachen.TabIndex = 0;
            buttonAenderungenRueckgaengigMachen.Text = "Änderungen rückgängig mach&en";
            buttonAenderungenRueckgaengigMachen.UseVisualStyleBackColor = true;
            // 
            // buttonAngebotAufrufen
            // 
            buttonAngebotAufrufen.Location = new System.Drawing.Point(189, 3);
            buttonAngebotAufrufen.Name = "buttonAngebotAufrufen";
            buttonAngebotAufrufen.Size = new System.Drawing.Size(107, 23);
            buttonAngebotAufrufen.TabIndex = 1;
            buttonAngebotAufrufen.Text = "A&ngebot aufrufen";
            buttonAngebotAufrufen.UseVisualStyleBackColor = true;
            // 
            // labelSummary
            // 
            labelSummary.AutoSize = true;
            labelSummary.Location = new System.Drawing.Point(717, 0);
            labelSummary.Name = "labelSummary";
            labelSummary.Size = new System.Drawing.Size(30, 13);
            labelSummary.TabIndex = 2;
            labelSummary.Text = "-test-";
            // 
            // amazonAbgleichAngebotsListeFilterControl
            // 
            amazonAbgleichAngebotsListeFilterControl.AutoSize = true;
            amazonAbgleichAngebotsListeFilterControl.DataSource = null;
            amazonAbgleichAngebotsListeFilterControl.Location = new System.Drawing.Point(3, 3);
            amazonAbgleichAngebotsListeFilterControl.Name = "amazonAbgleichAngebotsListeFilterControl";
            amazonAbgleichAngebotsListeFilterControl.Size = new System.Drawing.Size(644, 53);
            amazonAbgleichAngebotsListeFilterControl.TabIndex = 0;
            // 
            // AmazonAbgleichAngeboteControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Name = "AmazonAbgleichAngeboteControl";
            Size = new System.Drawing.Size(756, 367);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            contextMenuStrip.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private CYLATRO.Common.Forms.ListView.DataListView dataListView;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button buttonAenderungenRueckgaengigMachen;
        private System.Windows.Forms.Button buttonAngebotAufrufen;
        private System.Windows.Forms.Label labelSummary;
        private AmazonAbgleichAngeboteFilterControl amazonAbgleichAngebotsListeFilterControl;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem aenderungenRueckgaengigMachenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem angebotAufrufenToolStripMenuItem;
    }
}
