namespace melveFen.Forms.Amazon.AmazonListing
{
    partial class WawiToAmazonValueForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private melveFen.WPF.DialogHeader.DialogHeader dialogHeader;
        private System.Windows.Forms.ListView listViewValues;
        private System.Windows.Forms.ColumnHeader columnKategorie;
        private System.Windows.Forms.ColumnHeader columnWawi;
        private System.Windows.Forms.ColumnHeader columnAmazon;
        private System.Windows.Forms.FlowLayoutPanel panelButtons;
        private System.Windows.Forms.Button buttonLoeschen;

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
            this.dialogHeader = new melveFen.WPF.DialogHeader.DialogHeader();
            this.listViewValues = new System.Windows.Forms.ListView();
            this.columnKategorie = new System.Windows.Forms.ColumnHeader();
            this.columnWawi = new System.Windows.Forms.ColumnHeader();
            this.columnAmazon = new System.Windows.Forms.ColumnHeader();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonLoeschen = new System.Windows.Forms.Button();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // dialogHeader
            // 
            this.dialogHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.dialogHeader.Name = "dialogHeader";
            this.dialogHeader.Size = new System.Drawing.Size(584, 50);
            this.dialogHeader.TabIndex = 0;
            // 
            // listViewValues
            // 
            this.listViewValues.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnKategorie, this.columnWawi, this.columnAmazon });
            this.listViewValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewValues.FullRowSelect = true;
            this.listViewValues.HideSelection = false;
            this.listViewValues.Name = "listViewValues";
            this.listViewValues.TabIndex = 1;
            this.listViewValues.View = System.Windows.Forms.View.Details;
            // 
            // columnKategorie
            // 
            this.columnKategorie.Width = 200;
            // 
            // columnWawi
            // 
            this.columnWawi.Width = 170;
            // 
            // columnAmazon
            // 
            this.columnAmazon.Width = 170;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonLoeschen);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(584, 40);
            this.panelButtons.TabIndex = 2;
            // 
            // buttonLoeschen
            // 
            this.buttonLoeschen.Name = "buttonLoeschen";
            this.buttonLoeschen.Size = new System.Drawing.Size(100, 28);
            this.buttonLoeschen.TabIndex = 0;
            // 
            // WawiToAmazonValueForm
            // 
            this.ClientSize = new System.Drawing.Size(584, 461);
            this.Controls.Add(this.listViewValues);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.dialogHeader);
            this.Name = "WawiToAmazonValueForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
