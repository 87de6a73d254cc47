namespace melveFen.Forms.Amazon
{
    partial class AmazonRepricingFreischalten
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBoxBeschreibung;
        private System.Windows.Forms.Label labelInformationen;
        private System.Windows.Forms.Label labelWiki;
        private System.Windows.Forms.FlowLayoutPanel panelButtons;
        private System.Windows.Forms.Button buttonAbbrechen;
        private System.Windows.Forms.Button buttonFreischalten;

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
            this.groupBoxBeschreibung = new System.Windows.Forms.GroupBox();
            this.labelInformationen = new System.Windows.Forms.Label();
            this.labelWiki = new System.Windows.Forms.Label();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonAbbrechen = new System.Windows.Forms.Button();
            this.buttonFreischalten = new System.Windows.Forms.Button();
            this.groupBoxBeschreibung.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxBeschreibung
            // 
            this.groupBoxBeschreibung.Controls.Add(this.labelInformationen);
            this.groupBoxBeschreibung.Controls.Add(this.labelWiki);
            this.groupBoxBeschreibung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxBeschreibung.Name = "groupBoxBeschreibung";
            this.groupBoxBeschreibung.Padding = new System.Windows.Forms.Padding(8);
            this.groupBoxBeschreibung.TabIndex = 0;
            // 
            // labelInformationen
            // 
            this.labelInformationen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelInformationen.Name = "labelInformationen";
            this.labelInformationen.TabIndex = 0;
            // 
            // labelWiki
            // 
            this.labelWiki.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelWiki.Name = "labelWiki";
            this.labelWiki.Size = new System.Drawing.Size(404, 20);
            this.labelWiki.TabIndex = 1;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonAbbrechen);
            this.panelButtons.Controls.Add(this.buttonFreischalten);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(420, 40);
            this.panelButtons.TabIndex = 1;
            // 
            // buttonAbbrechen
            // 
            this.buttonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAbbrechen.Name = "buttonAbbrechen";
            this.buttonAbbrechen.Size = new System.Drawing.Size(100, 28);
            this.buttonAbbrechen.TabIndex = 1;
            // 
            // buttonFreischalten
            // 
            this.buttonFreischalten.Name = "buttonFreischalten";
            this.buttonFreischalten.Size = new System.Drawing.Size(120, 28);
            this.buttonFreischalten.TabIndex = 0;
            this.buttonFreischalten.Click += new System.EventHandler(this.buttonFreischalten_Click);
            // 
            // AmazonRepricingFreischalten
            // 
            this.CancelButton = this.buttonAbbrechen;
            this.ClientSize = new System.Drawing.Size(420, 220);
            this.Controls.Add(this.groupBoxBeschreibung);
            this.Controls.Add(this.panelButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AmazonRepricingFreischalten";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.groupBoxBeschreibung.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
