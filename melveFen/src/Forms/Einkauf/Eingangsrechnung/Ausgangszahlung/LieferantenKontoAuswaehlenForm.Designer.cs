namespace melveFen.Forms.Einkauf.Eingangsrechnung.Ausgangszahlung
{
    partial class LieferantenKontoAuswaehlenForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private privaNix.cylatroDialogHeader Header;
        private privaNix.cylatroDialogFooter footer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private CYLATRO.Common.Forms.ListView.DataListView dataListView1;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen, andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LieferantenKontoAuswaehlenForm));
            this.Header = new privaNix.cylatroDialogHeader();
            this.footer = new privaNix.cylatroDialogFooter();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dataListView1 = new CYLATRO.Common.Forms.ListView.DataListView();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Header
            // 
            this.Header.Description = "Description";
            this.Header.Dock = System.Windows.Forms.DockStyle.Top;
            this.Header.HelpText = "HelpText";
            this.Header.HelpUrl = null;
            this.Header.Location = new System.Drawing.Point(0, 0);
            this.Header.Margin = new System.Windows.Forms.Padding(0);
            this.Header.Name = "Header";
            this.Header.Size = new System.Drawing.Size(800, 50);
            this.Header.TabIndex = 0;
            this.Header.Text = "cylatroDialogHeader1";
            // 
            // footer
            // 
            this.footer.BackColor = System.Drawing.SystemColors.Control;
            this.footer.Buttons.Add((privaNix.cylatroFooterItem)resources.GetObject("footer.Buttons"));
            this.footer.Buttons.Add((privaNix.cylatroFooterItem)resources.GetObject("footer.Buttons1"));
            this.footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footer.Location = new System.Drawing.Point(0, 408);
            this.footer.Name = "footer";
            this.footer.Size = new System.Drawing.Size(800, 42);
            this.footer.TabIndex = 1;
            this.footer.Text = "cylatroDialogFooter1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.dataListView1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 50);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 358F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(800, 358);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // dataListView1
            // 
            this.dataListView1.AllowRearrangingDragAndDrop = false;
            this.dataListView1.AutoSelectAddedItem = true;
            this.dataListView1.AutoSelectFirstItem = true;
            this.dataListView1.AutoSelectNextItemAfterRemoval = true;
            this.dataListView1.AutoSize = true;
            this.dataListView1.CheckBoxes = false;
            this.dataListView1.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            this.dataListView1.DataMember = "";
            this.dataListView1.DataSource = null;
            this.dataListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataListView1.EditCommand = null;
            this.dataListView1.EmptyListMessage = "Keine Daten vorhanden";
            this.dataListView1.Filter = null;
            this.dataListView1.InfoText = null;
            this.dataListView1.IsLoading = false;
            this.dataListView1.Location = new System.Drawing.Point(3, 3);
            this.dataListView1.MultiSelect = false;
            this.dataListView1.Name = "dataListView1";
            this.dataListView1.RemoveCommand = null;
            this.dataListView1.SelectedItem = null;
            this.dataListView1.Size = new System.Drawing.Size(794, 352);
            this.dataListView1.TabIndex = 0;
            // 
            // LieferantenKontoAuswaehlenForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.footer);
            this.Controls.Add(this.Header);
            this.Name = "LieferantenKontoAuswaehlenForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Konto auswählen";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
