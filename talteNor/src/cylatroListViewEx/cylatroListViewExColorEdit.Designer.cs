namespace talteNor.cylatroListViewEx
{
    partial class cylatroListViewExColorEdit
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(cylatroListViewExColorEdit));
            this.pnlFooter = new privaNix.cylatroDialogFooter();
            this.pnlHeader = new privaNix.cylatroDialogHeader();
            this.scInhalt = new System.Windows.Forms.SplitContainer();
            this.lvColors = new cylatroListViewEx();
            this.lvSubColors = new cylatroListViewEx();
            this.gbOptions = new System.Windows.Forms.GroupBox();
            this.cbAllComputers = new System.Windows.Forms.CheckBox();
            this.cbBenutzer = new cylatroListViewExFilterComboBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.scInhalt)).BeginInit();
            this.scInhalt.Panel1.SuspendLayout();
            this.scInhalt.Panel2.SuspendLayout();
            this.scInhalt.SuspendLayout();
            this.gbOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFooter
            // 
            this.pnlFooter.BackColor = System.Drawing.SystemColors.Control;
            this.pnlFooter.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("pnlFooter.Buttons"))));
            this.pnlFooter.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("pnlFooter.Buttons1"))));
            this.pnlFooter.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("pnlFooter.Buttons2"))));
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 418);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(690, 45);
            this.pnlFooter.TabIndex = 0;
            this.pnlFooter.Text = "cylatroDialogFooter1";
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.Description = "Hier können Sie die Farben verwalten";
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.HelpImage = null;
            this.pnlHeader.HelpText = "Hilfe";
            this.pnlHeader.HelpUrl = "";
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(690, 50);
            this.pnlHeader.TabIndex = 1;
            this.pnlHeader.Text = "Farben einstellen";
            this.pnlHeader.TextImage = global::talteNor.Properties.Resources.Wawi_Color_Konfig;
            this.pnlHeader.TextResourceName = "";
            // 
            // scInhalt
            // 
            this.scInhalt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scInhalt.Location = new System.Drawing.Point(0, 120);
            this.scInhalt.Name = "scInhalt";
            this.scInhalt.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scInhalt.Panel1
            // 
            this.scInhalt.Panel1.Controls.Add(this.lvColors);
            // 
            // scInhalt.Panel2
            // 
            this.scInhalt.Panel2.Controls.Add(this.lvSubColors);
            this.scInhalt.Size = new System.Drawing.Size(690, 296);
            this.scInhalt.SplitterDistance = 148;
            this.scInhalt.TabIndex = 2;
            // 
            // lvColors
            // 
            this.lvColors.AllowColumnReorder = true;
            this.lvColors.AutoEvents = true;
            this.lvColors.AutoResizeLastColumn = false;
            this.lvColors.DataCountSummary = "";
            this.lvColors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvColors.DontMoveEditControl = false;
            this.lvColors.DontUseNotEditableRows = false;
            this.lvColors.EditableCellColor = System.Drawing.Color.LightPink;
            this.lvColors.FilterVerunden = true;
            this.lvColors.FullRowSelect = true;
            this.lvColors.GridLines = true;
            this.lvColors.HeaderImageWidth = 16;
            this.lvColors.HelpButton = null;
            this.lvColors.HelpURL = "http://wiki.example/";
            this.lvColors.HelpURLMulti = null;
            this.lvColors.HideSelection = false;
            this.lvColors.InitalCheckedStatus = true;
            this.lvColors.ItemHeight = 16;
            this.lvColors.CYLATROCheckBoxes = false;
            this.lvColors.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.lvColors.cylatroObjectType = null;
            this.lvColors.ListViewID = 0;
            this.lvColors.Location = new System.Drawing.Point(0, 0);
            this.lvColors.MultiSelect = false;
            this.lvColors.Name = "lvColors";
            this.lvColors.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("lvColors.NotEditableRows")));
            this.lvColors.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("lvColors.OptSQL")));
            this.lvColors.RefreshAllowed = true;
            this.lvColors.SaveButton = null;
            this.lvColors.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            this.lvColors.ShowEditToolTip = false;
            this.lvColors.ShowEditToolTipDuration = 2000;
            this.lvColors.Size = new System.Drawing.Size(690, 148);
            this.lvColors.SQLFrame = null;
            this.lvColors.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("lvColors.SQLOverFill")));
            this.lvColors.SummaryControl = null;
            this.lvColors.TabIndex = 0;
            this.lvColors.ToggleWhiteAndGray = false;
            this.lvColors.UseCompatibleStateImageBehavior = false;
            this.lvColors.View = System.Windows.Forms.View.Details;
            this.lvColors.VirtualMode = true;
            this.lvColors.VisibleRows = 60;
            this.lvColors.SelectedIndexChanged += new System.EventHandler(this.lvColors_SelectedIndexChanged);
            // 
            // lvSubColors
            // 
            this.lvSubColors.AllowColumnReorder = true;
            this.lvSubColors.AutoEvents = true;
            this.lvSubColors.AutoResizeLastColumn = false;
            this.lvSubColors.DataCountSummary = "";
            this.lvSubColors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSubColors.DontMoveEditControl = false;
            this.lvSubColors.DontUseNotEditableRows = false;
            this.lvSubColors.EditableCellColor = System.Drawing.Color.LightPink;
            this.lvSubColors.FilterVerunden = true;
            this.lvSubColors.FullRowSelect = true;
            this.lvSubColors.GridLines = true;
            this.lvSubColors.HeaderImageWidth = 16;
            this.lvSubColors.HelpButton = null;
            this.lvSubColors.HelpURL = "http://wiki.example/";
            this.lvSubColors.HelpURLMulti = null;
            this.lvSubColors.HideSelection = false;
            this.lvSubColors.InitalCheckedStatus = true;
            this.lvSubColors.ItemHeight = 16;
            this.lvSubColors.CYLATROCheckBoxes = false;
            this.lvSubColors.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.lvSubColors.cylatroObjectType = null;
            this.lvSubColors.ListViewID = 0;
            this.lvSubColors.Location = new System.Drawing.Point(0, 0);
            this.lvSubColors.Name = "lvSubColors";
            this.lvSubColors.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("lvSubColors.NotEditableRows")));
            this.lvSubColors.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("lvSubColors.OptSQL")));
            this.lvSubColors.RefreshAllowed = true;
            this.lvSubColors.SaveButton = null;
            this.lvSubColors.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            this.lvSubColors.ShowEditToolTip = false;
            this.lvSubColors.ShowEditToolTipDuration = 2000;
            this.lvSubColors.Size = new System.Drawing.Size(690, 144);
            this.lvSubColors.SQLFrame = null;
            this.lvSubColors.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("lvSubColors.SQLOverFill")));
            this.lvSubColors.SummaryControl = null;
            this.lvSubColors.TabIndex = 0;
            this.lvSubColors.ToggleWhiteAndGray = false;
            this.lvSubColors.UseCompatibleStateImageBehavior = false;
            this.lvSubColors.View = System.Windows.Forms.View.Details;
            this.lvSubColors.VirtualMode = true;
            this.lvSubColors.VisibleRows = 60;
            this.lvSubColors.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvSubColors_MouseDoubleClick);
            // 
            // gbOptions
            // 
            this.gbOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbOptions.Controls.Add(this.cbAllComputers);
            this.gbOptions.Controls.Add(this.cbBenutzer);
            this.gbOptions.Controls.Add(this.label1);
            this.gbOptions.Location = new System.Drawing.Point(0, 53);
            this.gbOptions.Name = "gbOptions";
            this.gbOptions.Size = new System.Drawing.Size(690, 61);
            this.gbOptions.TabIndex = 3;
            this.gbOptions.TabStop = false;
            this.gbOptions.Text = "Optionen:";
            // 
            // cbAllComputers
            // 
            this.cbAllComputers.AutoSize = true;
            this.cbAllComputers.Location = new System.Drawing.Point(23, 42);
            this.cbAllComputers.Name = "cbAllComputers";
            this.cbAllComputers.Size = new System.Drawing.Size(283, 17);
            this.cbAllComputers.TabIndex = 5;
            this.cbAllComputers.Text = "Diese Einstellung für alle Rechner speichern / resetten";
            this.cbAllComputers.UseVisualStyleBackColor = true;
            // 
            // cbBenutzer
            // 
            this.cbBenutzer.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbBenutzer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBenutzer.FormattingEnabled = true;
            this.cbBenutzer.ItemHeight = 17;
            this.cbBenutzer.ListViewEx = null;
            this.cbBenutzer.Location = new System.Drawing.Point(181, 13);
            this.cbBenutzer.Name = "cbBenutzer";
            this.cbBenutzer.Size = new System.Drawing.Size(200, 23);
            this.cbBenutzer.TabIndex = 4;
            this.cbBenutzer.SelectedIndexChanged += new System.EventHandler(this.cbBenutzer_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(169, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Einstellungen ändern für Benutzer:";
            // 
            // cylatroListViewExColorEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(690, 463);
            this.Controls.Add(this.gbOptions);
            this.Controls.Add(this.scInhalt);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.pnlFooter);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(706, 501);
            this.Name = "cylatroListViewExColorEdit";
            this.Text = "Farben verwalten";
            this.scInhalt.Panel1.ResumeLayout(false);
            this.scInhalt.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scInhalt)).EndInit();
            this.scInhalt.ResumeLayout(false);
            this.gbOptions.ResumeLayout(false);
            this.gbOptions.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private privaNix.cylatroDialogFooter pnlFooter;
        private privaNix.cylatroDialogHeader pnlHeader;
        private System.Windows.Forms.SplitContainer scInhalt;
        private System.Windows.Forms.GroupBox gbOptions;
        private System.Windows.Forms.CheckBox cbAllComputers;
        private cylatroListViewExFilterComboBox cbBenutzer;
        private System.Windows.Forms.Label label1;
        private cylatroListViewEx lvColors;
        private cylatroListViewEx lvSubColors;
    }
}
