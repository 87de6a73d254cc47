namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms
{
    partial class VorlagenVerwaltungImportAuswahl
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VorlagenVerwaltungImportAuswahl));
            this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.dataListView = new CYLATRO.Common.Forms.ListView.DataListView();
            this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // cylatroDialogHeader1
            // 
            this.cylatroDialogHeader1.Description = "Es wurden bereits ähnliche Bausteine und/oder Anhänge gefunden, welche Aktion soll" +
    " angewandt werden?";
            this.cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cylatroDialogHeader1.HelpText = "Dokumentation";
            this.cylatroDialogHeader1.HelpUrl = null;
            this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.Size = new System.Drawing.Size(734, 50);
            this.cylatroDialogHeader1.TabIndex = 0;
            this.cylatroDialogHeader1.Text = "Duplikat-Verwaltung";
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.Controls.Add(this.dataListView, 0, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 50);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(734, 269);
            this.tlpMain.TabIndex = 2;
            // 
            // dataListView
            // 
            this.dataListView.AllowRearrangingDragAndDrop = false;
            this.dataListView.AutoSelectAddedItem = true;
            this.dataListView.AutoSelectFirstItem = true;
            this.dataListView.AutoSelectNextItemAfterRemoval = true;
            this.dataListView.AutoSize = true;
            this.dataListView.CheckBoxes = false;
            this.dataListView.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.dataListView.DataMember = "";
            this.dataListView.DataSource = null;
            this.dataListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataListView.EditCommand = null;
            this.dataListView.EmptyListMessage = "Keine Einträge vorhanden.";
            this.dataListView.Filter = null;
            this.dataListView.InfoText = null;
            this.dataListView.IsLoading = false;
            this.dataListView.Location = new System.Drawing.Point(3, 3);
            this.dataListView.MultiSelect = true;
            this.dataListView.Name = "dataListView";
            this.dataListView.RemoveCommand = null;
            this.dataListView.SelectedItem = null;
            this.dataListView.Size = new System.Drawing.Size(728, 263);
            this.dataListView.TabIndex = 0;
            // 
            // cylatroDialogFooter1
            // 
            this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroDialogFooter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cylatroDialogFooter1.Location = new System.Drawing.Point(0, 319);
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.Size = new System.Drawing.Size(734, 42);
            this.cylatroDialogFooter1.TabIndex = 3;
            this.cylatroDialogFooter1.Text = "cylatroDialogFooter1";
            // 
            // VorlagenVerwaltungImportAuswahl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 361);
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.Controls.Add(this.cylatroDialogFooter1);
            this.MinimumSize = new System.Drawing.Size(750, 400);
            this.Name = "VorlagenVerwaltungImportAuswahl";
            this.Text = "Vorlagen Importer";
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private privaNix.cylatroDialogHeader cylatroDialogHeader1;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private CYLATRO.Common.Forms.ListView.DataListView dataListView;
        private privaNix.cylatroDialogFooter cylatroDialogFooter1;
    }
}
