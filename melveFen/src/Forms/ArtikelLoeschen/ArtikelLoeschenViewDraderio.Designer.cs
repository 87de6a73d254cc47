namespace melveFen.Forms.ArtikelLoeschen
{
    using privaNix;
    using CYLATRO.Common.Forms.ListView;

    partial class ArtikelLoeschenViewDraderio
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private WPF.DialogHeader.DialogHeader DialogHeader;
        private DataListView lvFulfillmentProducts;
        private cylatroDialogFooter DialogFooter;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ErrorProvider errorProvider1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.DialogHeader = new melveFen.WPF.DialogHeader.DialogHeader();
            this.lvFulfillmentProducts = new CYLATRO.Common.Forms.ListView.DataListView();
            this.DialogFooter = new privaNix.cylatroDialogFooter();
            this.lblStatus = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // DialogHeader
            // 
            this.DialogHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.DialogHeader.HeaderDescription = "Bitte warten Sie, bis die im CYLATRO-Fulfillment Network angelegeten Artikel gelöscht" +
    " wurden.";
            this.DialogHeader.HeaderTitle = "CYLATRO-Fulfillment Network - Artikel löschen";
            this.DialogHeader.HotlinkTitle = "Dokumentation";
            this.DialogHeader.HotlinkUrl = null;
            this.DialogHeader.IconImage = ((System.Drawing.Image)(melveFen.Properties.Resources.jtlicon));
            this.DialogHeader.Location = new System.Drawing.Point(0, 0);
            this.DialogHeader.MaximumSize = new System.Drawing.Size(4000, 50);
            this.DialogHeader.Name = "DialogHeader";
            this.DialogHeader.Size = new System.Drawing.Size(841, 50);
            this.DialogHeader.TabIndex = 0;
            // 
            // lvFulfillmentProducts
            // 
            this.lvFulfillmentProducts.AllowRearrangingDragAndDrop = false;
            this.lvFulfillmentProducts.AutoSelectAddedItem = true;
            this.lvFulfillmentProducts.AutoSelectFirstItem = true;
            this.lvFulfillmentProducts.AutoSelectNextItemAfterRemoval = true;
            this.lvFulfillmentProducts.CheckBoxes = false;
            this.lvFulfillmentProducts.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            this.lvFulfillmentProducts.DataMember = "";
            this.lvFulfillmentProducts.DataSource = null;
            this.lvFulfillmentProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFulfillmentProducts.EditCommand = null;
            this.lvFulfillmentProducts.EmptyListMessage = "Keine Einträge vorhanden.";
            this.lvFulfillmentProducts.Filter = null;
            this.lvFulfillmentProducts.InfoText = null;
            this.lvFulfillmentProducts.IsLoading = false;
            this.lvFulfillmentProducts.Location = new System.Drawing.Point(0, 50);
            this.lvFulfillmentProducts.MultiSelect = true;
            this.lvFulfillmentProducts.Name = "lvFulfillmentProducts";
            this.lvFulfillmentProducts.RemoveCommand = null;
            this.lvFulfillmentProducts.SelectedItem = null;
            this.lvFulfillmentProducts.Size = new System.Drawing.Size(841, 188);
            this.lvFulfillmentProducts.TabIndex = 1;
            // 
            // DialogFooter
            // 
            this.DialogFooter.BackColor = System.Drawing.SystemColors.Control;
            this.DialogFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.DialogFooter.Location = new System.Drawing.Point(0, 238);
            this.DialogFooter.Name = "DialogFooter";
            this.DialogFooter.Size = new System.Drawing.Size(841, 42);
            this.DialogFooter.TabIndex = 2;
            this.DialogFooter.Text = "DialogFooter";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(12, 215);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 13);
            this.lblStatus.TabIndex = 3;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // ArtikelLoeschenViewDraderio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(841, 280);
            this.ControlBox = false;
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lvFulfillmentProducts);
            this.Controls.Add(this.DialogHeader);
            this.Controls.Add(this.DialogFooter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ArtikelLoeschenViewDraderio";
            this.Text = "Artikel löschen";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.ArtikelLoeschenViewDraderio_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
