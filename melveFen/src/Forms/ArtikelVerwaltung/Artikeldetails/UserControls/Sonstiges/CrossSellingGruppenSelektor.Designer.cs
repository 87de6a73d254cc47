namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Sonstiges
{
    partial class CrossSellingGruppenSelektor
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
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// </summary>
        private void InitializeComponent()
        {
            this.dhHeader = new privaNix.cylatroDialogHeader();
            this.dFooter = new privaNix.cylatroDialogFooter();
            this.dlvCrossSellingGruppe = new CYLATRO.Common.Forms.ListView.DataListView();
            this.SuspendLayout();
            // 
            // dhHeader
            // 
            this.dhHeader.BackColor = System.Drawing.Color.White;
            this.dhHeader.Description = "Description";
            this.dhHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.dhHeader.HelpText = "HelpText";
            this.dhHeader.HelpUrl = "";
            this.dhHeader.Location = new System.Drawing.Point(0, 0);
            this.dhHeader.Margin = new System.Windows.Forms.Padding(0);
            this.dhHeader.Name = "dhHeader";
            this.dhHeader.Size = new System.Drawing.Size(554, 50);
            this.dhHeader.TabIndex = 0;
            this.dhHeader.TabStop = false;
            this.dhHeader.Text = "CrossSelling-Gruppen";
            // 
            // dFooter
            // 
            this.dFooter.BackColor = System.Drawing.SystemColors.Control;
            this.dFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dFooter.Location = new System.Drawing.Point(0, 221);
            this.dFooter.Name = "dFooter";
            this.dFooter.Size = new System.Drawing.Size(554, 42);
            this.dFooter.TabIndex = 1;
            this.dFooter.Text = "dFooter";
            // 
            // dlvCrossSellingGruppe
            // 
            this.dlvCrossSellingGruppe.AllowRearrangingDragAndDrop = false;
            this.dlvCrossSellingGruppe.AutoSelectAddedItem = true;
            this.dlvCrossSellingGruppe.AutoSelectFirstItem = true;
            this.dlvCrossSellingGruppe.AutoSelectNextItemAfterRemoval = true;
            this.dlvCrossSellingGruppe.CheckBoxes = false;
            this.dlvCrossSellingGruppe.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            this.dlvCrossSellingGruppe.DataMember = "";
            this.dlvCrossSellingGruppe.DataSource = null;
            this.dlvCrossSellingGruppe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlvCrossSellingGruppe.EditCommand = null;
            this.dlvCrossSellingGruppe.EmptyListMessage = "Keine Einträge";
            this.dlvCrossSellingGruppe.Filter = null;
            this.dlvCrossSellingGruppe.InfoText = null;
            this.dlvCrossSellingGruppe.IsLoading = false;
            this.dlvCrossSellingGruppe.Location = new System.Drawing.Point(0, 50);
            this.dlvCrossSellingGruppe.MultiSelect = true;
            this.dlvCrossSellingGruppe.Name = "dlvCrossSellingGruppe";
            this.dlvCrossSellingGruppe.RemoveCommand = null;
            this.dlvCrossSellingGruppe.SelectedItem = null;
            this.dlvCrossSellingGruppe.Size = new System.Drawing.Size(554, 171);
            this.dlvCrossSellingGruppe.TabIndex = 0;
            this.dlvCrossSellingGruppe.DoubleClick += new System.EventHandler(this.DlvCrossSellingGruppe_DoubleClick);
            // 
            // CrossSellingGruppenSelektor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(554, 263);
            this.Controls.Add(this.dlvCrossSellingGruppe);
            this.Controls.Add(this.dFooter);
            this.Controls.Add(this.dhHeader);
            this.MinimumSize = new System.Drawing.Size(570, 300);
            this.Name = "CrossSellingGruppenSelektor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CrossSelling-Gruppen";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbSuche_OnKeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        private privaNix.cylatroDialogHeader dhHeader;
        private privaNix.cylatroDialogFooter dFooter;
        private CYLATRO.Common.Forms.ListView.DataListView dlvCrossSellingGruppe;
    }
}
