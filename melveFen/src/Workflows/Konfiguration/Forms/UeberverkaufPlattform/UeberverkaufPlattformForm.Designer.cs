namespace melveFen.Workflows.Konfiguration.Forms.UeberverkaufPlattform
{
    partial class UeberverkaufPlattformForm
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UeberverkaufPlattformForm));
            this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.dataListView = new CYLATRO.Common.Forms.ListView.DataListView();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // cylatroDialogFooter1
            // 
            this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroDialogFooter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cylatroDialogFooter1.Location = new System.Drawing.Point(0, 319);
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.Size = new System.Drawing.Size(751, 42);
            this.cylatroDialogFooter1.TabIndex = 0;
            this.cylatroDialogFooter1.Text = "cylatroDialogFooter1";
            // 
            // cylatroDialogHeader1
            // 
            this.cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
            this.cylatroDialogHeader1.Description = "Überverkauf pro Plattform konfigurieren";
            this.cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cylatroDialogHeader1.HelpText = "Dokumentation";
            this.cylatroDialogHeader1.HelpUrl = string.Empty;
            this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.Size = new System.Drawing.Size(751, 50);
            this.cylatroDialogHeader1.TabIndex = 1;
            this.cylatroDialogHeader1.Tag = string.Empty;
            this.cylatroDialogHeader1.Text = "Überverkauf pro Plattform";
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
            this.tlpMain.Size = new System.Drawing.Size(751, 269);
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
            this.dataListView.DataMember = string.Empty;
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
            this.dataListView.Size = new System.Drawing.Size(745, 263);
            this.dataListView.TabIndex = 0;
            // 
            // UeberverkaufPlattformForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(751, 361);
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.Controls.Add(this.cylatroDialogFooter1);
            this.MinimumSize = new System.Drawing.Size(410, 400);
            this.Name = "UeberverkaufPlattformForm";
            this.Text = "Überverkauf pro Plattform";
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private privaNix.cylatroDialogFooter cylatroDialogFooter1;
        private privaNix.cylatroDialogHeader cylatroDialogHeader1;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private CYLATRO.Common.Forms.ListView.DataListView dataListView;
    }
}
