namespace melveFen.Forms.Amazon.PlattformVerwaltung
{
    partial class AmazonAngebote
    {
        private System.ComponentModel.IContainer components;
        private talteNor.cylatroTextBox tbSuche;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cmbAccount;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cmbMarktplatz;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cmbLagerbestand;
        private System.Windows.Forms.Button btnAngebotdetails;
        private System.Windows.Forms.Button btnAngebotAufrufen;
        private System.Windows.Forms.Button btnAusSortimentEntfernen;
        private System.Windows.Forms.Button btnPreiskalkulation;
        private System.Windows.Forms.Button btnAufAnderenMarktplaetzenEinstellen;
        private talteNor.cylatroListViewEx.cylatroListViewEx lvAngebot;
        private System.Windows.Forms.Label lblSummary;
        private System.Windows.Forms.ContextMenuStrip cmsLVAngebot;
        private System.Windows.Forms.ToolStripMenuItem tsmiRemoveAngebot;
        private System.Windows.Forms.ToolStripMenuItem tsmiRemoveDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmiBestandVerfuegbar;
        private System.Windows.Forms.ToolStripMenuItem tsmiMaxBestandNeuOhneLager;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeleteMaxBestandNeu;
        private System.Windows.Forms.ToolStripMenuItem tsmiAsinInArtikel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmiChangeVerfDat;
        private System.Windows.Forms.ToolStripMenuItem tsmiEditBearbeitungszeit;
        private System.Windows.Forms.ToolStripMenuItem tsmiEditZustandstext;
        private System.Windows.Forms.ToolStripMenuItem tsmiSetVersandkosten;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem tsmiAndereMarktplaetze;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem tsmiCreateArtikel;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowArtikel;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeleteVersand;
        private System.Windows.Forms.Button btnCreateWawiArtikel;
        private System.Windows.Forms.ToolStripMenuItem tsmiAPAActivate;
        private System.Windows.Forms.ToolStripMenuItem tsmiAPADeactivate;
        private System.Windows.Forms.ToolStripMenuItem tsmiAPARules;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.Button btnActivateAPA;
        private System.Windows.Forms.Button btnDeactivateAPA;
        private System.Windows.Forms.Button btnAPARules;
        private privaNix.cylatroIconButton btnFilterLoesen;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpenAngebot;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpenBrowser;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiMaxBestandNeuEdit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AmazonAngebote));
            this.btnAngebotdetails = new System.Windows.Forms.Button();
            this.btnAngebotAufrufen = new System.Windows.Forms.Button();
            this.btnAusSortimentEntfernen = new System.Windows.Forms.Button();
            this.btnPreiskalkulation = new System.Windows.Forms.Button();
            this.btnAufAnderenMarktplaetzenEinstellen = new System.Windows.Forms.Button();
            this.lblSummary = new System.Windows.Forms.Label();
            this.lvAngebot = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.cmsLVAngebot = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiOpenAngebot = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpenBrowser = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiRemoveAngebot = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRemoveDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiBestandVerfuegbar = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMaxBestandNeuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMaxBestandNeuOhneLager = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeleteMaxBestandNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAsinInArtikel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCreateArtikel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowArtikel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiChangeVerfDat = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEditBearbeitungszeit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEditZustandstext = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSetVersandkosten = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeleteVersand = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiAndereMarktplaetze = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiAPAActivate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAPADeactivate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAPARules = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.cmbLagerbestand = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.cmbMarktplatz = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.cmbAccount = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.tbSuche = new talteNor.cylatroTextBox();
            this.btnCreateWawiArtikel = new System.Windows.Forms.Button();
            this.btnActivateAPA = new System.Windows.Forms.Button();
            this.btnDeactivateAPA = new System.Windows.Forms.Button();
            this.btnAPARules = new System.Windows.Forms.Button();
            this.btnFilterLoesen = new privaNix.cylatroIconButton();
            this.cmsLVAngebot.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAngebotdetails
            // 
            this.btnAngebotdetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAngebotdetails.Location = new System.Drawing.Point(2, 667);
            this.btnAngebotdetails.Name = "btnAngebotdetails";
            this.btnAngebotdetails.Size = new System.Drawing.Size(105, 23);
            this.btnAngebotdetails.TabIndex = 3;
            this.btnAngebotdetails.Text = "An&gebotdetails";
            this.btnAngebotdetails.UseVisualStyleBackColor = true;
            this.btnAngebotdetails.Click += new System.EventHandler(this.btnAngebotdetails_Click);
            // 
            // btnAngebotAufrufen
            // 
            this.btnAngebotAufrufen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAngebotAufrufen.Location = new System.Drawing.Point(113, 667);
            this.btnAngebotAufrufen.Name = "btnAngebotAufrufen";
            this.btnAngebotAufrufen.Size = new System.Drawing.Size(105, 23);
            this.btnAngebotAufrufen.TabIndex = 3;
            this.btnAngebotAufrufen.Text = "A&ngebot aufrufen";
            this.btnAngebotAufrufen.UseVisualStyleBackColor = true;
            this.btnAngebotAufrufen.Click += new System.EventHandler(this.btnAngebotAufrufen_Click);
            // 
            // btnAusSortimentEntfernen
            // 
            this.btnAusSortimentEntfernen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAusSortimentEntfernen.Location = new System.Drawing.Point(224, 667);
            this.btnAusSortimentEntfernen.Name = "btnAusSortimentEntfernen";
            this.btnAusSortimentEntfernen.Size = new System.Drawing.Size(144, 23);
            this.btnAusSortimentEntfernen.TabIndex = 3;
            this.btnAusSortimentEntfernen.Text = "Aus Sortiment &entfernen";
            this.btnAusSortimentEntfernen.UseVisualStyleBackColor = true;
            this.btnAusSortimentEntfernen.Click += new System.EventHandler(this.btnAusSortimentEntfernen_Click);
            // 
            // btnPreiskalkulation
            // 
            this.btnPreiskalkulation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPreiskalkulation.Location = new System.Drawing.Point(374, 667);
            this.btnPreiskalkulation.Name = "btnPreiskalkulation";
            this.btnPreiskalkulation.Size = new System.Drawing.Size(100, 23);
            this.btnPreiskalkulation.TabIndex = 3;
            this.btnPreiskalkulation.Text = "&Preiskalkulation";
            this.btnPreiskalkulation.UseVisualStyleBackColor = true;
            this.btnPreiskalkulation.Click += new System.EventHandler(this.btnPreiskalkulation_Click);
            // 
            // btnAufAnderenMarktplaetzenEinstellen
            // 
            this.btnAufAnderenMarktplaetzenEinstellen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAufAnderenMarktplaetzenEinstellen.Location = new System.Drawing.Point(480, 667);
            this.btnAufAnderenMarktplaetzenEinstellen.Name = "btnAufAnderenMarktplaetzenEinstellen";
            this.btnAufAnderenMarktplaetzenEinstellen.Size = new System.Drawing.Size(152, 23);
            this.btnAufAnderenMarktplaetzenEinstellen.TabIndex = 3;
            this.btnAufAnderenMarktplaetzenEinstellen.Text = "Auf anderen &MP einstellen";
            this.btnAufAnderenMarktplaetzenEinstellen.UseVisualStyleBackColor = true;
            this.btnAufAnderenMarktplaetzenEinstellen.Click += new System.EventHandler(this.btnAufAnderenMarktplaetzenEinstellen_Click);
            // 
            // lblSummary
            // 
            this.lblSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSummary.Location = new System.Drawing.Point(489, 643);
            this.lblSummary.Name = "lblSummary";
            this.lblSummary.Size = new System.Drawing.Size(365, 14);
            this.lblSummary.TabIndex = 5;
            this.lblSummary.Text = "cylatroSummary";
            this.lblSummary.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lvAngebot
            // 
            this.lvAngebot.AllowColumnReorder = true;
            this.lvAngebot.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvAngebot.AutoEvents = true;
            this.lvAngebot.AutoResizeLastColumn = false;
            this.lvAngebot.ContextMenuStrip = this.cmsLVAngebot;
            this.lvAngebot.DataCountSummary = "";
            this.lvAngebot.DontMoveEditControl = false;
            this.lvAngebot.DontUseNotEditableRows = false;
            this.lvAngebot.EditableCellColor = System.Drawing.Color.LightPink;
            this.lvAngebot.FilterVerunden = true;
            this.lvAngebot.FullRowSelect = true;
            this.lvAngebot.GridLines = true;
            this.lvAngebot.HeaderImageWidth = 16;
            this.lvAngebot.HelpButton = null;
            this.lvAngebot.HelpURL = "http://guide.example/Kategorie:eazyAuction:Amazon";
            this.lvAngebot.HelpURLMulti = null;
            this.lvAngebot.HideSelection = false;
            this.lvAngebot.InitalCheckedStatus = true;
            this.lvAngebot.ItemHeight = 16;
            this.lvAngebot.CYLATROCheckBoxes = false;
            this.lvAngebot.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.lvAngebot.cylatroObjectType = null;
            this.lvAngebot.ListViewID = 0;
            this.lvAngebot.Location = new System.Drawing.Point(2, 30);
            this.lvAngebot.Name = "lvAngebot";
            this.lvAngebot.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("lvAngebot.NotEditableRows")));
            this.lvAngebot.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("lvAngebot.OptSQL")));
            this.lvAngebot.RefreshAllowed = true;
            this.lvAngebot.SaveButton = null;
            this.lvAngebot.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            this.lvAngebot.ShowEditToolTip = false;
            this.lvAngebot.ShowEditToolTipDuration = 2000;
            this.lvAngebot.Size = new System.Drawing.Size(852, 602);
            this.lvAngebot.SQLFrame = null;
            this.lvAngebot.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("lvAngebot.SQLOverFill")));
            this.lvAngebot.SummaryControl = null;
            this.lvAngebot.TabIndex = 4;
            this.lvAngebot.ToggleWhiteAndGray = false;
            this.lvAngebot.TopConstraintForSqlMode = 0;
            this.lvAngebot.UseCompatibleStateImageBehavior = false;
            this.lvAngebot.View = System.Windows.Forms.View.Details;
            this.lvAngebot.VirtualMode = true;
            this.lvAngebot.VisibleRows = 60;
            this.lvAngebot.SubItemEndEditing += new talteNor.cylatroListViewEx.cylatroSubItemEndEditingEventHandler(this.lvAngebot_SubItemEndEditing);
            this.lvAngebot.AfterCylatroSubItemEndEditing += new talteNor.cylatroListViewEx.cylatroSubItemEndEditingEventHandler(this.lvAngebot_AfterCylatroSubItemEndEditing);
            this.lvAngebot.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvAngebot_MouseDoubleClick);
            // 
            // cmsLVAngebot
            // 
            this.cmsLVAngebot.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOpenAngebot,
            this.tsmiOpenBrowser,
            this.toolStripSeparator1,
            this.tsmiRemoveAngebot,
            this.tsmiRemoveDelete,
            this.toolStripSeparator2,
            this.tsmiBestandVerfuegbar,
            this.tsmiMaxBestandNeuEdit,
            this.tsmiMaxBestandNeuOhneLager,
            this.tsmiDeleteMaxBestandNeu,
            this.tsmiAsinInArtikel,
            this.tsmiCreateArtikel,
            this.tsmiShowArtikel,
            this.toolStripSeparator3,
            this.tsmiChangeVerfDat,
            this.tsmiEditBearbeitungszeit,
            this.tsmiEditZustandstext,
            this.tsmiSetVersandkosten,
            this.tsmiDeleteVersand,
            this.toolStripSeparator4,
            this.tsmiAndereMarktplaetze,
            this.toolStripSeparator5,
            this.tsmiAPAActivate,
            this.tsmiAPADeactivate,
            this.tsmiAPARules,
            this.toolStripSeparator6});
            this.cmsLVAngebot.Name = "cmsLVAngebot";
            this.cmsLVAngebot.Size = new System.Drawing.Size(430, 502);
            this.cmsLVAngebot.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsLVAngebot_ItemClicked);
            // 
            // tsmiOpenAngebot
            // 
            this.tsmiOpenAngebot.Name = "tsmiOpenAngebot";
            this.tsmiOpenAngebot.Size = new System.Drawing.Size(429, 22);
            this.tsmiOpenAngebot.Text = "Angebot Details öffnen";
            // 
            // tsmiOpenBrowser
            // 
            this.tsmiOpenBrowser.Name = "tsmiOpenBrowser";
            this.tsmiOpenBrowser.Size = new System.Drawing.Size(429, 22);
            this.tsmiOpenBrowser.Text = "Angebot im Browser öffnen";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(426, 6);
            // 
            // tsmiRemoveAngebot
            // 
            this.tsmiRemoveAngebot.Name = "tsmiRemoveAngebot";
            this.tsmiRemoveAngebot.Size = new System.Drawing.Size(429, 22);
            this.tsmiRemoveAngebot.Text = "Angebot aus Sortiment entfernen";
            // 
            // tsmiRemoveDelete
            // 
            this.tsmiRemoveDelete.Name = "tsmiRemoveDelete";
            this.tsmiRemoveDelete.Size = new System.Drawing.Size(429, 22);
            this.tsmiRemoveDelete.Text = "Entfernen rückgängig machen";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(426, 6);
            // 
            // tsmiBestandVerfuegbar
            // 
            this.tsmiBestandVerfuegbar.Name = "tsmiBestandVerfuegbar";
            this.tsmiBestandVerfuegbar.Size = new System.Drawing.Size(429, 22);
            this.tsmiBestandVerfuegbar.Text = "Max Bestand neu auf Wawi verfügbar setzen";
            // 
            // tsmiMaxBestandNeuEdit
            // 
            this.tsmiMaxBestandNeuEdit.Name = "tsmiMaxBestandNeuEdit";
            this.tsmiMaxBestandNeuEdit.Size = new System.Drawing.Size(429, 22);
            this.tsmiMaxBestandNeuEdit.Text = "Max Bestand Neu setzen";
            // 
            // tsmiMaxBestandNeuOhneLager
            // 
            this.tsmiMaxBestandNeuOhneLager.Name = "tsmiMaxBestandNeuOhneLager";
            this.tsmiMaxBestandNeuOhneLager.Size = new System.Drawing.Size(429, 22);
            this.tsmiMaxBestandNeuOhneLager.Text = "Max Bestand Neu für Artikel setzen, die ohne Lagerbestand arbeiten";
            // 
            // tsmiDeleteMaxBestandNeu
            // 
            this.tsmiDeleteMaxBestandNeu.Name = "tsmiDeleteMaxBestandNeu";
            this.tsmiDeleteMaxBestandNeu.Size = new System.Drawing.Size(429, 22);
            this.tsmiDeleteMaxBestandNeu.Text = "Max Bestand Neu löschen";
            // 
            // tsmiAsinInArtikel
            // 
            this.tsmiAsinInArtikel.Name = "tsmiAsinInArtikel";
            this.tsmiAsinInArtikel.Size = new System.Drawing.Size(429, 22);
            this.tsmiAsinInArtikel.Text = "ASIN in Artikel übernehmen";
            // 
            // tsmiCreateArtikel
            // 
            this.tsmiCreateArtikel.Name = "tsmiCreateArtikel";
            this.tsmiCreateArtikel.Size = new System.Drawing.Size(429, 22);
            this.tsmiCreateArtikel.Text = "Artikel in Wawi anlegen, falls er nicht existiert";
            // 
            // tsmiShowArtikel
            // 
            this.tsmiShowArtikel.Name = "tsmiShowArtikel";
            this.tsmiShowArtikel.Size = new System.Drawing.Size(429, 22);
            this.tsmiShowArtikel.Text = "Artikeldetails...";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(426, 6);
            // 
            // tsmiChangeVerfDat
            // 
            this.tsmiChangeVerfDat.Name = "tsmiChangeVerfDat";
            this.tsmiChangeVerfDat.Size = new System.Drawing.Size(429, 22);
            this.tsmiChangeVerfDat.Text = "Verfügbarkeitsdatum ändern";
            // 
            // tsmiEditBearbeitungszeit
            // 
            this.tsmiEditBearbeitungszeit.Name = "tsmiEditBearbeitungszeit";
            this.tsmiEditBearbeitungszeit.Size = new System.Drawing.Size(429, 22);
            this.tsmiEditBearbeitungszeit.Text = "Bearbeitungszeit ändern";
            // 
            // tsmiEditZustandstext
            // 
            this.tsmiEditZustandstext.Name = "tsmiEditZustandstext";
            this.tsmiEditZustandstext.Size = new System.Drawing.Size(429, 22);
            this.tsmiEditZustandstext.Text = "Zustandstext ändern";
            // 
            // tsmiSetVersandkosten
            // 
            this.tsmiSetVersandkosten.Name = "tsmiSetVersandkosten";
            this.tsmiSetVersandkosten.Size = new System.Drawing.Size(429, 22);
            this.tsmiSetVersandkosten.Text = "Versandkosten setzen";
            // 
            // tsmiDeleteVersand
            // 
            this.tsmiDeleteVersand.Name = "tsmiDeleteVersand";
            this.tsmiDeleteVersand.Size = new System.Drawing.Size(429, 22);
            this.tsmiDeleteVersand.Text = "Versandkosten löschen";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(426, 6);
            // 
            // tsmiAndereMarktplaetze
            // 
            this.tsmiAndereMarktplaetze.Name = "tsmiAndereMarktplaetze";
            this.tsmiAndereMarktplaetze.Size = new System.Drawing.Size(429, 22);
            this.tsmiAndereMarktplaetze.Text = "Angebot auf anderen Marktplätzen einstellen";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(426, 6);
            // 
            // tsmiAPAActivate
            // 
            this.tsmiAPAActivate.Name = "tsmiAPAActivate";
            this.tsmiAPAActivate.Size = new System.Drawing.Size(429, 22);
            this.tsmiAPAActivate.Text = "Automatische Preisanpassung für diese Angebote aktivieren";
            // 
            // tsmiAPADeactivate
            // 
            this.tsmiAPADeactivate.Name = "tsmiAPADeactivate";
            this.tsmiAPADeactivate.Size = new System.Drawing.Size(429, 22);
            this.tsmiAPADeactivate.Text = "Automatische Preisanpassung für diese Angebote deaktivieren";
            // 
            // tsmiAPARules
            // 
            this.tsmiAPARules.Name = "tsmiAPARules";
            this.tsmiAPARules.Size = new System.Drawing.Size(429, 22);
            this.tsmiAPARules.Text = "Automatische Preisanpassung Regeln definieren";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(426, 6);
            // 
            // cmbLagerbestand
            // 
            this.cmbLagerbestand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbLagerbestand.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLagerbestand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLagerbestand.FormattingEnabled = true;
            this.cmbLagerbestand.ItemHeight = 17;
            this.cmbLagerbestand.ListViewEx = null;
            this.cmbLagerbestand.Location = new System.Drawing.Point(684, 4);
            this.cmbLagerbestand.Name = "cmbLagerbestand";
            this.cmbLagerbestand.Size = new System.Drawing.Size(170, 23);
            this.cmbLagerbestand.TabIndex = 2;
            // 
            // cmbMarktplatz
            // 
            this.cmbMarktplatz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbMarktplatz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMarktplatz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMarktplatz.FormattingEnabled = true;
            this.cmbMarktplatz.ItemHeight = 17;
            this.cmbMarktplatz.ListViewEx = null;
            this.cmbMarktplatz.Location = new System.Drawing.Point(508, 4);
            this.cmbMarktplatz.Name = "cmbMarktplatz";
            this.cmbMarktplatz.Size = new System.Drawing.Size(170, 23);
            this.cmbMarktplatz.TabIndex = 2;
            // 
            // cmbAccount
            // 
            this.cmbAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbAccount.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccount.FormattingEnabled = true;
            this.cmbAccount.ItemHeight = 17;
            this.cmbAccount.ListViewEx = null;
            this.cmbAccount.Location = new System.Drawing.Point(332, 4);
            this.cmbAccount.Name = "cmbAccount";
            this.cmbAccount.Size = new System.Drawing.Size(170, 23);
            this.cmbAccount.TabIndex = 2;
            // 
            // tbSuche
            // 
            this.tbSuche.BackColor = System.Drawing.Color.White;
            this.tbSuche.CountDecimalPlaces = 0;
            this.tbSuche.ExecuteSQLOnEmptyEnter = false;
            this.tbSuche.Filter = null;
            this.tbSuche.ForeColor = System.Drawing.Color.Gray;
            this.tbSuche.initialValue = "ASIN, ISBN, ArtNr, EAN, Name";
            this.tbSuche.cylatroListViewEx = null;
            this.tbSuche.Location = new System.Drawing.Point(2, 4);
            this.tbSuche.Name = "tbSuche";
            this.tbSuche.Numeric = false;
            this.tbSuche.OnlyThrowBeforeClicked = false;
            this.tbSuche.Required = false;
            this.tbSuche.Size = new System.Drawing.Size(167, 20);
            this.tbSuche.TabIndex = 0;
            this.tbSuche.Text = "ASIN, ISBN, ArtNr, EAN, Name";
            this.tbSuche.UseClearBox = true;
            this.tbSuche.ValidateOnBlur = false;
            this.tbSuche.Validation = privaNix.ValidationType.None;
            // 
            // btnCreateWawiArtikel
            // 
            this.btnCreateWawiArtikel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCreateWawiArtikel.Location = new System.Drawing.Point(638, 667);
            this.btnCreateWawiArtikel.Name = "btnCreateWawiArtikel";
            this.btnCreateWawiArtikel.Size = new System.Drawing.Size(143, 23);
            this.btnCreateWawiArtikel.TabIndex = 6;
            this.btnCreateWawiArtikel.Text = "&Wawi-Artikel erzeugen";
            this.btnCreateWawiArtikel.UseVisualStyleBackColor = true;
            this.btnCreateWawiArtikel.Click += new System.EventHandler(this.btnCreateWawiArtikel_Click);
            // 
            // btnActivateAPA
            // 
            this.btnActivateAPA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnActivateAPA.Location = new System.Drawing.Point(2, 638);
            this.btnActivateAPA.Name = "btnActivateAPA";
            this.btnActivateAPA.Size = new System.Drawing.Size(105, 23);
            this.btnActivateAPA.TabIndex = 7;
            this.btnActivateAPA.Text = "APA aktivieren";
            this.btnActivateAPA.UseVisualStyleBackColor = true;
            this.btnActivateAPA.Click += new System.EventHandler(this.btnActivateAPA_Click);
            // 
            // btnDeactivateAPA
            // 
            this.btnDeactivateAPA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeactivateAPA.Location = new System.Drawing.Point(113, 638);
            this.btnDeactivateAPA.Name = "btnDeactivateAPA";
            this.btnDeactivateAPA.Size = new System.Drawing.Size(105, 23);
            this.btnDeactivateAPA.TabIndex = 7;
            this.btnDeactivateAPA.Text = "APA deaktivieren";
            this.btnDeactivateAPA.UseVisualStyleBackColor = true;
            this.btnDeactivateAPA.Click += new System.EventHandler(this.btnDeactivateAPA_Click);
            // 
            // btnAPARules
            // 
            this.btnAPARules.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAPARules.Location = new System.Drawing.Point(224, 638);
            this.btnAPARules.Name = "btnAPARules";
            this.btnAPARules.Size = new System.Drawing.Size(144, 23);
            this.btnAPARules.TabIndex = 7;
            this.btnAPARules.Text = "APA-Regeln definieren";
            this.btnAPARules.UseVisualStyleBackColor = true;
            this.btnAPARules.Click += new System.EventHandler(this.btnAPARules_Click);
            // 
            // btnFilterLoesen
            // 
            this.btnFilterLoesen.FlatAppearance.BorderSize = 0;
            this.btnFilterLoesen.Image = ((System.Drawing.Image)(resources.GetObject("btnFilterLoesen.Image")));
            this.btnFilterLoesen.Location = new System.Drawing.Point(174, 2);
            this.btnFilterLoesen.Margin = new System.Windows.Forms.Padding(2);
            this.btnFilterLoesen.Name = "btnFilterLoesen";
            this.btnFilterLoesen.Size = new System.Drawing.Size(23, 22);
            this.btnFilterLoesen.TabIndex = 101;
            this.btnFilterLoesen.ToolTip = "Filter lösen";
            this.btnFilterLoesen.UseVisualStyleBackColor = true;
            this.btnFilterLoesen.Click += new System.EventHandler(this.btnFilterLoesen_Click);
            // 
            // AmazonAngebote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(857, 692);
            this.CloseOnEscape = false;
            this.Controls.Add(this.btnFilterLoesen);
            this.Controls.Add(this.btnCreateWawiArtikel);
            this.Controls.Add(this.btnActivateAPA);
            this.Controls.Add(this.btnDeactivateAPA);
            this.Controls.Add(this.btnAPARules);
            this.Controls.Add(this.lvAngebot);
            this.Controls.Add(this.lblSummary);
            this.Controls.Add(this.btnAusSortimentEntfernen);
            this.Controls.Add(this.btnAufAnderenMarktplaetzenEinstellen);
            this.Controls.Add(this.btnPreiskalkulation);
            this.Controls.Add(this.btnAngebotAufrufen);
            this.Controls.Add(this.btnAngebotdetails);
            this.Controls.Add(this.cmbLagerbestand);
            this.Controls.Add(this.cmbMarktplatz);
            this.Controls.Add(this.cmbAccount);
            this.Controls.Add(this.tbSuche);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AmazonAngebote";
            this.Text = "AmazonAngeboteEx";
            this.cmsLVAngebot.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
