namespace melveFen.Forms.Amazon.PlattformVerwaltung
{
    partial class AmazonBestellungen
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Bereinigen aller verwendeten Ressourcen.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AmazonBestellungen));
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnFilterLoesen = new privaNix.cylatroIconButton();
            this.tbSucheBestellung = new talteNor.cylatroTextBox();
            this.tbSucheBestellPos = new talteNor.cylatroTextBox();
            this.cmbLimit = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.cmbStatus = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.cmbAccount = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.btnDetials = new System.Windows.Forms.Button();
            this.btnUebernehmen = new System.Windows.Forms.Button();
            this.btnLoeschen = new System.Windows.Forms.Button();
            this.btnVersandstatus = new System.Windows.Forms.Button();
            this.lblSummary = new System.Windows.Forms.Label();
            this.scListViewArea = new System.Windows.Forms.SplitContainer();
            this.lvBestellungen = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.cmsLVBestellung = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiUebernehmen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiVersandstatus = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.lvBestellPos = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.cmsLVBestellPos = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiVersand = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAngebot = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpenArtikel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.dtfDatum = new talteNor.cylatroListViewEx.Filter.cylatroListViewExDateTimeFilter();
            this.btnSellerCentral = new System.Windows.Forms.Button();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.tsmiWawiAuftragOeffnen = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.scListViewArea)).BeginInit();
            this.scListViewArea.Panel1.SuspendLayout();
            this.scListViewArea.Panel2.SuspendLayout();
            this.scListViewArea.SuspendLayout();
            this.cmsLVBestellung.SuspendLayout();
            this.cmsLVBestellPos.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHelp
            // 
            this.btnHelp.FlatAppearance.BorderSize = 0;
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHelp.Image = global::melveFen.Properties.Resources.help;
            this.btnHelp.Location = new System.Drawing.Point(2, 1);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(23, 23);
            this.btnHelp.TabIndex = 0;
            this.btnHelp.UseVisualStyleBackColor = true;
            // 
            // btnFilterLoesen
            // 
            this.btnFilterLoesen.FlatAppearance.BorderSize = 0;
            this.btnFilterLoesen.Image = ((System.Drawing.Image) (resources.GetObject("btnFilterLoesen.Image")));
            this.btnFilterLoesen.Location = new System.Drawing.Point(302, 1);
            this.btnFilterLoesen.Margin = new System.Windows.Forms.Padding(2);
            this.btnFilterLoesen.Name = "btnFilterLoesen";
            this.btnFilterLoesen.Size = new System.Drawing.Size(23, 22);
            this.btnFilterLoesen.TabIndex = 100;
            this.btnFilterLoesen.ToolTip = "Filter lösen";
            this.btnFilterLoesen.UseVisualStyleBackColor = true;
            this.btnFilterLoesen.Click += new System.EventHandler(this.btnFilterLoesen_Click);
            // 
            // tbSucheBestellung
            // 
            this.tbSucheBestellung.BackColor = System.Drawing.Color.White;
            this.tbSucheBestellung.CountDecimalPlaces = 0;
            this.tbSucheBestellung.ExecuteSQLOnEmptyEnter = false;
            this.tbSucheBestellung.Filter = null;
            this.tbSucheBestellung.ForeColor = System.Drawing.Color.Gray;
            this.tbSucheBestellung.initialValue = "BestellNr / Kunden / Empfänger";
            this.tbSucheBestellung.cylatroListViewEx = null;
            this.tbSucheBestellung.Location = new System.Drawing.Point(167, 3);
            this.tbSucheBestellung.Name = "tbSucheBestellung";
            this.tbSucheBestellung.Numeric = false;
            this.tbSucheBestellung.OnlyThrowBeforeClicked = false;
            this.tbSucheBestellung.Required = false;
            this.tbSucheBestellung.Size = new System.Drawing.Size(130, 20);
            this.tbSucheBestellung.TabIndex = 2;
            this.tbSucheBestellung.Text = "BestellNr / Kunden / Empfänger";
            this.tbSucheBestellung.UseClearBox = false;
            this.tbSucheBestellung.ValidateOnBlur = false;
            this.tbSucheBestellung.Validation = privaNix.ValidationType.Standart;
            // 
            // tbSucheBestellPos
            // 
            this.tbSucheBestellPos.BackColor = System.Drawing.Color.White;
            this.tbSucheBestellPos.CountDecimalPlaces = 0;
            this.tbSucheBestellPos.ExecuteSQLOnEmptyEnter = false;
            this.tbSucheBestellPos.Filter = null;
            this.tbSucheBestellPos.ForeColor = System.Drawing.Color.Gray;
            this.tbSucheBestellPos.initialValue = "Artikelsuche";
            this.tbSucheBestellPos.cylatroListViewEx = null;
            this.tbSucheBestellPos.Location = new System.Drawing.Point(31, 3);
            this.tbSucheBestellPos.Name = "tbSucheBestellPos";
            this.tbSucheBestellPos.Numeric = false;
            this.tbSucheBestellPos.OnlyThrowBeforeClicked = false;
            this.tbSucheBestellPos.Required = false;
            this.tbSucheBestellPos.Size = new System.Drawing.Size(130, 20);
            this.tbSucheBestellPos.TabIndex = 1;
            this.tbSucheBestellPos.Text = "Artikelsuche";
            this.tbSucheBestellPos.UseClearBox = false;
            this.tbSucheBestellPos.ValidateOnBlur = false;
            this.tbSucheBestellPos.Validation = privaNix.ValidationType.Standart;
            // 
            // cmbLimit
            // 
            this.cmbLimit.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbLimit.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLimit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLimit.FormattingEnabled = true;
            this.cmbLimit.ItemHeight = 17;
            this.cmbLimit.ListViewEx = null;
            this.cmbLimit.Location = new System.Drawing.Point(233, 3);
            this.cmbLimit.Name = "cmbLimit";
            this.cmbLimit.Size = new System.Drawing.Size(133, 23);
            this.cmbLimit.TabIndex = 102;
            // 
            // cmbStatus
            // 
            this.cmbStatus.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.ItemHeight = 17;
            this.cmbStatus.ListViewEx = null;
            this.cmbStatus.Location = new System.Drawing.Point(372, 3);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(150, 23);
            this.cmbStatus.TabIndex = 102;
            // 
            // cmbAccount
            // 
            this.cmbAccount.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbAccount.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccount.FormattingEnabled = true;
            this.cmbAccount.ItemHeight = 17;
            this.cmbAccount.ListViewEx = null;
            this.cmbAccount.Location = new System.Drawing.Point(528, 3);
            this.cmbAccount.Name = "cmbAccount";
            this.cmbAccount.Size = new System.Drawing.Size(150, 23);
            this.cmbAccount.TabIndex = 102;
            // 
            // btnDetials
            // 
            this.btnDetials.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDetials.Location = new System.Drawing.Point(100, 668);
            this.btnDetials.Name = "btnDetials";
            this.btnDetials.Size = new System.Drawing.Size(75, 23);
            this.btnDetials.TabIndex = 103;
            this.btnDetials.Text = "De&tails";
            this.btnDetials.UseVisualStyleBackColor = true;
            this.btnDetials.Click += new System.EventHandler(this.btnDetials_Click);
            // 
            // btnUebernehmen
            // 
            this.btnUebernehmen.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUebernehmen.Location = new System.Drawing.Point(2, 668);
            this.btnUebernehmen.Name = "btnUebernehmen";
            this.btnUebernehmen.Size = new System.Drawing.Size(92, 23);
            this.btnUebernehmen.TabIndex = 104;
            this.btnUebernehmen.Text = "Überne&hmen";
            this.btnUebernehmen.UseVisualStyleBackColor = true;
            this.btnUebernehmen.Click += new System.EventHandler(this.btnUebernehmen_Click);
            // 
            // btnLoeschen
            // 
            this.btnLoeschen.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLoeschen.Location = new System.Drawing.Point(181, 668);
            this.btnLoeschen.Name = "btnLoeschen";
            this.btnLoeschen.Size = new System.Drawing.Size(75, 23);
            this.btnLoeschen.TabIndex = 103;
            this.btnLoeschen.Text = "Lösch&en";
            this.btnLoeschen.UseVisualStyleBackColor = true;
            this.btnLoeschen.Click += new System.EventHandler(this.btnLoeschen_Click);
            // 
            // btnVersandstatus
            // 
            this.btnVersandstatus.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnVersandstatus.Location = new System.Drawing.Point(262, 668);
            this.btnVersandstatus.Name = "btnVersandstatus";
            this.btnVersandstatus.Size = new System.Drawing.Size(179, 23);
            this.btnVersandstatus.TabIndex = 103;
            this.btnVersandstatus.Text = "Versandstatus &manuell setzen";
            this.btnVersandstatus.UseVisualStyleBackColor = true;
            this.btnVersandstatus.Click += new System.EventHandler(this.btnVersandstatus_Click);
            // 
            // lblSummary
            // 
            this.lblSummary.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSummary.Location = new System.Drawing.Point(447, 668);
            this.lblSummary.Name = "lblSummary";
            this.lblSummary.Size = new System.Drawing.Size(407, 23);
            this.lblSummary.TabIndex = 105;
            this.lblSummary.Text = "cylatroSummary";
            this.lblSummary.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // scListViewArea
            // 
            this.scListViewArea.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scListViewArea.Location = new System.Drawing.Point(2, 28);
            this.scListViewArea.Name = "scListViewArea";
            this.scListViewArea.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scListViewArea.Panel1
            // 
            this.scListViewArea.Panel1.Controls.Add(this.lvBestellungen);
            // 
            // scListViewArea.Panel2
            // 
            this.scListViewArea.Panel2.Controls.Add(this.lvBestellPos);
            this.scListViewArea.Size = new System.Drawing.Size(852, 637);
            this.scListViewArea.SplitterDistance = 454;
            this.scListViewArea.TabIndex = 106;
            // 
            // lvBestellungen
            // 
            this.lvBestellungen.AllowColumnReorder = true;
            this.lvBestellungen.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvBestellungen.AutoEvents = true;
            this.lvBestellungen.AutoResizeLastColumn = false;
            this.lvBestellungen.ContextMenuStrip = this.cmsLVBestellung;
            this.lvBestellungen.DataCountSummary = "";
            this.lvBestellungen.DontMoveEditControl = false;
            this.lvBestellungen.DontUseNotEditableRows = false;
            this.lvBestellungen.EditableCellColor = System.Drawing.Color.LightPink;
            this.lvBestellungen.FilterVerunden = true;
            this.lvBestellungen.FullRowSelect = true;
            this.lvBestellungen.GridLines = true;
            this.lvBestellungen.HeaderImageWidth = 16;
            this.lvBestellungen.HelpButton = null;
            this.lvBestellungen.HelpURL = "http://guide.example/wiki/Kategorie:eazyAuction:Amazon";
            this.lvBestellungen.HelpURLMulti = null;
            this.lvBestellungen.HideSelection = false;
            this.lvBestellungen.InitalCheckedStatus = true;
            this.lvBestellungen.ItemHeight = 16;
            this.lvBestellungen.CYLATROCheckBoxes = false;
            this.lvBestellungen.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.lvBestellungen.cylatroObjectType = null;
            this.lvBestellungen.ListViewID = 0;
            this.lvBestellungen.Location = new System.Drawing.Point(2, 4);
            this.lvBestellungen.Name = "lvBestellungen";
            this.lvBestellungen.NotEditableRows = ((System.Collections.Generic.List<int>) (resources.GetObject("lvBestellungen.NotEditableRows")));
            this.lvBestellungen.OptSQL = ((System.Collections.Generic.List<string>) (resources.GetObject("lvBestellungen.OptSQL")));
            this.lvBestellungen.RefreshAllowed = true;
            this.lvBestellungen.SaveButton = null;
            this.lvBestellungen.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.cAll;
            this.lvBestellungen.ShowEditToolTip = false;
            this.lvBestellungen.ShowEditToolTipDuration = 2000;
            this.lvBestellungen.Size = new System.Drawing.Size(850, 447);
            this.lvBestellungen.SQLFrame = null;
            this.lvBestellungen.SQLOverFill = ((System.Collections.Generic.List<string>) (resources.GetObject("lvBestellungen.SQLOverFill")));
            this.lvBestellungen.SummaryControl = null;
            this.lvBestellungen.TabIndex = 0;
            this.lvBestellungen.ToggleWhiteAndGray = false;
            this.lvBestellungen.TopConstraintForSqlMode = 0;
            this.lvBestellungen.UseCompatibleStateImageBehavior = false;
            this.lvBestellungen.View = System.Windows.Forms.View.Details;
            this.lvBestellungen.VirtualMode = true;
            this.lvBestellungen.VisibleRows = 60;
            this.lvBestellungen.SelectedIndexChanged += new System.EventHandler(this.lvBestellungen_SelectedIndexChanged);
            this.lvBestellungen.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvBestellungen_MouseDoubleClick);
            // 
            // cmsLVBestellung
            // 
            this.cmsLVBestellung.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiUebernehmen,
            this.tsmiDetails,
            this.tsmiDelete,
            this.tsmiVersandstatus,
            this.tsmiShowOrder,
            this.tsmiWawiAuftragOeffnen,
            this.toolStripSeparator2});
            this.cmsLVBestellung.Name = "cmsLVBestellung";
            this.cmsLVBestellung.Size = new System.Drawing.Size(254, 164);
            this.cmsLVBestellung.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsLVBestellung_ItemClicked);
            // 
            // tsmiUebernehmen
            // 
            this.tsmiUebernehmen.Name = "tsmiUebernehmen";
            this.tsmiUebernehmen.Size = new System.Drawing.Size(253, 22);
            this.tsmiUebernehmen.Text = "Bestellung übernehmen";
            // 
            // tsmiDetails
            // 
            this.tsmiDetails.Name = "tsmiDetails";
            this.tsmiDetails.Size = new System.Drawing.Size(253, 22);
            this.tsmiDetails.Text = "Details öffnen";
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new System.Drawing.Size(253, 22);
            this.tsmiDelete.Text = "Bestellung löschen";
            // 
            // tsmiVersandstatus
            // 
            this.tsmiVersandstatus.Name = "tsmiVersandstatus";
            this.tsmiVersandstatus.Size = new System.Drawing.Size(253, 22);
            this.tsmiVersandstatus.Text = "Versandstatus manuell setzen";
            // 
            // tsmiShowOrder
            // 
            this.tsmiShowOrder.Name = "tsmiShowOrder";
            this.tsmiShowOrder.Size = new System.Drawing.Size(253, 22);
            this.tsmiShowOrder.Text = "Bestellung im Seller Central öffnen";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(250, 6);
            // 
            // lvBestellPos
            // 
            this.lvBestellPos.AllowColumnReorder = true;
            this.lvBestellPos.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvBestellPos.AutoEvents = true;
            this.lvBestellPos.AutoResizeLastColumn = false;
            this.lvBestellPos.ContextMenuStrip = this.cmsLVBestellPos;
            this.lvBestellPos.DataCountSummary = "";
            this.lvBestellPos.DontMoveEditControl = false;
            this.lvBestellPos.DontUseNotEditableRows = false;
            this.lvBestellPos.EditableCellColor = System.Drawing.Color.LightPink;
            this.lvBestellPos.FilterVerunden = true;
            this.lvBestellPos.FullRowSelect = true;
            this.lvBestellPos.GridLines = true;
            this.lvBestellPos.HeaderImageWidth = 16;
            this.lvBestellPos.HelpButton = null;
            this.lvBestellPos.HelpURL = "http://guide.example/wiki/Kategorie:eazyAuction:Amazon";
            this.lvBestellPos.HelpURLMulti = null;
            this.lvBestellPos.HideSelection = false;
            this.lvBestellPos.InitalCheckedStatus = true;
            this.lvBestellPos.ItemHeight = 16;
            this.lvBestellPos.CYLATROCheckBoxes = false;
            this.lvBestellPos.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.lvBestellPos.cylatroObjectType = null;
            this.lvBestellPos.ListViewID = 0;
            this.lvBestellPos.Location = new System.Drawing.Point(0, 0);
            this.lvBestellPos.Name = "lvBestellPos";
            this.lvBestellPos.NotEditableRows = ((System.Collections.Generic.List<int>) (resources.GetObject("lvBestellPos.NotEditableRows")));
            this.lvBestellPos.OptSQL = ((System.Collections.Generic.List<string>) (resources.GetObject("lvBestellPos.OptSQL")));
            this.lvBestellPos.RefreshAllowed = true;
            this.lvBestellPos.SaveButton = null;
            this.lvBestellPos.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.cAll;
            this.lvBestellPos.ShowEditToolTip = false;
            this.lvBestellPos.ShowEditToolTipDuration = 2000;
            this.lvBestellPos.Size = new System.Drawing.Size(852, 179);
            this.lvBestellPos.SQLFrame = null;
            this.lvBestellPos.SQLOverFill = ((System.Collections.Generic.List<string>) (resources.GetObject("lvBestellPos.SQLOverFill")));
            this.lvBestellPos.SummaryControl = null;
            this.lvBestellPos.TabIndex = 0;
            this.lvBestellPos.ToggleWhiteAndGray = false;
            this.lvBestellPos.TopConstraintForSqlMode = 0;
            this.lvBestellPos.UseCompatibleStateImageBehavior = false;
            this.lvBestellPos.View = System.Windows.Forms.View.Details;
            this.lvBestellPos.VirtualMode = true;
            this.lvBestellPos.VisibleRows = 60;
            // 
            // cmsLVBestellPos
            // 
            this.cmsLVBestellPos.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiVersand,
            this.tsmiAngebot,
            this.tsmiOpenArtikel,
            this.toolStripSeparator1});
            this.cmsLVBestellPos.Name = "cmsLVBestellPos";
            this.cmsLVBestellPos.Size = new System.Drawing.Size(230, 76);
            this.cmsLVBestellPos.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsLVBestellPos_ItemClicked);
            // 
            // tsmiVersand
            // 
            this.tsmiVersand.Name = "tsmiVersand";
            this.tsmiVersand.Size = new System.Drawing.Size(229, 22);
            this.tsmiVersand.Text = "Versandstatus manuell setzen";
            // 
            // tsmiAngebot
            // 
            this.tsmiAngebot.Name = "tsmiAngebot";
            this.tsmiAngebot.Size = new System.Drawing.Size(229, 22);
            this.tsmiAngebot.Text = "Angebot aufrufen";
            // 
            // tsmiOpenArtikel
            // 
            this.tsmiOpenArtikel.Name = "tsmiOpenArtikel";
            this.tsmiOpenArtikel.Size = new System.Drawing.Size(229, 22);
            this.tsmiOpenArtikel.Text = "Artikel öffnen";
            this.tsmiOpenArtikel.Click += new System.EventHandler(this.tsmiOpenArtikel_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(226, 6);
            // 
            // dtfDatum
            // 
            this.dtfDatum.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtfDatum.DateFormat = talteNor.cylatroListViewEx.Filter.cylatroListViewExDateTimeFilter.ZeitraumModus.Alle;
            this.dtfDatum.DateOnly = false;
            this.dtfDatum.ListView = null;
            this.dtfDatum.Location = new System.Drawing.Point(684, 1);
            this.dtfDatum.MaximumSize = new System.Drawing.Size(900, 30);
            this.dtfDatum.MinimumSize = new System.Drawing.Size(170, 30);
            this.dtfDatum.Name = "dtfDatum";
            this.dtfDatum.Size = new System.Drawing.Size(170, 30);
            this.dtfDatum.TabIndex = 101;
            this.dtfDatum.ValueSelected = new System.DateTime(2013, 3, 7, 9, 43, 8, 313);
            // 
            // btnSellerCentral
            // 
            this.btnSellerCentral.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSellerCentral.Location = new System.Drawing.Point(447, 668);
            this.btnSellerCentral.Name = "btnSellerCentral";
            this.btnSellerCentral.Size = new System.Drawing.Size(183, 23);
            this.btnSellerCentral.TabIndex = 107;
            this.btnSellerCentral.Text = "Bestellung im Seller Central öffnen";
            this.btnSellerCentral.UseVisualStyleBackColor = true;
            this.btnSellerCentral.Click += new System.EventHandler(this.btnSellerCentral_Click);
            // 
            // tsmiWawiAuftragOeffnen
            // 
            this.tsmiWawiAuftragOeffnen.Name = "tsmiWawiAuftragOeffnen";
            this.tsmiWawiAuftragOeffnen.Size = new System.Drawing.Size(253, 22);
            this.tsmiWawiAuftragOeffnen.Text = "Wawi Auftrag öffnen";
            // 
            // AmazonBestellungen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(857, 692);
            this.CloseOnEscape = false;
            this.Controls.Add(this.btnSellerCentral);
            this.Controls.Add(this.scListViewArea);
            this.Controls.Add(this.lblSummary);
            this.Controls.Add(this.btnUebernehmen);
            this.Controls.Add(this.btnVersandstatus);
            this.Controls.Add(this.btnLoeschen);
            this.Controls.Add(this.btnDetials);
            this.Controls.Add(this.cmbAccount);
            this.Controls.Add(this.cmbStatus);
            this.Controls.Add(this.cmbLimit);
            this.Controls.Add(this.dtfDatum);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.tbSucheBestellPos);
            this.Controls.Add(this.btnFilterLoesen);
            this.Controls.Add(this.tbSucheBestellung);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AmazonBestellungen";
            this.Text = "AmazonBestellungenEx";
            this.ResizeEnd += new System.EventHandler(this.AmazonBestellungenEx_ResizeEnd);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AmazonBestellungenEx_KeyPress);
            this.scListViewArea.Panel1.ResumeLayout(false);
            this.scListViewArea.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scListViewArea)).EndInit();
            this.scListViewArea.ResumeLayout(false);
            this.cmsLVBestellung.ResumeLayout(false);
            this.cmsLVBestellPos.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private talteNor.cylatroListViewEx.cylatroListViewEx lvBestellungen;
        private System.Windows.Forms.Button btnHelp;
        private privaNix.cylatroIconButton btnFilterLoesen;
        private talteNor.cylatroTextBox tbSucheBestellung;
        private talteNor.cylatroTextBox tbSucheBestellPos;
        private talteNor.cylatroListViewEx.Filter.cylatroListViewExDateTimeFilter dtfDatum;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cmbLimit;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cmbStatus;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cmbAccount;
        private System.Windows.Forms.Button btnDetials;
        private System.Windows.Forms.Button btnUebernehmen;
        private System.Windows.Forms.Button btnLoeschen;
        private System.Windows.Forms.Button btnVersandstatus;
        private System.Windows.Forms.Label lblSummary;
        private System.Windows.Forms.SplitContainer scListViewArea;
        private talteNor.cylatroListViewEx.cylatroListViewEx lvBestellPos;
        private System.Windows.Forms.ContextMenuStrip cmsLVBestellung;
        private System.Windows.Forms.ContextMenuStrip cmsLVBestellPos;
        private System.Windows.Forms.ToolStripMenuItem tsmiUebernehmen;
        private System.Windows.Forms.ToolStripMenuItem tsmiDetails;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private System.Windows.Forms.ToolStripMenuItem tsmiVersandstatus;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmiVersand;
        private System.Windows.Forms.ToolStripMenuItem tsmiAngebot;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Button btnSellerCentral;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowOrder;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpenArtikel;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.ToolStripMenuItem tsmiWawiAuftragOeffnen;
    }
}
