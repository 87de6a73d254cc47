namespace melveFen.Forms.Amazon.PlattformVerwaltung
{
    partial class AmazonSelbsterstellteArtikel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private talteNor.cylatroListViewEx.cylatroListViewEx lvAmazonSebsterstellteArtikel;
        private System.Windows.Forms.Button btnErstellteArtikelBearbeiten;
        private talteNor.cylatroTextBox tbArtikel;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cbStatus;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cbAccount;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cbMarktplatz;
        private System.Windows.Forms.Button deleteItemButton;
        private System.Windows.Forms.Button prepareForAmazonButton;
        private privaNix.SplitButton createVorlagenSplitButton;
        private System.Windows.Forms.ContextMenuStrip configDirectoryContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem verzeichnisAuswählenToolStripMenuItem;
        private System.Windows.Forms.CheckBox showChildartikelCheckBox;


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AmazonSelbsterstellteArtikel));
            this.lvAmazonSebsterstellteArtikel = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.btnErstellteArtikelBearbeiten = new System.Windows.Forms.Button();
            this.cbStatus = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.cbAccount = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.cbMarktplatz = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.tbArtikel = new talteNor.cylatroTextBox();
            this.deleteItemButton = new System.Windows.Forms.Button();
            this.prepareForAmazonButton = new System.Windows.Forms.Button();
            this.createVorlagenSplitButton = new privaNix.SplitButton();
            this.configDirectoryContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.verzeichnisAuswählenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showChildartikelCheckBox = new System.Windows.Forms.CheckBox();
            this.configDirectoryContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvAmazonSebsterstellteArtikel
            // 
            this.lvAmazonSebsterstellteArtikel.AllowColumnReorder = true;
            this.lvAmazonSebsterstellteArtikel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvAmazonSebsterstellteArtikel.AutoEvents = true;
            this.lvAmazonSebsterstellteArtikel.AutoResizeLastColumn = false;
            this.lvAmazonSebsterstellteArtikel.DataCountSummary = "";
            this.lvAmazonSebsterstellteArtikel.DontMoveEditControl = false;
            this.lvAmazonSebsterstellteArtikel.DontUseNotEditableRows = false;
            this.lvAmazonSebsterstellteArtikel.EditableCellColor = System.Drawing.Color.LightPink;
            this.lvAmazonSebsterstellteArtikel.FilterVerunden = true;
            this.lvAmazonSebsterstellteArtikel.FullRowSelect = true;
            this.lvAmazonSebsterstellteArtikel.GridLines = true;
            this.lvAmazonSebsterstellteArtikel.HeaderImageWidth = 16;
            this.lvAmazonSebsterstellteArtikel.HelpButton = null;
            this.lvAmazonSebsterstellteArtikel.HelpURL = "http://help.example/wiki/Kategorie:Amazon";
            this.lvAmazonSebsterstellteArtikel.HelpURLMulti = null;
            this.lvAmazonSebsterstellteArtikel.HideSelection = false;
            this.lvAmazonSebsterstellteArtikel.InitalCheckedStatus = true;
            this.lvAmazonSebsterstellteArtikel.ItemHeight = 16;
            this.lvAmazonSebsterstellteArtikel.CYLATROCheckBoxes = false;
            this.lvAmazonSebsterstellteArtikel.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.lvAmazonSebsterstellteArtikel.cylatroObjectType = null;
            this.lvAmazonSebsterstellteArtikel.ListViewID = 0;
            this.lvAmazonSebsterstellteArtikel.Location = new System.Drawing.Point(2, 54);
            this.lvAmazonSebsterstellteArtikel.Name = "lvAmazonSebsterstellteArtikel";
            this.lvAmazonSebsterstellteArtikel.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("lvAmazonSebsterstellteArtikel.NotEditableRows")));
            this.lvAmazonSebsterstellteArtikel.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("lvAmazonSebsterstellteArtikel.OptSQL")));
            this.lvAmazonSebsterstellteArtikel.RefreshAllowed = true;
            this.lvAmazonSebsterstellteArtikel.SaveButton = null;
            this.lvAmazonSebsterstellteArtikel.SettingsColumnAvailable = default(mellaRel.StructsAndEnums.SettingsColumn);
            this.lvAmazonSebsterstellteArtikel.ShowEditToolTip = false;
            this.lvAmazonSebsterstellteArtikel.ShowEditToolTipDuration = 2000;
            this.lvAmazonSebsterstellteArtikel.Size = new System.Drawing.Size(852, 606);
            this.lvAmazonSebsterstellteArtikel.SQLFrame = null;
            this.lvAmazonSebsterstellteArtikel.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("lvAmazonSebsterstellteArtikel.SQLOverFill")));
            this.lvAmazonSebsterstellteArtikel.SummaryControl = null;
            this.lvAmazonSebsterstellteArtikel.TabIndex = 0;
            this.lvAmazonSebsterstellteArtikel.ToggleWhiteAndGray = false;
            this.lvAmazonSebsterstellteArtikel.TopConstraintForSqlMode = 0;
            this.lvAmazonSebsterstellteArtikel.UseCompatibleStateImageBehavior = false;
            this.lvAmazonSebsterstellteArtikel.View = System.Windows.Forms.View.Details;
            this.lvAmazonSebsterstellteArtikel.VirtualMode = true;
            this.lvAmazonSebsterstellteArtikel.VisibleRows = 60;
            // 
            // btnErstellteArtikelBearbeiten
            // 
            this.btnErstellteArtikelBearbeiten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnErstellteArtikelBearbeiten.AutoSize = true;
            this.btnErstellteArtikelBearbeiten.Location = new System.Drawing.Point(2, 667);
            this.btnErstellteArtikelBearbeiten.Name = "btnErstellteArtikelBearbeiten";
            this.btnErstellteArtikelBearbeiten.Size = new System.Drawing.Size(75, 23);
            this.btnErstellteArtikelBearbeiten.TabIndex = 1;
            this.btnErstellteArtikelBearbeiten.Text = "Bearbeiten";
            this.btnErstellteArtikelBearbeiten.UseVisualStyleBackColor = true;
            this.btnErstellteArtikelBearbeiten.Click += new System.EventHandler(this.btnErstellteArtikelBearbeiten_Click);
            // 
            // cbStatus
            // 
            this.cbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus.DropDownWidth = 180;
            this.cbStatus.FormattingEnabled = true;
            this.cbStatus.ItemHeight = 17;
            this.cbStatus.ListViewEx = null;
            this.cbStatus.Location = new System.Drawing.Point(302, 2);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(180, 23);
            this.cbStatus.TabIndex = 5;
            // 
            // cbAccount
            // 
            this.cbAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbAccount.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAccount.DropDownWidth = 180;
            this.cbAccount.FormattingEnabled = true;
            this.cbAccount.ItemHeight = 17;
            this.cbAccount.ListViewEx = null;
            this.cbAccount.Location = new System.Drawing.Point(488, 2);
            this.cbAccount.Name = "cbAccount";
            this.cbAccount.Size = new System.Drawing.Size(180, 23);
            this.cbAccount.TabIndex = 6;
            // 
            // cbMarktplatz
            // 
            this.cbMarktplatz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbMarktplatz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbMarktplatz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMarktplatz.DropDownWidth = 180;
            this.cbMarktplatz.FormattingEnabled = true;
            this.cbMarktplatz.ItemHeight = 17;
            this.cbMarktplatz.ListViewEx = null;
            this.cbMarktplatz.Location = new System.Drawing.Point(674, 2);
            this.cbMarktplatz.Name = "cbMarktplatz";
            this.cbMarktplatz.Size = new System.Drawing.Size(180, 23);
            this.cbMarktplatz.TabIndex = 7;
            // 
            // tbArtikel
            // 
            this.tbArtikel.BackColor = System.Drawing.Color.White;
            this.tbArtikel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbArtikel.CountDecimalPlaces = 0;
            this.tbArtikel.ExecuteSQLOnEmptyEnter = false;
            this.tbArtikel.Filter = null;
            this.tbArtikel.ForeColor = System.Drawing.Color.Gray;
            this.tbArtikel.initialValue = "ASIN, ISBN, ArtNr, EAN, Name";
            this.tbArtikel.cylatroListViewEx = null;
            this.tbArtikel.Location = new System.Drawing.Point(31, 3);
            this.tbArtikel.Name = "tbArtikel";
            this.tbArtikel.Numeric = false;
            this.tbArtikel.OnlyThrowBeforeClicked = false;
            this.tbArtikel.Required = false;
            this.tbArtikel.Size = new System.Drawing.Size(180, 20);
            this.tbArtikel.TabIndex = 4;
            this.tbArtikel.Text = "ASIN, ISBN, ArtNr, EAN, Name";
            this.tbArtikel.UseClearBox = true;
            this.tbArtikel.ValidateOnBlur = false;
            this.tbArtikel.Validation = privaNix.ValidationType.Alles;
            // 
            // deleteItemButton
            // 
            this.deleteItemButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.deleteItemButton.AutoSize = true;
            this.deleteItemButton.Location = new System.Drawing.Point(83, 667);
            this.deleteItemButton.Name = "deleteItemButton";
            this.deleteItemButton.Size = new System.Drawing.Size(75, 23);
            this.deleteItemButton.TabIndex = 2;
            this.deleteItemButton.Text = "Löschen";
            this.deleteItemButton.UseVisualStyleBackColor = true;
            this.deleteItemButton.Click += new System.EventHandler(this.deleteItemButton_Click);
            // 
            // prepareForAmazonButton
            // 
            this.prepareForAmazonButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.prepareForAmazonButton.AutoSize = true;
            this.prepareForAmazonButton.Location = new System.Drawing.Point(165, 667);
            this.prepareForAmazonButton.Name = "prepareForAmazonButton";
            this.prepareForAmazonButton.Size = new System.Drawing.Size(129, 23);
            this.prepareForAmazonButton.TabIndex = 8;
            this.prepareForAmazonButton.Text = "Produktseite erstellen";
            this.prepareForAmazonButton.UseVisualStyleBackColor = true;
            this.prepareForAmazonButton.Click += new System.EventHandler(this.prepareForAmazonButton_Click);
            // 
            // createVorlagenSplitButton
            // 
            this.createVorlagenSplitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.createVorlagenSplitButton.AutoSize = true;
            this.createVorlagenSplitButton.ContextMenuStrip = this.configDirectoryContextMenuStrip;
            this.createVorlagenSplitButton.Location = new System.Drawing.Point(302, 667);
            this.createVorlagenSplitButton.Name = "createVorlagenSplitButton";
            this.createVorlagenSplitButton.Size = new System.Drawing.Size(144, 23);
            this.createVorlagenSplitButton.SplitMenuStrip = this.configDirectoryContextMenuStrip;
            this.createVorlagenSplitButton.TabIndex = 9;
            this.createVorlagenSplitButton.Text = "Testvorlagen erzeugen";
            this.createVorlagenSplitButton.UseVisualStyleBackColor = true;
            this.createVorlagenSplitButton.Click += new System.EventHandler(this.createVorlagenButton_Click);
            // 
            // configDirectoryContextMenuStrip
            // 
            this.configDirectoryContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.verzeichnisAuswählenToolStripMenuItem});
            this.configDirectoryContextMenuStrip.Name = "configDirectoryContextMenuStrip";
            this.configDirectoryContextMenuStrip.Size = new System.Drawing.Size(193, 26);
            // 
            // verzeichnisAuswählenToolStripMenuItem
            // 
            this.verzeichnisAuswählenToolStripMenuItem.Name = "verzeichnisAuswählenToolStripMenuItem";
            this.verzeichnisAuswählenToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.verzeichnisAuswählenToolStripMenuItem.Text = "Verzeichnis auswählen";
            this.verzeichnisAuswählenToolStripMenuItem.Click += new System.EventHandler(this.verzeichnisAuswaehlenToolStripMenuItem_Click);
            // 
            // showChildartikelCheckBox
            // 
            this.showChildartikelCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.showChildartikelCheckBox.AutoSize = true;
            this.showChildartikelCheckBox.Location = new System.Drawing.Point(658, 31);
            this.showChildartikelCheckBox.Name = "showChildartikelCheckBox";
            this.showChildartikelCheckBox.Size = new System.Drawing.Size(187, 17);
            this.showChildartikelCheckBox.TabIndex = 10;
            this.showChildartikelCheckBox.Text = "Variationskombinationen anzeigen";
            this.showChildartikelCheckBox.UseVisualStyleBackColor = true;
            this.showChildartikelCheckBox.CheckedChanged += new System.EventHandler(this.showChildartikelCheckBox_CheckedChanged);
            // 
            // AmazonSelbsterstellteArtikel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(857, 692);
            this.Controls.Add(this.showChildartikelCheckBox);
            this.Controls.Add(this.createVorlagenSplitButton);
            this.Controls.Add(this.prepareForAmazonButton);
            this.Controls.Add(this.deleteItemButton);
            this.Controls.Add(this.tbArtikel);
            this.Controls.Add(this.cbMarktplatz);
            this.Controls.Add(this.cbAccount);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.btnErstellteArtikelBearbeiten);
            this.Controls.Add(this.lvAmazonSebsterstellteArtikel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AmazonSelbsterstellteArtikel";
            this.Text = "AmazonSelbsterstellteArtikel";
            this.configDirectoryContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
