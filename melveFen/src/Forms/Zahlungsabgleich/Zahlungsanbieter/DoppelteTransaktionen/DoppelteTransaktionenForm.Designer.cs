namespace melveFen.Forms.Zahlungsabgleich.Zahlungsanbieter.DoppelteTransaktionen
{
    partial class DoppelteTransaktionenForm
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DoppelteTransaktionenForm));
            this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            this.cylatroDialogHeader1 = new melveFen.WPF.DialogHeader.DialogHeader();
            this.gbPayments = new System.Windows.Forms.GroupBox();
            this.dlvPayments = new CYLATRO.Common.Forms.ListView.DataListView();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblHinweis = new System.Windows.Forms.Label();
            this.gbPayments.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // cylatroDialogFooter1
            // 
            this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.cylatroDialogFooter1, "cylatroDialogFooter1");
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            // 
            // cylatroDialogHeader1
            // 
            this.cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.cylatroDialogHeader1, "cylatroDialogHeader1");
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            // 
            // gbPayments
            // 
            resources.ApplyResources(this.gbPayments, "gbPayments");
            this.gbPayments.Controls.Add(this.dlvPayments);
            this.gbPayments.Name = "gbPayments";
            this.gbPayments.TabStop = false;
            // 
            // dlvPayments
            // 
            this.dlvPayments.AllowRearrangingDragAndDrop = false;
            this.dlvPayments.AllowSerialization = true;
            resources.ApplyResources(this.dlvPayments, "dlvPayments");
            this.dlvPayments.AutoSelectAddedItem = true;
            this.dlvPayments.AutoSelectFirstItem = false;
            this.dlvPayments.AutoSelectNextItemAfterRemoval = true;
            this.dlvPayments.CheckBoxes = false;
            this.dlvPayments.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            this.dlvPayments.DataMember = "";
            this.dlvPayments.DataSource = null;
            this.dlvPayments.EditCommand = null;
            this.dlvPayments.EmptyListMessage = "Keine Einträge vorhanden.";
            this.dlvPayments.Filter = null;
            this.dlvPayments.InfoText = null;
            this.dlvPayments.IsLoading = false;
            this.dlvPayments.MultiSelect = false;
            this.dlvPayments.Name = "dlvPayments";
            this.dlvPayments.RemoveCommand = null;
            this.dlvPayments.SelectedItem = null;
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.lblHinweis, 0, 0);
            this.tlpMain.Controls.Add(this.gbPayments, 0, 1);
            this.tlpMain.Controls.Add(this.cylatroDialogFooter1, 0, 2);
            this.tlpMain.Name = "tlpMain";
            // 
            // lblHinweis
            // 
            resources.ApplyResources(this.lblHinweis, "lblHinweis");
            this.lblHinweis.Name = "lblHinweis";
            // 
            // DoppelteTransaktionenForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.Name = "DoppelteTransaktionenForm";
            this.gbPayments.ResumeLayout(false);
            this.gbPayments.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private privaNix.cylatroDialogFooter cylatroDialogFooter1;
        private melveFen.WPF.DialogHeader.DialogHeader cylatroDialogHeader1;
        private System.Windows.Forms.GroupBox gbPayments;
        private CYLATRO.Common.Forms.ListView.DataListView dlvPayments;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Label lblHinweis;
    }
}
