namespace melveFen.Forms.Amazon.AmazonListing
{
    partial class AmazonDotLiquidMappingRemoverForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private melveFen.WPF.DialogHeader.DialogHeader dialogHeader;
        private System.Windows.Forms.ListBox listBoxAmazonGroups;
        private System.Windows.Forms.FlowLayoutPanel panelButtons;
        private System.Windows.Forms.Button buttonSchliessen;
        private System.Windows.Forms.Button buttonVerknuepfungEntfernen;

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
            this.listBoxAmazonGroups = new System.Windows.Forms.ListBox();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonSchliessen = new System.Windows.Forms.Button();
            this.buttonVerknuepfungEntfernen = new System.Windows.Forms.Button();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // dialogHeader
            // 
            this.dialogHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.dialogHeader.Location = new System.Drawing.Point(0, 0);
            this.dialogHeader.Name = "dialogHeader";
            this.dialogHeader.Size = new System.Drawing.Size(484, 50);
            this.dialogHeader.TabIndex = 0;
            // 
            // listBoxAmazonGroups
            // 
            this.listBoxAmazonGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxAmazonGroups.Location = new System.Drawing.Point(0, 50);
            this.listBoxAmazonGroups.Name = "listBoxAmazonGroups";
            this.listBoxAmazonGroups.Size = new System.Drawing.Size(484, 271);
            this.listBoxAmazonGroups.TabIndex = 1;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonSchliessen);
            this.panelButtons.Controls.Add(this.buttonVerknuepfungEntfernen);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.panelButtons.Location = new System.Drawing.Point(0, 321);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(484, 40);
            this.panelButtons.TabIndex = 2;
            // 
            // buttonSchliessen
            // 
            this.buttonSchliessen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonSchliessen.Name = "buttonSchliessen";
            this.buttonSchliessen.Size = new System.Drawing.Size(100, 28);
            this.buttonSchliessen.TabIndex = 1;
            // 
            // buttonVerknuepfungEntfernen
            // 
            this.buttonVerknuepfungEntfernen.Name = "buttonVerknuepfungEntfernen";
            this.buttonVerknuepfungEntfernen.Size = new System.Drawing.Size(160, 28);
            this.buttonVerknuepfungEntfernen.TabIndex = 0;
            // 
            // AmazonDotLiquidMappingRemoverForm
            // 
            this.CancelButton = this.buttonSchliessen;
            this.ClientSize = new System.Drawing.Size(484, 361);
            this.Controls.Add(this.listBoxAmazonGroups);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.dialogHeader);
            this.Name = "AmazonDotLiquidMappingRemoverForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
