using System.ComponentModel;
using System.Windows.Forms;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Bilder.ArtikelbilderFromArtikel.Controls
{
    partial class RestrictedArtikelListView
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            gBSelectableArtikel = new GroupBox();
            tlpBilderSelectionProposal = new TableLayoutPanel();
            lblStatus = new Label();
            lvRestrictedArtikel = new CYLATRO.Common.Forms.ListView.DataListView();
            gBSelectableArtikel.SuspendLayout();
            tlpBilderSelectionProposal.SuspendLayout();
            SuspendLayout();
            // 
            // gBSelectableArtikel
            // 
            gBSelectableArtikel.Controls.Add(tlpBilderSelectionProposal);
            gBSelectableArtikel.Dock = DockStyle.Fill;
            gBSelectableArtikel.Location = new System.Drawing.Point(0, 0);
            gBSelectableArtikel.Name = "gBSelectableArtikel";
            gBSelectableArtikel.Size = new System.Drawing.Size(484, 392);
            gBSelectableArtikel.TabIndex = 9;
            gBSelectableArtikel.TabStop = false;
            gBSelectableArtikel.Text = "Auswahlvorschlag";
            // 
            // tlpBilderSelectionProposal
            // 
            tlpBilderSelectionProposal.ColumnCount = 1;
            tlpBilderSelectionProposal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpBilderSelectionProposal.Controls.Add(lblStatus, 0, 1);
            tlpBilderSelectionProposal.Controls.Add(lvRestrictedArtikel, 0, 0);
            tlpBilderSelectionProposal.Dock = DockStyle.Fill;
            tlpBilderSelectionProposal.Location = new System.Drawing.Point(3, 16);
            tlpBilderSelectionProposal.Name = "tlpBilderSelectionProposal";
            tlpBilderSelectionProposal.RowCount = 2;
            tlpBilderSelectionProposal.RowStyles.Add(new RowStyle(SizeType.Percent, 92F));
            tlpBilderSelectionProposal.RowStyles.Add(new RowStyle(SizeType.Percent, 8F));
            tlpBilderSelectionProposal.Size = new System.Drawing.Size(478, 373);
            tlpBilderSelectionProposal.TabIndex = 0;
            // 
            // lblStatus
            // 
            lblStatus.AutoSize = true;
            lblStatus.Dock = DockStyle.Right;
            lblStatus.Location = new System.Drawing.Point(416, 343);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new System.Drawing.Size(59, 30);
            lblStatus.TabIndex = 10;
            lblStatus.Text = "Statuslabel";
            lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lvRestrictedArtikel
            // 
            lvRestrictedArtikel.AllowRearrangingDragAndDrop = false;
            lvRestrictedArtikel.AutoSelectAddedItem = true;
            lvRestrictedArtikel.AutoSelectFirstItem = true;
            lvRestrictedArtikel.AutoSelectNextItemAfterRemoval = true;
            lvRestrictedArtikel.CheckBoxes = false;
            lvRestrictedArtikel.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            lvRestrictedArtikel.DataMember = "";
            lvRestrictedArtikel.DataSource = null;
            lvRestrictedArtikel.Dock = DockStyle.Fill;
            lvRestrictedArtikel.EditCommand = null;
            lvRestrictedArtikel.EmptyListMessage = "Keine Einträge vorhanden.";
            lvRestrictedArtikel.Filter = null;
            lvRestrictedArtikel.InfoText = null;
            lvRestrictedArtikel.IsLoading = false;
            lvRestrictedArtikel.Location = new System.Drawing.Point(3, 3);
            lvRestrictedArtikel.MultiSelect = true;
            lvRestrictedArtikel.Name = "lvRestrictedArtikel";
            lvRestrictedArtikel.RemoveCommand = null;
            lvRestrictedArtikel.SelectedItem = null;
            lvRestrictedArtikel.Size = new System.Drawing.Size(472, 337);
            lvRestrictedArtikel.TabIndex = 9;
            // 
            // RestrictedArtikelListView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gBSelectableArtikel);
            Name = "RestrictedArtikelListView";
            Size = new System.Drawing.Size(484, 392);
            gBSelectableArtikel.ResumeLayout(false);
            tlpBilderSelectionProposal.ResumeLayout(false);
            tlpBilderSelectionProposal.PerformLayout();
            ResumeLayout(false);

        }

        private GroupBox gBSelectableArtikel;
        private TableLayoutPanel tlpBilderSelectionProposal;
        private CYLATRO.Common.Forms.ListView.DataListView lvRestrictedArtikel;
        private Label lblStatus;
    }
}
