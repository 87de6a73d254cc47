namespace melveFen.Forms.Amazon.PlattformVerwaltung {
    partial class AmazonAngeboteSelbstErstellt {
        private System.ComponentModel.IContainer components;
        private talteNor.cylatroComboBoxAmazon wbMarketplace;
        private talteNor.cylatroTextBox tbSucheArtikelnummer;
        private System.Windows.Forms.Panel pnlFilter;
        private System.Windows.Forms.Panel pnlButtons;
        private talteNor.cylatroListView lvAngeboteSelbst;
        private System.Windows.Forms.Label lblPosition;
        private talteNor.cylatroListView lvPosition;
        private talteNor.cylatroComboBoxAmazon cbPlattform;
        private System.Windows.Forms.Button bAngebot;
        private privaNix.cylatroIconButton bFilterRefresh;
        private System.Windows.Forms.Button bFilterSave;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AmazonAngeboteSelbstErstellt));
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.cbPlattform = new talteNor.cylatroComboBoxAmazon();
            this.tbSucheArtikelnummer = new talteNor.cylatroTextBox();
            this.wbMarketplace = new talteNor.cylatroComboBoxAmazon();
            this.bFilterRefresh = new privaNix.cylatroIconButton();
            this.bFilterSave = new System.Windows.Forms.Button();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.bAngebot = new System.Windows.Forms.Button();
            this.lblPosition = new System.Windows.Forms.Label();
            this.lvPosition = new talteNor.cylatroListView();
            this.lvAngeboteSelbst = new talteNor.cylatroListView();
            this.pnlFilter.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFilter
            // 
            this.pnlFilter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlFilter.BackColor = System.Drawing.SystemColors.Control;
            this.pnlFilter.Controls.Add(this.cbPlattform);
            this.pnlFilter.Controls.Add(this.tbSucheArtikelnummer);
            this.pnlFilter.Controls.Add(this.wbMarketplace);
            this.pnlFilter.Controls.Add(this.bFilterRefresh);
            this.pnlFilter.Controls.Add(this.bFilterSave);
            this.pnlFilter.Location = new System.Drawing.Point(2, 1);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(852, 34);
            this.pnlFilter.TabIndex = 3;
            // 
            // cbPlattform
            // 
            this.cbPlattform.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cbPlattform.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbPlattform.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPlattform.Filter = null;
            this.cbPlattform.FormattingEnabled = true;
            this.cbPlattform.ItemHeight = 17;
            this.cbPlattform.Location = new System.Drawing.Point(686, 5);
            this.cbPlattform.Name = "cbPlattform";
            this.cbPlattform.Size = new System.Drawing.Size(166, 23);
            this.cbPlattform.TabIndex = 4;
            this.cbPlattform.SelectionChangeCommitted += new System.EventHandler(this.cbPlattform_SelectionChangeCommitted);
            // 
            // tbSucheArtikelnummer
            // 
            this.tbSucheArtikelnummer.BackColor = System.Drawing.Color.White;
            this.tbSucheArtikelnummer.ExecuteSQLOnEmptyEnter = false;
            this.tbSucheArtikelnummer.Filter = null;
            this.tbSucheArtikelnummer.ForeColor = System.Drawing.Color.Gray;
            this.tbSucheArtikelnummer.initialValue = "Suche";
            this.tbSucheArtikelnummer.cylatroListViewEx = null;
            this.tbSucheArtikelnummer.Location = new System.Drawing.Point(28, 5);
            this.tbSucheArtikelnummer.Name = "tbSucheArtikelnummer";
            this.tbSucheArtikelnummer.Numeric = false;
            this.tbSucheArtikelnummer.OnlyThrowBeforeClicked = false;
            this.tbSucheArtikelnummer.Required = false;
            this.tbSucheArtikelnummer.Size = new System.Drawing.Size(178, 20);
            this.tbSucheArtikelnummer.TabIndex = 2;
            this.tbSucheArtikelnummer.Text = "Suche";
            this.tbSucheArtikelnummer.UseClearBox = true;
            this.tbSucheArtikelnummer.Validation = privaNix.ValidationType.None;
            this.tbSucheArtikelnummer.TextChanged += new System.EventHandler(this.tbSucheArtikelnummer_TextChanged);
            // 
            // wbMarketplace
            // 
            this.wbMarketplace.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.wbMarketplace.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.wbMarketplace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.wbMarketplace.Filter = null;
            this.wbMarketplace.FormattingEnabled = true;
            this.wbMarketplace.ItemHeight = 17;
            this.wbMarketplace.Location = new System.Drawing.Point(530, 5);
            this.wbMarketplace.Name = "wbMarketplace";
            this.wbMarketplace.Size = new System.Drawing.Size(150, 23);
            this.wbMarketplace.TabIndex = 3;
            this.wbMarketplace.SelectionChangeCommitted += new System.EventHandler(this.wbMarketplace_SelectionChangeCommitted);
            // 
            // bFilterRefresh
            // 
            this.bFilterRefresh.FlatAppearance.BorderSize = 0;
            this.bFilterRefresh.Image = (System.Drawing.Image)resources.GetObject("bFilterRefresh.Image");
            this.bFilterRefresh.Location = new System.Drawing.Point(211, 3);
            this.bFilterRefresh.Margin = new System.Windows.Forms.Padding(2);
            this.bFilterRefresh.Name = "bFilterRefresh";
            this.bFilterRefresh.Size = new System.Drawing.Size(23, 22);
            this.bFilterRefresh.TabIndex = 1;
            this.bFilterRefresh.ToolTip = "Filter zurücksetzen";
            this.bFilterRefresh.UseVisualStyleBackColor = true;
            this.bFilterRefresh.Click += new System.EventHandler(this.bFilterRefresh_Click);
            // 
            // bFilterSave
            // 
            this.bFilterSave.Enabled = false;
            this.bFilterSave.FlatAppearance.BorderSize = 0;
            this.bFilterSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bFilterSave.Image = (System.Drawing.Image)resources.GetObject("bFilterSave.Image");
            this.bFilterSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bFilterSave.Location = new System.Drawing.Point(0, 3);
            this.bFilterSave.Margin = new System.Windows.Forms.Padding(2);
            this.bFilterSave.Name = "bFilterSave";
            this.bFilterSave.Size = new System.Drawing.Size(23, 22);
            this.bFilterSave.TabIndex = 7;
            this.bFilterSave.UseVisualStyleBackColor = true;
            this.bFilterSave.Click += new System.EventHandler(this.bFilterSave_Click);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlButtons.BackColor = System.Drawing.SystemColors.Control;
            this.pnlButtons.Controls.Add(this.bAngebot);
            this.pnlButtons.Location = new System.Drawing.Point(2, 662);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(852, 29);
            this.pnlButtons.TabIndex = 4;
            // 
            // bAngebot
            // 
            this.bAngebot.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.bAngebot.Enabled = false;
            this.bAngebot.Location = new System.Drawing.Point(0, 0);
            this.bAngebot.Name = "bAngebot";
            this.bAngebot.Size = new System.Drawing.Size(193, 23);
            this.bAngebot.TabIndex = 6;
            this.bAngebot.Text = "Angebot bearbeiten";
            this.bAngebot.UseVisualStyleBackColor = true;
            this.bAngebot.Click += new System.EventHandler(this.Button_Click);
            // 
            // lblPosition
            // 
            this.lblPosition.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblPosition.AutoSize = true;
            this.lblPosition.Location = new System.Drawing.Point(9, 406);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(104, 13);
            this.lblPosition.TabIndex = 6;
            this.lblPosition.Text = "Positionen";
            // 
            // lvPosition
            // 
            this.lvPosition.AllowColumnReorder = true;
            this.lvPosition.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lvPosition.AutoresizeLastColumn = false;
            this.lvPosition.ColorsAvailable = null;
            this.lvPosition.ColorsEnabled = null;
            this.lvPosition.DoubleClickActivation = false;
            this.lvPosition.EditierbareTextBoxOhneEvent = false;
            this.lvPosition.FullRowSelect = true;
            this.lvPosition.GridLines = true;
            this.lvPosition.HideSelection = false;
            this.lvPosition.ListViewID = 1;
            this.lvPosition.Location = new System.Drawing.Point(2, 422);
            this.lvPosition.Name = "lvPosition";
            this.lvPosition.OptSQL = null;
            this.lvPosition.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.Available;
            this.lvPosition.Size = new System.Drawing.Size(852, 234);
            this.lvPosition.SQLFrame = null;
            this.lvPosition.SummaryControl = null;
            this.lvPosition.TabIndex = 5;
            this.lvPosition.URLtoHelp = "";
            this.lvPosition.UseCompatibleStateImageBehavior = false;
            this.lvPosition.UseCopyContextMenu = false;
            this.lvPosition.UseDatabase = true;
            this.lvPosition.View = System.Windows.Forms.View.Details;
            this.lvPosition.VirtualMode = true;
            this.lvPosition.VisibleRows = 60;
            // 
            // lvAngeboteSelbst
            // 
            this.lvAngeboteSelbst.AllowColumnReorder = true;
            this.lvAngeboteSelbst.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lvAngeboteSelbst.AutoresizeLastColumn = false;
            this.lvAngeboteSelbst.ColorsAvailable = null;
            this.lvAngeboteSelbst.ColorsEnabled = null;
            this.lvAngeboteSelbst.DoubleClickActivation = false;
            this.lvAngeboteSelbst.EditierbareTextBoxOhneEvent = false;
            this.lvAngeboteSelbst.FullRowSelect = true;
            this.lvAngeboteSelbst.GridLines = true;
            this.lvAngeboteSelbst.HideSelection = false;
            this.lvAngeboteSelbst.ListViewID = 1;
            this.lvAngeboteSelbst.Location = new System.Drawing.Point(2, 35);
            this.lvAngeboteSelbst.Name = "lvAngeboteSelbst";
            this.lvAngeboteSelbst.OptSQL = null;
            this.lvAngeboteSelbst.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.Available;
            this.lvAngeboteSelbst.Size = new System.Drawing.Size(852, 368);
            this.lvAngeboteSelbst.SQLFrame = null;
            this.lvAngeboteSelbst.SummaryControl = null;
            this.lvAngeboteSelbst.TabIndex = 0;
            this.lvAngeboteSelbst.URLtoHelp = "";
            this.lvAngeboteSelbst.UseCompatibleStateImageBehavior = false;
            this.lvAngeboteSelbst.UseCopyContextMenu = false;
            this.lvAngeboteSelbst.UseDatabase = true;
            this.lvAngeboteSelbst.View = System.Windows.Forms.View.Details;
            this.lvAngeboteSelbst.VirtualMode = true;
            this.lvAngeboteSelbst.VisibleRows = 60;
            this.lvAngeboteSelbst.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.AmazonAngeboteSelbstErstellt_MouseDoubleClick);
            // 
            // AmazonAngeboteSelbstErstellt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(857, 692);
            this.CloseOnEscape = false;
            this.ControlBox = false;
            this.Controls.Add(this.lvPosition);
            this.Controls.Add(this.lblPosition);
            this.Controls.Add(this.lvAngeboteSelbst);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.pnlFilter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AmazonAngeboteSelbstErstellt";
            this.ShowIcon = false;
            this.Text = "Selbst erstellte Angebote";
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
