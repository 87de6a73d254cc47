namespace melveFen.Forms.Versand {
    partial class Auftragsliste {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Auftragsliste));
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.listViewAuftraege = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.contextMenuAuftraege = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemInNeuemTabOeffnen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAlleVollstaendigAnzeigen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRichtigSortieren = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSonderfilter = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemStornierte = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemZuVerlosende = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorSonderfilter = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemGoldCoinsVerlost = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemFilterSpezial = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonHilfe = new System.Windows.Forms.Button();
            this.listViewDetails = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.contextMenuDetails = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemDetailInNeuemTabOeffnen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemEintragsWechselUeberwachen = new System.Windows.Forms.ToolStripMenuItem();
            this.panelFilter = new System.Windows.Forms.Panel();
            this.comboBoxFilter1 = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.comboBoxFilter2 = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.comboBoxFilterUnsichtbar = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.checkBoxNurAktuellBearbeitete = new System.Windows.Forms.CheckBox();
            this.dateTimeFilter = new talteNor.cylatroListViewEx.Filter.cylatroListViewExDateTimeFilter();
            this.comboBoxFilter3 = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.comboBoxFilter4 = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.comboBoxFilter5 = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.textBoxSuche5 = new talteNor.cylatroTextBox();
            this.textBoxSuche3 = new talteNor.cylatroTextBox();
            this.textBoxSuche2 = new talteNor.cylatroTextBox();
            this.textBoxSuche4 = new talteNor.cylatroTextBox();
            this.buttonLager = new System.Windows.Forms.Button();
            this.textBoxSuche1 = new talteNor.cylatroTextBox();
            this.panelAktionen = new System.Windows.Forms.Panel();
            this.ausgabeControl = new melveFen.Forms.Ausgabe.Controls.AusgabeControl();
            this.buttonGeladeneVorgaenge = new System.Windows.Forms.Button();
            this.labelAnzahl = new System.Windows.Forms.Label();
            this.buttonAuftragspostenImportieren = new System.Windows.Forms.Button();
            this.buttonBezahlteRetouren = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanelMain.SuspendLayout();
            this.contextMenuAuftraege.SuspendLayout();
            this.contextMenuDetails.SuspendLayout();
            this.panelFilter.SuspendLayout();
            this.panelAktionen.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.listViewAuftraege, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.listViewDetails, 0, 3);
            this.tableLayoutPanelMain.Controls.Add(this.panelFilter, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.panelAktionen, 0, 2);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "hJ8M2OYQNN";
            this.tableLayoutPanelMain.RowCount = 4;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(1033, 549);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // listViewAuftraege
            // 
            this.listViewAuftraege.AllowColumnReorder = true;
            this.listViewAuftraege.AutoEvents = true;
            this.listViewAuftraege.AutoResizeLastColumn = false;
            this.listViewAuftraege.ContextMenuStrip = this.contextMenuAuftraege;
            this.listViewAuftraege.DataCountSummary = "";
            this.listViewAuftraege.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewAuftraege.DontMoveEditControl = false;
            this.listViewAuftraege.DontUseNotEditableRows = false;
            this.listViewAuftraege.EditableCellColor = System.Drawing.Color.LightPink;
            this.listViewAuftraege.FilterVerunden = true;
            this.listViewAuftraege.FullRowSelect = true;
            this.listViewAuftraege.GridLines = true;
            this.listViewAuftraege.HeaderImageWidth = 16;
            this.listViewAuftraege.HelpButton = this.buttonHilfe;
            this.listViewAuftraege.HelpURL = "Vg9MHkCoVq";
            this.listViewAuftraege.HelpURLMulti = null;
            this.listViewAuftraege.HideSelection = false;
            this.listViewAuftraege.InitalCheckedStatus = true;
            this.listViewAuftraege.ItemHeight = 16;
            this.listViewAuftraege.CYLATROCheckBoxes = false;
            this.listViewAuftraege.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.listViewAuftraege.cylatroObjectType = null;
            this.listViewAuftraege.ListViewID = 0;
            this.listViewAuftraege.Location = new System.Drawing.Point(3, 63);
            this.listViewAuftraege.Name = "HXIMdV6mLG";
            this.listViewAuftraege.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("YA22zL5tqx.NotEditableRows")));
            this.listViewAuftraege.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("YA22zL5tqx.OptSQL")));
            this.listViewAuftraege.RefreshAllowed = true;
            this.listViewAuftraege.SaveButton = null;
            this.listViewAuftraege.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.Datanbank;
            this.listViewAuftraege.ShowEditToolTip = false;
            this.listViewAuftraege.ShowEditToolTipDuration = 2000;
            this.listViewAuftraege.Size = new System.Drawing.Size(1027, 223);
            this.listViewAuftraege.SQLFrame = null;
            this.listViewAuftraege.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("YA22zL5tqx.SQLOverFill")));
            this.listViewAuftraege.SummaryControl = null;
            this.listViewAuftraege.TabIndex = 1;
            this.listViewAuftraege.ToggleWhiteAndGray = false;
            this.listViewAuftraege.UseCompatibleStateImageBehavior = false;
            this.listViewAuftraege.View = System.Windows.Forms.View.Details;
            this.listViewAuftraege.VirtualMode = true;
            this.listViewAuftraege.VisibleRows = 60;
            this.listViewAuftraege.SelectedIndexChanged += new System.EventHandler(this.listViewAuftraege_SelectedIndexChanged);
            this.listViewAuftraege.Click += new System.EventHandler(this.listViewAuftraege_Click);
            this.listViewAuftraege.DoubleClick += new System.EventHandler(this.listViewAuftraege_DoubleClick);
            // 
            // contextMenuAuftraege
            // 
            this.contextMenuAuftraege.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemInNeuemTabOeffnen,
            this.menuItemAlleVollstaendigAnzeigen,
            this.menuItemRichtigSortieren,
            this.menuItemSonderfilter});
            this.contextMenuAuftraege.Name = "7z6M7OTQPm";
            this.contextMenuAuftraege.Size = new System.Drawing.Size(207, 92);
            this.contextMenuAuftraege.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuAuftraege_ItemClicked);
            // 
            // menuItemInNeuemTabOeffnen
            // 
            this.menuItemInNeuemTabOeffnen.Name = "I7zM9yaR3W";
            this.menuItemInNeuemTabOeffnen.Size = new System.Drawing.Size(206, 22);
            this.menuItemInNeuemTabOeffnen.Text = "Verträge in neuem Tab öffnen";
            this.menuItemInNeuemTabOeffnen.Click += new System.EventHandler(this.menuItemInNeuemTabOeffnen_Click);
            // 
            // menuItemAlleVollstaendigAnzeigen
            // 
            this.menuItemAlleVollstaendigAnzeigen.Name = "luGMptM6Q6";
            this.menuItemAlleVollstaendigAnzeigen.Size = new System.Drawing.Size(206, 22);
            this.menuItemAlleVollstaendigAnzeigen.Text = "Alle Verträge vollständig anzeigen";
            // 
            // menuItemRichtigSortieren
            // 
            this.menuItemRichtigSortieren.Name = "xW1MvWaM7D";
            this.menuItemRichtigSortieren.Size = new System.Drawing.Size(206, 22);
            this.menuItemRichtigSortieren.Text = "Alle Verträge → Richtig sortieren";
            this.menuItemRichtigSortieren.Click += new System.EventHandler(this.menuItemRichtigSortieren_Click);
            // 
            // menuItemSonderfilter
            // 
            this.menuItemSonderfilter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemStornierte,
            this.menuItemZuVerlosende,
            this.toolStripSeparatorSonderfilter,
            this.menuItemGoldCoinsVerlost,
            this.menuItemFilterSpezial});
            this.menuItemSonderfilter.Name = "SJUMMZA2ck";
            this.menuItemSonderfilter.Size = new System.Drawing.Size(206, 22);
            this.menuItemSonderfilter.Text = "S5PMMvHfgU";
            this.menuItemSonderfilter.DropDownOpened += new System.EventHandler(this.menuItemSonderfilter_DropDownOpened);
            // 
            // menuItemStornierte
            // 
            this.menuItemStornierte.Name = "hmyMl9MXlM";
            this.menuItemStornierte.Size = new System.Drawing.Size(183, 22);
            this.menuItemStornierte.Text = "Alle stornierten Verträge ";
            this.menuItemStornierte.Click += new System.EventHandler(this.menuItemStornierte_Click);
            // 
            // menuItemZuVerlosende
            // 
            this.menuItemZuVerlosende.Name = "tb3Md2lWas";
            this.menuItemZuVerlosende.Size = new System.Drawing.Size(183, 22);
            this.menuItemZuVerlosende.Text = "Alle zu verlosenden Verträge";
            this.menuItemZuVerlosende.Click += new System.EventHandler(this.menuItemZuVerlosende_Click);
            // 
            // toolStripSeparatorSonderfilter
            // 
            this.toolStripSeparatorSonderfilter.Name = "PHK2Xt23QM";
            this.toolStripSeparatorSonderfilter.Size = new System.Drawing.Size(180, 6);
            // 
            // menuItemGoldCoinsVerlost
            // 
            this.menuItemGoldCoinsVerlost.Name = "lAmMrCUD30";
            this.menuItemGoldCoinsVerlost.Size = new System.Drawing.Size(183, 22);
            this.menuItemGoldCoinsVerlost.Text = "Gold Coins verlost";
            this.menuItemGoldCoinsVerlost.Click += new System.EventHandler(this.menuItemGoldCoinsVerlost_Click);
            // 
            // menuItemFilterSpezial
            // 
            this.menuItemFilterSpezial.Name = "Gt8MimyTM2";
            this.menuItemFilterSpezial.Size = new System.Drawing.Size(183, 22);
            this.menuItemFilterSpezial.Text = "G4D11111111111N";
            this.menuItemFilterSpezial.Click += new System.EventHandler(this.menuItemFilterSpezial_Click);
            // 
            // buttonHilfe
            // 
            this.buttonHilfe.FlatAppearance.BorderSize = 0;
            this.buttonHilfe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHilfe.Image = ((System.Drawing.Image)(resources.GetObject("K9ZM2Mywhb.Image")));
            this.buttonHilfe.Location = new System.Drawing.Point(3, 2);
            this.buttonHilfe.Name = "2ORMZenEdP";
            this.buttonHilfe.Size = new System.Drawing.Size(23, 23);
            this.buttonHilfe.TabIndex = 14;
            this.buttonHilfe.UseVisualStyleBackColor = true;
            // 
            // listViewDetails
            // 
            this.listViewDetails.AllowColumnReorder = true;
            this.listViewDetails.AutoEvents = true;
            this.listViewDetails.AutoResizeLastColumn = false;
            this.listViewDetails.ContextMenuStrip = this.contextMenuDetails;
            this.listViewDetails.DataCountSummary = "";
            this.listViewDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewDetails.DontMoveEditControl = false;
            this.listViewDetails.DontUseNotEditableRows = false;
            this.listViewDetails.EditableCellColor = System.Drawing.Color.LightPink;
            this.listViewDetails.FilterVerunden = true;
            this.listViewDetails.FullRowSelect = true;
            this.listViewDetails.GridLines = true;
            this.listViewDetails.HeaderImageWidth = 16;
            this.listViewDetails.HelpButton = null;
            this.listViewDetails.HelpURL = "6AEMrMgQmz";
            this.listViewDetails.HelpURLMulti = null;
            this.listViewDetails.HideSelection = false;
            this.listViewDetails.InitalCheckedStatus = true;
            this.listViewDetails.ItemHeight = 16;
            this.listViewDetails.CYLATROCheckBoxes = false;
            this.listViewDetails.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.listViewDetails.cylatroObjectType = null;
            this.listViewDetails.ListViewID = 0;
            this.listViewDetails.Location = new System.Drawing.Point(3, 322);
            this.listViewDetails.Name = "yazMb4MTuk";
            this.listViewDetails.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("GkVM8ksdXy.NotEditableRows")));
            this.listViewDetails.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("GkVM8ksdXy.OptSQL")));
            this.listViewDetails.RefreshAllowed = true;
            this.listViewDetails.SaveButton = null;
            this.listViewDetails.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.Keine;
            this.listViewDetails.ShowEditToolTip = false;
            this.listViewDetails.ShowEditToolTipDuration = 2000;
            this.listViewDetails.Size = new System.Drawing.Size(1027, 224);
            this.listViewDetails.SQLFrame = null;
            this.listViewDetails.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("GkVM8ksdXy.SQLOverFill")));
            this.listViewDetails.SummaryControl = null;
            this.listViewDetails.TabIndex = 2;
            this.listViewDetails.ToggleWhiteAndGray = false;
            this.listViewDetails.UseCompatibleStateImageBehavior = false;
            this.listViewDetails.View = System.Windows.Forms.View.Details;
            this.listViewDetails.VirtualMode = true;
            this.listViewDetails.VisibleRows = 60;
            this.listViewDetails.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewDetails_MouseDoubleClick);
            // 
            // contextMenuDetails
            // 
            this.contextMenuDetails.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemDetailInNeuemTabOeffnen,
            this.menuItemEintragsWechselUeberwachen});
            this.contextMenuDetails.Name = "FrWMd2ZQu7";
            this.contextMenuDetails.Size = new System.Drawing.Size(207, 48);
            this.contextMenuDetails.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuDetails_ItemClicked);
            // 
            // menuItemDetailInNeuemTabOeffnen
            // 
            this.menuItemDetailInNeuemTabOeffnen.Name = "k8VMpI6OeG";
            this.menuItemDetailInNeuemTabOeffnen.Size = new System.Drawing.Size(206, 22);
            this.menuItemDetailInNeuemTabOeffnen.Text = "Vertrag in neuem Tab öffnen";
            // 
            // menuItemEintragsWechselUeberwachen
            // 
            this.menuItemEintragsWechselUeberwachen.Name = "SSpMM1iKlI";
            this.menuItemEintragsWechselUeberwachen.Size = new System.Drawing.Size(206, 22);
            this.menuItemEintragsWechselUeberwachen.Text = "Eintrags-Wechsel überwachen";
            this.menuItemEintragsWechselUeberwachen.Click += new System.EventHandler(this.menuItemEintragsWechselUeberwachen_Click);
            // 
            // panelFilter
            // 
            this.panelFilter.Controls.Add(this.comboBoxFilter1);
            this.panelFilter.Controls.Add(this.comboBoxFilter2);
            this.panelFilter.Controls.Add(this.comboBoxFilterUnsichtbar);
            this.panelFilter.Controls.Add(this.checkBoxNurAktuellBearbeitete);
            this.panelFilter.Controls.Add(this.dateTimeFilter);
            this.panelFilter.Controls.Add(this.comboBoxFilter3);
            this.panelFilter.Controls.Add(this.comboBoxFilter4);
            this.panelFilter.Controls.Add(this.comboBoxFilter5);
            this.panelFilter.Controls.Add(this.textBoxSuche5);
            this.panelFilter.Controls.Add(this.textBoxSuche3);
            this.panelFilter.Controls.Add(this.buttonHilfe);
            this.panelFilter.Controls.Add(this.textBoxSuche2);
            this.panelFilter.Controls.Add(this.textBoxSuche4);
            this.panelFilter.Controls.Add(this.buttonLager);
            this.panelFilter.Controls.Add(this.textBoxSuche1);
            this.panelFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFilter.Location = new System.Drawing.Point(0, 0);
            this.panelFilter.Margin = new System.Windows.Forms.Padding(0);
            this.panelFilter.Name = "Ha9MJDU9n5";
            this.panelFilter.Size = new System.Drawing.Size(1033, 60);
            this.panelFilter.TabIndex = 0;
            // 
            // comboBoxFilter1
            // 
            this.comboBoxFilter1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxFilter1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxFilter1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFilter1.FormattingEnabled = true;
            this.comboBoxFilter1.ItemHeight = 17;
            this.comboBoxFilter1.ListViewEx = null;
            this.comboBoxFilter1.Location = new System.Drawing.Point(558, 5);
            this.comboBoxFilter1.Name = "QYmM0Zuh3W";
            this.comboBoxFilter1.Size = new System.Drawing.Size(145, 23);
            this.comboBoxFilter1.TabIndex = 23;
            this.toolTip.SetToolTip(this.comboBoxFilter1, "3W4MEPmO9N");
            this.comboBoxFilter1.SelectedIndexChanged += new System.EventHandler(this.comboBoxFilter1_SelectedIndexChanged);
            // 
            // comboBoxFilter2
            // 
            this.comboBoxFilter2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxFilter2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxFilter2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFilter2.FormattingEnabled = true;
            this.comboBoxFilter2.ItemHeight = 17;
            this.comboBoxFilter2.ListViewEx = null;
            this.comboBoxFilter2.Location = new System.Drawing.Point(709, 5);
            this.comboBoxFilter2.Name = "fspMHQXzKA";
            this.comboBoxFilter2.Size = new System.Drawing.Size(145, 23);
            this.comboBoxFilter2.TabIndex = 8;
            this.toolTip.SetToolTip(this.comboBoxFilter2, "avbMKwfkhS");
            this.comboBoxFilter2.SelectedIndexChanged += new System.EventHandler(this.comboBoxFilter2_SelectedIndexChanged);
            // 
            // comboBoxFilterUnsichtbar
            // 
            this.comboBoxFilterUnsichtbar.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxFilterUnsichtbar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFilterUnsichtbar.FormattingEnabled = true;
            this.comboBoxFilterUnsichtbar.ItemHeight = 17;
            this.comboBoxFilterUnsichtbar.ListViewEx = null;
            this.comboBoxFilterUnsichtbar.Location = new System.Drawing.Point(12, 32);
            this.comboBoxFilterUnsichtbar.Name = "WZmMFt9QZl";
            this.comboBoxFilterUnsichtbar.Size = new System.Drawing.Size(14, 23);
            this.comboBoxFilterUnsichtbar.TabIndex = 20;
            this.comboBoxFilterUnsichtbar.Visible = false;
            this.comboBoxFilterUnsichtbar.SelectedIndexChanged += new System.EventHandler(this.comboBoxFilterUnsichtbar_SelectedIndexChanged);
            // 
            // checkBoxNurAktuellBearbeitete
            // 
            this.checkBoxNurAktuellBearbeitete.AutoSize = true;
            this.checkBoxNurAktuellBearbeitete.Checked = true;
            this.checkBoxNurAktuellBearbeitete.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxNurAktuellBearbeitete.Location = new System.Drawing.Point(272, 32);
            this.checkBoxNurAktuellBearbeitete.Name = "PFxMY6UyVJ";
            this.checkBoxNurAktuellBearbeitete.Size = new System.Drawing.Size(131, 17);
            this.checkBoxNurAktuellBearbeitete.TabIndex = 22;
            this.checkBoxNurAktuellBearbeitete.Text = "nur aktuell bearbeitete";
            this.checkBoxNurAktuellBearbeitete.UseVisualStyleBackColor = true;
            this.checkBoxNurAktuellBearbeitete.CheckedChanged += new System.EventHandler(this.checkBoxNurAktuellBearbeitete_CheckedChanged);
            // 
            // dateTimeFilter
            // 
            this.dateTimeFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimeFilter.DateFormat = talteNor.cylatroListViewEx.Filter.cylatroListViewExDateTimeFilter.ZeitraumModus.Alles;
            this.dateTimeFilter.DateOnly = false;
            this.dateTimeFilter.ListView = this.listViewAuftraege;
            this.dateTimeFilter.Location = new System.Drawing.Point(860, 0);
            this.dateTimeFilter.MaximumSize = new System.Drawing.Size(900, 60);
            this.dateTimeFilter.MinimumSize = new System.Drawing.Size(170, 60);
            this.dateTimeFilter.Name = "FlxMr2TREv";
            this.dateTimeFilter.Size = new System.Drawing.Size(170, 60);
            this.dateTimeFilter.TabIndex = 21;
            this.dateTimeFilter.ValueSelected = new System.DateTime(2012, 11, 8, 15, 56, 48, 304);
            // 
            // comboBoxFilter3
            // 
            this.comboBoxFilter3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxFilter3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxFilter3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFilter3.FormattingEnabled = true;
            this.comboBoxFilter3.ItemHeight = 17;
            this.comboBoxFilter3.ListViewEx = null;
            this.comboBoxFilter3.Location = new System.Drawing.Point(709, 32);
            this.comboBoxFilter3.Name = "aPPMiTIAUG";
            this.comboBoxFilter3.Size = new System.Drawing.Size(145, 23);
            this.comboBoxFilter3.TabIndex = 19;
            // 
            // comboBoxFilter4
            // 
            this.comboBoxFilter4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxFilter4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxFilter4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFilter4.FormattingEnabled = true;
            this.comboBoxFilter4.ItemHeight = 17;
            this.comboBoxFilter4.ListViewEx = null;
            this.comboBoxFilter4.Location = new System.Drawing.Point(555, 32);
            this.comboBoxFilter4.Name = "xvFML3aUQ4";
            this.comboBoxFilter4.Size = new System.Drawing.Size(148, 23);
            this.comboBoxFilter4.TabIndex = 18;
            // 
            // comboBoxFilter5
            // 
            this.comboBoxFilter5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxFilter5.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxFilter5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFilter5.FormattingEnabled = true;
            this.comboBoxFilter5.ItemHeight = 17;
            this.comboBoxFilter5.ListViewEx = null;
            this.comboBoxFilter5.Location = new System.Drawing.Point(412, 32);
            this.comboBoxFilter5.Name = "7VHMjW8Rfv";
            this.comboBoxFilter5.Size = new System.Drawing.Size(138, 23);
            this.comboBoxFilter5.TabIndex = 17;
            // 
            // textBoxSuche5
            // 
            this.textBoxSuche5.BackColor = System.Drawing.Color.White;
            this.textBoxSuche5.ExecuteSQLOnEmptyEnter = false;
            this.textBoxSuche5.Filter = null;
            this.textBoxSuche5.ForeColor = System.Drawing.Color.Gray;
            this.textBoxSuche5.initialValue = "i6kMroav6t";
            this.textBoxSuche5.cylatroListViewEx = null;
            this.textBoxSuche5.Location = new System.Drawing.Point(150, 30);
            this.textBoxSuche5.Name = "lwnMbYiIun";
            this.textBoxSuche5.Numeric = false;
            this.textBoxSuche5.OnlyThrowBeforeClicked = false;
            this.textBoxSuche5.Required = false;
            this.textBoxSuche5.Size = new System.Drawing.Size(114, 20);
            this.textBoxSuche5.TabIndex = 16;
            this.textBoxSuche5.Text = "ta4MXIAXAu";
            this.textBoxSuche5.UseClearBox = true;
            this.textBoxSuche5.Validation = privaNix.ValidationType.None;
            // 
            // textBoxSuche3
            // 
            this.textBoxSuche3.BackColor = System.Drawing.Color.White;
            this.textBoxSuche3.ExecuteSQLOnEmptyEnter = false;
            this.textBoxSuche3.Filter = null;
            this.textBoxSuche3.ForeColor = System.Drawing.Color.Gray;
            this.textBoxSuche3.initialValue = "61XMwevWfp";
            this.textBoxSuche3.cylatroListViewEx = null;
            this.textBoxSuche3.Location = new System.Drawing.Point(270, 4);
            this.textBoxSuche3.Name = "69IMArqpQG";
            this.textBoxSuche3.Numeric = false;
            this.textBoxSuche3.OnlyThrowBeforeClicked = false;
            this.textBoxSuche3.Required = false;
            this.textBoxSuche3.Size = new System.Drawing.Size(114, 20);
            this.textBoxSuche3.TabIndex = 15;
            this.textBoxSuche3.Text = "JWNMLD5PcC";
            this.textBoxSuche3.UseClearBox = true;
            this.textBoxSuche3.Validation = privaNix.ValidationType.None;
            // 
            // textBoxSuche2
            // 
            this.textBoxSuche2.BackColor = System.Drawing.Color.White;
            this.textBoxSuche2.ExecuteSQLOnEmptyEnter = false;
            this.textBoxSuche2.Filter = null;
            this.textBoxSuche2.ForeColor = System.Drawing.Color.Gray;
            this.textBoxSuche2.initialValue = "2QoMi59Xrp";
            this.textBoxSuche2.cylatroListViewEx = null;
            this.textBoxSuche2.Location = new System.Drawing.Point(150, 5);
            this.textBoxSuche2.Name = "tg0MwPVwsR";
            this.textBoxSuche2.Numeric = false;
            this.textBoxSuche2.OnlyThrowBeforeClicked = false;
            this.textBoxSuche2.Required = false;
            this.textBoxSuche2.Size = new System.Drawing.Size(114, 20);
            this.textBoxSuche2.TabIndex = 11;
            this.textBoxSuche2.Text = "AG1MCxg1S0";
            this.textBoxSuche2.UseClearBox = true;
            this.textBoxSuche2.Validation = privaNix.ValidationType.None;
            this.textBoxSuche2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxSuche2_KeyPress);
            this.textBoxSuche2.Leave += new System.EventHandler(this.textBoxSuche2_Leave);
            // 
            // textBoxSuche4
            // 
            this.textBoxSuche4.BackColor = System.Drawing.Color.White;
            this.textBoxSuche4.ExecuteSQLOnEmptyEnter = false;
            this.textBoxSuche4.Filter = null;
            this.textBoxSuche4.ForeColor = System.Drawing.Color.Gray;
            this.textBoxSuche4.initialValue = "OSrMvH8JOM";
            this.textBoxSuche4.cylatroListViewEx = null;
            this.textBoxSuche4.Location = new System.Drawing.Point(32, 30);
            this.textBoxSuche4.Name = "42pM1LN9I5";
            this.textBoxSuche4.Numeric = false;
            this.textBoxSuche4.OnlyThrowBeforeClicked = false;
            this.textBoxSuche4.Required = false;
            this.textBoxSuche4.Size = new System.Drawing.Size(114, 20);
            this.textBoxSuche4.TabIndex = 10;
            this.textBoxSuche4.Text = "XV9MCcZ2Mh";
            this.textBoxSuche4.UseClearBox = true;
            this.textBoxSuche4.Validation = privaNix.ValidationType.None;
            this.textBoxSuche4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxSuche4_KeyPress);
            this.textBoxSuche4.Leave += new System.EventHandler(this.textBoxSuche4_Leave);
            // 
            // buttonLager
            // 
            this.buttonLager.BackColor = System.Drawing.SystemColors.Control;
            this.buttonLager.Image = ((System.Drawing.Image)(resources.GetObject("BQTMLrybib.Image")));
            this.buttonLager.Location = new System.Drawing.Point(387, 2);
            this.buttonLager.Name = "AsyMlb3wFG";
            this.buttonLager.Size = new System.Drawing.Size(23, 23);
            this.buttonLager.TabIndex = 9;
            this.buttonLager.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonLager.UseVisualStyleBackColor = true;
            this.buttonLager.Click += new System.EventHandler(this.buttonLager_Click);
            // 
            // textBoxSuche1
            // 
            this.textBoxSuche1.BackColor = System.Drawing.Color.White;
            this.textBoxSuche1.ExecuteSQLOnEmptyEnter = false;
            this.textBoxSuche1.Filter = null;
            this.textBoxSuche1.ForeColor = System.Drawing.Color.Gray;
            this.textBoxSuche1.initialValue = "L53MUUhLsQ";
            this.textBoxSuche1.cylatroListViewEx = null;
            this.textBoxSuche1.Location = new System.Drawing.Point(32, 4);
            this.textBoxSuche1.Name = "BXvMF1w3Ut";
            this.textBoxSuche1.Numeric = false;
            this.textBoxSuche1.OnlyThrowBeforeClicked = false;
            this.textBoxSuche1.Required = false;
            this.textBoxSuche1.Size = new System.Drawing.Size(114, 20);
            this.textBoxSuche1.TabIndex = 6;
            this.textBoxSuche1.Text = "KnZMUGd0JE";
            this.textBoxSuche1.UseClearBox = true;
            this.textBoxSuche1.Validation = privaNix.ValidationType.None;
            this.textBoxSuche1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxSuche1_KeyPress);
            this.textBoxSuche1.Leave += new System.EventHandler(this.textBoxSuche1_Leave);
            // 
            // panelAktionen
            // 
            this.panelAktionen.Controls.Add(this.ausgabeControl);
            this.panelAktionen.Controls.Add(this.buttonGeladeneVorgaenge);
            this.panelAktionen.Controls.Add(this.labelAnzahl);
            this.panelAktionen.Controls.Add(this.buttonAuftragspostenImportieren);
            this.panelAktionen.Controls.Add(this.buttonBezahlteRetouren);
            this.panelAktionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAktionen.Location = new System.Drawing.Point(0, 289);
            this.panelAktionen.Margin = new System.Windows.Forms.Padding(0);
            this.panelAktionen.Name = "VJMMgr81Ix";
            this.panelAktionen.Size = new System.Drawing.Size(1033, 30);
            this.panelAktionen.TabIndex = 3;
            // 
            // ausgabeControl
            // 
            this.ausgabeControl.DataSource = null;
            this.ausgabeControl.Location = new System.Drawing.Point(171, 3);
            this.ausgabeControl.Name = "3wtMQegSGh";
            this.ausgabeControl.Size = new System.Drawing.Size(115, 23);
            this.ausgabeControl.TabIndex = 9;
            // 
            // buttonGeladeneVorgaenge
            // 
            this.buttonGeladeneVorgaenge.Enabled = false;
            this.buttonGeladeneVorgaenge.Location = new System.Drawing.Point(421, 3);
            this.buttonGeladeneVorgaenge.Name = "9xYMb5Ec1Z";
            this.buttonGeladeneVorgaenge.Size = new System.Drawing.Size(109, 23);
            this.buttonGeladeneVorgaenge.TabIndex = 8;
            this.buttonGeladeneVorgaenge.Text = "Geladene Vorgänge";
            this.buttonGeladeneVorgaenge.UseVisualStyleBackColor = true;
            this.buttonGeladeneVorgaenge.Click += new System.EventHandler(this.buttonGeladeneVorgaenge_Click);
            // 
            // labelAnzahl
            // 
            this.labelAnzahl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelAnzahl.Location = new System.Drawing.Point(536, 6);
            this.labelAnzahl.Name = "isIMLVZEcm";
            this.labelAnzahl.Size = new System.Drawing.Size(494, 24);
            this.labelAnzahl.TabIndex = 6;
            this.labelAnzahl.Text = "Anzahl der gefilterten Einträge: 20532 / Anzahl ORG: 27244";
            this.labelAnzahl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonAuftragspostenImportieren
            // 
            this.buttonAuftragspostenImportieren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonAuftragspostenImportieren.BackColor = System.Drawing.SystemColors.Control;
            this.buttonAuftragspostenImportieren.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.buttonAuftragspostenImportieren.Location = new System.Drawing.Point(3, 3);
            this.buttonAuftragspostenImportieren.Name = "7IsMWZAT4X";
            this.buttonAuftragspostenImportieren.Size = new System.Drawing.Size(162, 23);
            this.buttonAuftragspostenImportieren.TabIndex = 1;
            this.buttonAuftragspostenImportieren.Text = "Auftragsposten importieren";
            this.buttonAuftragspostenImportieren.UseVisualStyleBackColor = true;
            this.buttonAuftragspostenImportieren.Click += new System.EventHandler(this.buttonAuftragspostenImportieren_Click);
            // 
            // buttonBezahlteRetouren
            // 
            this.buttonBezahlteRetouren.Location = new System.Drawing.Point(292, 3);
            this.buttonBezahlteRetouren.Name = "gvZM9MDYY2";
            this.buttonBezahlteRetouren.Size = new System.Drawing.Size(123, 23);
            this.buttonBezahlteRetouren.TabIndex = 0;
            this.buttonBezahlteRetouren.Text = "Bezahlte Retouren";
            this.buttonBezahlteRetouren.UseVisualStyleBackColor = true;
            this.buttonBezahlteRetouren.Click += new System.EventHandler(this.buttonBezahlteRetouren_Click);
            // 
            // Auftragsliste
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1033, 549);
            this.CloseOnEscape = false;
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = false;
            this.Name = "IZeMsMBbUh";
            this.ShowIcon = false;
            this.Text = "Auftragsliste";
            this.Shown += new System.EventHandler(this.Auftragsliste_Shown);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.contextMenuAuftraege.ResumeLayout(false);
            this.contextMenuDetails.ResumeLayout(false);
            this.panelFilter.ResumeLayout(false);
            this.panelFilter.PerformLayout();
            this.panelAktionen.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        // The controls that InitializeComponent creates and no part of the form declares.
        private global::System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private talteNor.cylatroListViewEx.cylatroListViewEx listViewAuftraege;
        private System.Windows.Forms.ContextMenuStrip contextMenuAuftraege;
        private System.Windows.Forms.ToolStripMenuItem menuItemInNeuemTabOeffnen;
        private System.Windows.Forms.ToolStripMenuItem menuItemAlleVollstaendigAnzeigen;
        private System.Windows.Forms.ToolStripMenuItem menuItemRichtigSortieren;
        private System.Windows.Forms.ToolStripMenuItem menuItemSonderfilter;
        private System.Windows.Forms.ToolStripMenuItem menuItemStornierte;
        private System.Windows.Forms.ToolStripMenuItem menuItemZuVerlosende;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorSonderfilter;
        private System.Windows.Forms.ToolStripMenuItem menuItemGoldCoinsVerlost;
        private System.Windows.Forms.ToolStripMenuItem menuItemFilterSpezial;
        private System.Windows.Forms.Button buttonHilfe;
        private talteNor.cylatroListViewEx.cylatroListViewEx listViewDetails;
        private System.Windows.Forms.ContextMenuStrip contextMenuDetails;
        private System.Windows.Forms.ToolStripMenuItem menuItemDetailInNeuemTabOeffnen;
        private System.Windows.Forms.ToolStripMenuItem menuItemEintragsWechselUeberwachen;
        private System.Windows.Forms.Panel panelFilter;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox comboBoxFilter1;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox comboBoxFilter2;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox comboBoxFilterUnsichtbar;
        private System.Windows.Forms.CheckBox checkBoxNurAktuellBearbeitete;
        private talteNor.cylatroListViewEx.Filter.cylatroListViewExDateTimeFilter dateTimeFilter;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox comboBoxFilter3;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox comboBoxFilter4;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox comboBoxFilter5;
        private talteNor.cylatroTextBox textBoxSuche5;
        private talteNor.cylatroTextBox textBoxSuche3;
        private talteNor.cylatroTextBox textBoxSuche2;
        private talteNor.cylatroTextBox textBoxSuche4;
        private System.Windows.Forms.Button buttonLager;
        private talteNor.cylatroTextBox textBoxSuche1;
        private System.Windows.Forms.Panel panelAktionen;
        private melveFen.Forms.Ausgabe.Controls.AusgabeControl ausgabeControl;
        private System.Windows.Forms.Button buttonGeladeneVorgaenge;
        private System.Windows.Forms.Label labelAnzahl;
        private System.Windows.Forms.Button buttonAuftragspostenImportieren;
        private System.Windows.Forms.Button buttonBezahlteRetouren;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
