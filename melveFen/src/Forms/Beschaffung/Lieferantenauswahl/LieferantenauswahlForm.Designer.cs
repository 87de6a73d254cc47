using melveFen.Forms.Beschaffung.Lieferantenauswahl.Resources;
using privaNix;

namespace melveFen.Forms.Beschaffung.Lieferantenauswahl
{
    partial class LieferantenauswahlForm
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
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(LieferantenauswahlForm));
            this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dlvLieferantenAuswahl = new CYLATRO.Common.Forms.ListView.DataListView();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cylatroDialogHeader1
            // 
            this.cylatroDialogHeader1.Description = "Hier kann ein Lieferant aus der Liste ausgewählt werden";
            this.cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cylatroDialogHeader1.HelpText = "Dokumentation";
            this.cylatroDialogHeader1.HelpUrl = null;
            this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.Size = new System.Drawing.Size(809, 41);
            this.cylatroDialogHeader1.TabIndex = 0;
            this.cylatroDialogHeader1.Text = "Lieferantenauswahl";
            // 
            // cylatroDialogFooter1
            // 
            this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroDialogFooter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cylatroDialogFooter1.Location = new System.Drawing.Point(0, 465);
            this.cylatroDialogFooter1.Margin = new System.Windows.Forms.Padding(2);
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.Size = new System.Drawing.Size(809, 34);
            this.cylatroDialogFooter1.TabIndex = 1;
            this.cylatroDialogFooter1.Text = "cylatroDialogFooter1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel1.Controls.Add(this.dlvLieferantenAuswahl, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 41);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(809, 424);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // dlvLieferantenAuswahl
            // 
            this.dlvLieferantenAuswahl.AllowRearrangingDragAndDrop = false;
            this.dlvLieferantenAuswahl.AutoSelectAddedItem = true;
            this.dlvLieferantenAuswahl.AutoSelectFirstItem = true;
            this.dlvLieferantenAuswahl.AutoSelectNextItemAfterRemoval = true;
            this.dlvLieferantenAuswahl.CheckBoxes = false;
            this.dlvLieferantenAuswahl.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.dlvLieferantenAuswahl.DataMember = "";
            this.dlvLieferantenAuswahl.DataSource = null;
            this.dlvLieferantenAuswahl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlvLieferantenAuswahl.EditCommand = null;
            this.dlvLieferantenAuswahl.EmptyListMessage = "Keine Einträge vorhanden.";
            this.dlvLieferantenAuswahl.Filter = null;
            this.dlvLieferantenAuswahl.InfoText = null;
            this.dlvLieferantenAuswahl.IsLoading = false;
            this.dlvLieferantenAuswahl.Location = new System.Drawing.Point(3, 3);
            this.dlvLieferantenAuswahl.MultiSelect = false;
            this.dlvLieferantenAuswahl.Name = "dlvLieferantenAuswahl";
            this.dlvLieferantenAuswahl.RemoveCommand = null;
            this.dlvLieferantenAuswahl.SelectedItem = null;
            this.dlvLieferantenAuswahl.Size = new System.Drawing.Size(803, 418);
            this.dlvLieferantenAuswahl.TabIndex = 0;
            // 
            // LieferantenauswahlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(809, 499);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.cylatroDialogFooter1);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "LieferantenauswahlForm";
            this.Text = "Lieferantenauswahl";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private cylatroDialogHeader cylatroDialogHeader1;
        private cylatroDialogFooter cylatroDialogFooter1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private CYLATRO.Common.Forms.ListView.DataListView dlvLieferantenAuswahl;
    }
}
