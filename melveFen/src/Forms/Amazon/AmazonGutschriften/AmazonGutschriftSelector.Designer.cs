namespace melveFen.Forms.Amazon.AmazonGutschriften
{
    partial class AmazonGutschriftSelector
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AmazonGutschriftSelector));
            this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            this.lvRetourenGutschriften = new CYLATRO.Common.Forms.ListView.DataListView();
            this.SuspendLayout();
            // 
            // cylatroDialogHeader1
            // 
            this.cylatroDialogHeader1.Description = "Hier können Sie die Gutschriften zu der Retourposition auswählen";
            resources.ApplyResources(this.cylatroDialogHeader1, "cylatroDialogHeader1");
            this.cylatroDialogHeader1.HelpText = "Dokumentation";
            this.cylatroDialogHeader1.HelpUrl = null;
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            // 
            // cylatroDialogFooter1
            // 
            this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.cylatroDialogFooter1, "cylatroDialogFooter1");
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            // 
            // lvRetourenGutschriften
            // 
            this.lvRetourenGutschriften.AllowRearrangingDragAndDrop = false;
            this.lvRetourenGutschriften.AutoSelectAddedItem = true;
            this.lvRetourenGutschriften.AutoSelectFirstItem = true;
            this.lvRetourenGutschriften.AutoSelectNextItemAfterRemoval = true;
            resources.ApplyResources(this.lvRetourenGutschriften, "lvRetourenGutschriften");
            this.lvRetourenGutschriften.CheckBoxes = false;
            this.lvRetourenGutschriften.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            this.lvRetourenGutschriften.DataMember = string.Empty;
            this.lvRetourenGutschriften.DataSource = null;
            this.lvRetourenGutschriften.EditCommand = null;
            this.lvRetourenGutschriften.EmptyListMessage = "Keine Einträge vorhanden.";
            this.lvRetourenGutschriften.Filter = null;
            this.lvRetourenGutschriften.InfoText = null;
            this.lvRetourenGutschriften.IsLoading = false;
            this.lvRetourenGutschriften.MultiSelect = true;
            this.lvRetourenGutschriften.Name = "lvRetourenGutschriften";
            this.lvRetourenGutschriften.RemoveCommand = null;
            this.lvRetourenGutschriften.SelectedItem = null;
            // 
            // AmazonGutschriftSelector
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvRetourenGutschriften);
            this.Controls.Add(this.cylatroDialogFooter1);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.Name = "AmazonGutschriftSelector";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private privaNix.cylatroDialogHeader cylatroDialogHeader1;
        private privaNix.cylatroDialogFooter cylatroDialogFooter1;
        private CYLATRO.Common.Forms.ListView.DataListView lvRetourenGutschriften;
    }
}
