namespace talteNor
{
    partial class LvSelectColor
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
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnStandard = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lvSubColors = new talteNor.cylatroListView();
            this.lvSelectColors = new talteNor.cylatroListView();
            this.SuspendLayout();
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAbbrechen.Location = new System.Drawing.Point(581, 450);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(75, 23);
            this.btnAbbrechen.TabIndex = 1;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(500, 450);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "Speichern";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnStandard
            // 
            this.btnStandard.Location = new System.Drawing.Point(356, 450);
            this.btnStandard.Name = "btnStandard";
            this.btnStandard.Size = new System.Drawing.Size(138, 23);
            this.btnStandard.TabIndex = 2;
            this.btnStandard.Text = "Standard wiederherstellen";
            this.btnStandard.UseVisualStyleBackColor = true;
            this.btnStandard.Click += new System.EventHandler(this.btnStandard_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.FlatAppearance.BorderSize = 0;
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHelp.Location = new System.Drawing.Point(12, 12);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(23, 23);
            this.btnHelp.TabIndex = 3;
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 231);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Editierbare Farben:";
            // 
            // lvSubColors
            // 
            this.lvSubColors.AllowColumnReorder = true;
            this.lvSubColors.AutoresizeLastColumn = false;
            this.lvSubColors.ColorsAvailable = null;
            this.lvSubColors.ColorsEnabled = null;
            this.lvSubColors.DoubleClickActivation = false;
            this.lvSubColors.FullRowSelect = true;
            this.lvSubColors.GridLines = true;
            this.lvSubColors.HideSelection = false;
            this.lvSubColors.ListViewID = 1;
            this.lvSubColors.Location = new System.Drawing.Point(12, 250);
            this.lvSubColors.Name = "lvSubColors";
            this.lvSubColors.OptSQL = null;
            this.lvSubColors.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            this.lvSubColors.Size = new System.Drawing.Size(644, 194);
            this.lvSubColors.SQLFrame = null;
            this.lvSubColors.SummaryControl = null;
            this.lvSubColors.TabIndex = 3;
            this.lvSubColors.TabStop = false;
            this.lvSubColors.URLtoHelp = "";
            this.lvSubColors.UseCompatibleStateImageBehavior = false;
            this.lvSubColors.UseCopyContextMenu = false;
            this.lvSubColors.UseDatabase = false;
            this.lvSubColors.View = System.Windows.Forms.View.Details;
            this.lvSubColors.VisibleRows = 60;
            this.lvSubColors.SubItemClicked += new privaNix.SubItemEventHandler(this.lvSubColors_SubItemClicked);
            this.lvSubColors.DoubleClick += new System.EventHandler(this.lvSubColors_DoubleClick);
            // 
            // lvSelectColors
            // 
            this.lvSelectColors.AllowColumnReorder = true;
            this.lvSelectColors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvSelectColors.AutoresizeLastColumn = false;
            this.lvSelectColors.ColorsAvailable = null;
            this.lvSelectColors.ColorsEnabled = null;
            this.lvSelectColors.DoubleClickActivation = false;
            this.lvSelectColors.FullRowSelect = true;
            this.lvSelectColors.GridLines = true;
            this.lvSelectColors.HideSelection = false;
            this.lvSelectColors.ListViewID = 1;
            this.lvSelectColors.Location = new System.Drawing.Point(12, 41);
            this.lvSelectColors.Name = "lvSelectColors";
            this.lvSelectColors.OptSQL = null;
            this.lvSelectColors.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            this.lvSelectColors.Size = new System.Drawing.Size(644, 177);
            this.lvSelectColors.SQLFrame = null;
            this.lvSelectColors.SummaryControl = null;
            this.lvSelectColors.TabIndex = 0;
            this.lvSelectColors.TabStop = false;
            this.lvSelectColors.URLtoHelp = "";
            this.lvSelectColors.UseCompatibleStateImageBehavior = false;
            this.lvSelectColors.UseCopyContextMenu = false;
            this.lvSelectColors.UseDatabase = true;
            this.lvSelectColors.View = System.Windows.Forms.View.Details;
            this.lvSelectColors.VirtualMode = true;
            this.lvSelectColors.VisibleRows = 60;
            this.lvSelectColors.SubItemClicked += new privaNix.SubItemEventHandler(this.lvSelectColors_SubItemClicked);
            // 
            // LvSelectColor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(668, 485);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnStandard);
            this.Controls.Add(this.lvSubColors);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.lvSelectColors);
            this.MaximumSize = new System.Drawing.Size(684, 523);
            this.MinimumSize = new System.Drawing.Size(684, 523);
            this.Name = "LvSelectColor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Eigene Farben auswählen";
            this.KeyPreview = true;
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LvSelectColor_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private cylatroListView lvSelectColors;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.Button btnOK;
        private cylatroListView lvSubColors;
        private System.Windows.Forms.Button btnStandard;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Label label1;
    }
}
