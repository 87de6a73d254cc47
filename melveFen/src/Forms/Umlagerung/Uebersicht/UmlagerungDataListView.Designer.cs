using System.Windows.Forms;

namespace melveFen.Forms.Umlagerung.Uebersicht
{
    partial class UmlagerungDataListView
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(melveFen.Forms.Umlagerung.Uebersicht.UmlagerungDataListView));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.UmlagerungListeTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblQuelllager = new System.Windows.Forms.Label();
            this.lblZiellager = new System.Windows.Forms.Label();
            this.comboQuelllager = new System.Windows.Forms.ComboBox();
            this.ModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.SelectableQuellLagerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.comboZiellager = new System.Windows.Forms.ComboBox();
            this.SelectableZiellagerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.txtArtikelFilter = new privaNix.SearchTextBox();
            this.txtUmlagerungFilter = new privaNix.SearchTextBox();
            this.btnDeleteFilters = new System.Windows.Forms.Button();
            this.ctrlZeitraumPicker = new privaNix.VersandZeitraumPicker();
            this.UmlagerungUebersichtListView = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.cmsUmlagerung = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrio = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrio0 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrio1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrio2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrio3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrio4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrio5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrio6 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrio7 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrio8 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrio9 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrio10 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWMSOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSperren = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiVorkomm = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTeilliefern = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiKorrekturbuchung = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiArtikelOeffnenSL = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiVersandinfo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiVersanddatenExport = new System.Windows.Forms.ToolStripMenuItem();
            this.CommandFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.btUmlagerungerstellen = new System.Windows.Forms.Button();
            this.btnFbaUmlagerungErstellen = new System.Windows.Forms.Button();
            this.btnFbaUmlagerungStatusAktualisieren = new System.Windows.Forms.Button();
            this.btnWareneingang = new System.Windows.Forms.Button();
            this.btnChangeUmlagerung = new System.Windows.Forms.Button();
            this.btnDeleteUmlagerung = new System.Windows.Forms.Button();
            this.btnWarenausgangAbschliessen = new System.Windows.Forms.Button();
            this.btnUmlagerungAbschliessen = new System.Windows.Forms.Button();
            this.btnEinkaufsliste = new System.Windows.Forms.Button();
            this.btAufPickliste = new privaNix.SplitButton(this.components);
            this.cmsPicken = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiPickenNormal = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPickenProAuftrag = new System.Windows.Forms.ToolStripMenuItem();
            this.btAusliefern = new privaNix.SplitButton(this.components);
            this.btPacktisch = new privaNix.SplitButton(this.components);
            this.btnAusgabe = new melveFen.Forms.Ausgabe.Controls.AusgabeControl();
            this.btnMain = new privaNix.SplitButton(this.components);
            this.splitButton1 = new privaNix.SplitButton(this.components);
            this.btnAusgabeLieferschein = new melveFen.Forms.Ausgabe.Controls.AusgabeControl();
            this.btnMain2 = new privaNix.SplitButton(this.components);
            this.splitButton2 = new privaNix.SplitButton(this.components);
            this.btnWorkflow = new talteNor.WorkflowSplitButtonUmlagerung(this.components);
            this.cmsWorkflow = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btFBAHistorie = new System.Windows.Forms.Button();
            this.tabControlPositionen = new System.Windows.Forms.TabControl();
            this.tabPagePositionen = new System.Windows.Forms.TabPage();
            this.UmlagerungPositionenListView = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.cmUmlagerungsPositionen = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiKorrekturbuchungPos = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiArtikelOeffnen = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageCustomerSql = new System.Windows.Forms.TabPage();
            this.elementHostCustomerSql = new System.Windows.Forms.Integration.ElementHost();
            this.tsmiDraderioActionsEingang = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDraderioDetailedInformationEingang = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDraderioActionsAusgang = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDraderioDetailedInformationAusgang = new System.Windows.Forms.ToolStripMenuItem();
            this.ttFbaUmlagerungErstellen = new System.Windows.Forms.ToolTip();
            this.ttFbaUmlagerungStatusAktualisieren = new System.Windows.Forms.ToolTip();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.UmlagerungListeTableLayoutPanel.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectableQuellLagerBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectableZiellagerBindingSource)).BeginInit();
            this.cmsUmlagerung.SuspendLayout();
            this.CommandFlowLayoutPanel.SuspendLayout();
            this.cmsPicken.SuspendLayout();
            this.btnAusgabe.SuspendLayout();
            this.btnAusgabeLieferschein.SuspendLayout();
            this.tabControlPositionen.SuspendLayout();
            this.tabPagePositionen.SuspendLayout();
            this.cmUmlagerungsPositionen.SuspendLayout();
            this.tabPageCustomerSql.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.UmlagerungListeTableLayoutPanel);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControlPositionen);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(3);
            this.splitContainer1.Size = new System.Drawing.Size(823, 557);
            this.splitContainer1.SplitterDistance = 387;
            this.splitContainer1.TabIndex = 0;
            // 
            // UmlagerungListeTableLayoutPanel
            // 
            this.UmlagerungListeTableLayoutPanel.ColumnCount = 1;
            this.UmlagerungListeTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.UmlagerungListeTableLayoutPanel.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.UmlagerungListeTableLayoutPanel.Controls.Add(this.UmlagerungUebersichtListView, 0, 1);
            this.UmlagerungListeTableLayoutPanel.Controls.Add(this.CommandFlowLayoutPanel, 0, 2);
            this.UmlagerungListeTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UmlagerungListeTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.UmlagerungListeTableLayoutPanel.Name = "UmlagerungListeTableLayoutPanel";
            this.UmlagerungListeTableLayoutPanel.RowCount = 3;
            this.UmlagerungListeTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.UmlagerungListeTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.UmlagerungListeTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.UmlagerungListeTableLayoutPanel.Size = new System.Drawing.Size(823, 387);
            this.UmlagerungListeTableLayoutPanel.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 9;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.lblQuelllager, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblZiellager, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.comboQuelllager, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.comboZiellager, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtArtikelFilter, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtUmlagerungFilter, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnDeleteFilters, 7, 0);
            this.tableLayoutPanel2.Controls.Add(this.ctrlZeitraumPicker, 8, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(817, 54);
            this.tableLayoutPanel2.TabIndex = 6;
            // 
            // lblQuelllager
            // 
            this.lblQuelllager.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblQuelllager.AutoSize = true;
            this.lblQuelllager.Location = new System.Drawing.Point(3, 7);
            this.lblQuelllager.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblQuelllager.Name = "lblQuelllager";
            this.lblQuelllager.Size = new System.Drawing.Size(55, 13);
            this.lblQuelllager.TabIndex = 0;
            this.lblQuelllager.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_Startlager;
            // 
            // lblZiellager
            // 
            this.lblZiellager.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblZiellager.AutoSize = true;
            this.lblZiellager.Location = new System.Drawing.Point(8, 34);
            this.lblZiellager.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblZiellager.Name = "lblZiellager";
            this.lblZiellager.Size = new System.Drawing.Size(50, 13);
            this.lblZiellager.TabIndex = 2;
            this.lblZiellager.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_Ziellager;
            // 
            // comboQuelllager
            // 
            this.comboQuelllager.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.ModelBindingSource, "SelectedFilterQuellLagerId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboQuelllager.DataSource = this.SelectableQuellLagerBindingSource;
            this.comboQuelllager.DisplayMember = "cName";
            this.comboQuelllager.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboQuelllager.FormattingEnabled = true;
            this.comboQuelllager.Location = new System.Drawing.Point(61, 3);
            this.comboQuelllager.Name = "comboQuelllager";
            this.comboQuelllager.Size = new System.Drawing.Size(168, 21);
            this.comboQuelllager.TabIndex = 0;
            this.comboQuelllager.ValueMember = "kWarenlager";
            // 
            // ModelBindingSource
            // 
            this.ModelBindingSource.AllowNew = false;
            this.ModelBindingSource.DataSource = typeof(melveFen.Models.MVCModels.Umlagerung.UmlagerungUebersichtModelBase);
            // 
            // SelectableQuellLagerBindingSource
            // 
            this.SelectableQuellLagerBindingSource.AllowNew = false;
            this.SelectableQuellLagerBindingSource.DataMember = "SelectableWarenlager";
            this.SelectableQuellLagerBindingSource.DataSource = this.ModelBindingSource;
            // 
            // comboZiellager
            // 
            this.comboZiellager.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.ModelBindingSource, "SelectedFilterZielLagerId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboZiellager.DataSource = this.SelectableZiellagerBindingSource;
            this.comboZiellager.DisplayMember = "cName";
            this.comboZiellager.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboZiellager.FormattingEnabled = true;
            this.comboZiellager.Location = new System.Drawing.Point(61, 30);
            this.comboZiellager.Name = "comboZiellager";
            this.comboZiellager.Size = new System.Drawing.Size(168, 21);
            this.comboZiellager.TabIndex = 1;
            this.comboZiellager.ValueMember = "kWarenlager";
            // 
            // SelectableZiellagerBindingSource
            // 
            this.SelectableZiellagerBindingSource.AllowNew = false;
            this.SelectableZiellagerBindingSource.DataMember = "SelectableWarenlager";
            this.SelectableZiellagerBindingSource.DataSource = this.ModelBindingSource;
            // 
            // txtArtikelFilter
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.txtArtikelFilter, 3);
            this.txtArtikelFilter.CueText = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_Artikelnummer;
            this.txtArtikelFilter.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ModelBindingSource, "CurrentFilterArtikelSearchString", true));
            this.txtArtikelFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtArtikelFilter.Location = new System.Drawing.Point(235, 3);
            this.txtArtikelFilter.Name = "txtArtikelFilter";
            this.txtArtikelFilter.Size = new System.Drawing.Size(144, 20);
            this.txtArtikelFilter.TabIndex = 2;
            this.txtArtikelFilter.ButtonClick += new System.EventHandler(this.txtArtikelFilter_SucheClicked);
            this.txtArtikelFilter.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtArtikelFilter_KeyUp);
            // 
            // txtUmlagerungFilter
            // 
            this.txtUmlagerungFilter.CueText = "Umlagerung";
            this.txtUmlagerungFilter.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ModelBindingSource, "CurrentFilterUmlagerungSearchString", true));
            this.txtUmlagerungFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUmlagerungFilter.Location = new System.Drawing.Point(385, 3);
            this.txtUmlagerungFilter.Name = "txtUmlagerungFilter";
            this.txtUmlagerungFilter.Size = new System.Drawing.Size(144, 20);
            this.txtUmlagerungFilter.TabIndex = 3;
            this.txtUmlagerungFilter.ButtonClick += new System.EventHandler(this.txtUmlagerungFilter_ButtonClick);
            this.txtUmlagerungFilter.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtUmlagerungFilter_KeyUp);
            // 
            // btnDeleteFilters
            // 
            this.btnDeleteFilters.BackColor = System.Drawing.SystemColors.Control;
            this.btnDeleteFilters.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteFilters.Image")));
            this.btnDeleteFilters.Location = new System.Drawing.Point(535, 3);
            this.btnDeleteFilters.Name = "btnDeleteFilters";
            this.btnDeleteFilters.Size = new System.Drawing.Size(20, 20);
            this.btnDeleteFilters.TabIndex = 4;
            this.btnDeleteFilters.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeleteFilters.UseVisualStyleBackColor = true;
            this.btnDeleteFilters.Click += new System.EventHandler(this.btnDeleteFilters_Click);
            // 
            // ctrlZeitraumPicker
            // 
            this.ctrlZeitraumPicker.AutoSize = true;
            this.ctrlZeitraumPicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlZeitraumPicker.Location = new System.Drawing.Point(667, 0);
            this.ctrlZeitraumPicker.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlZeitraumPicker.Modus = prireTec.BusinessLayer.Versandverwaltung.VersandZeitraum.ZeitraumModus.Default;
            this.ctrlZeitraumPicker.Name = "ctrlZeitraumPicker";
            this.tableLayoutPanel2.SetRowSpan(this.ctrlZeitraumPicker, 2);
            this.ctrlZeitraumPicker.Size = new System.Drawing.Size(150, 54);
            this.ctrlZeitraumPicker.TabIndex = 5;
            this.ctrlZeitraumPicker.ValueChanged += new System.EventHandler<System.EventArgs>(this.ctrlZeitraumPicker_ValueChanged);
            // 
            // UmlagerungUebersichtListView
            // 
            this.UmlagerungUebersichtListView.AllowColumnReorder = true;
            this.UmlagerungUebersichtListView.AutoEvents = true;
            this.UmlagerungUebersichtListView.AutoResizeLastColumn = false;
            this.UmlagerungUebersichtListView.ContextMenuStrip = this.cmsUmlagerung;
            this.UmlagerungUebersichtListView.DataCountSummary = "";
            this.UmlagerungUebersichtListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UmlagerungUebersichtListView.DontMoveEditControl = false;
            this.UmlagerungUebersichtListView.DontUseNotEditableRows = false;
            this.UmlagerungUebersichtListView.EditableCellColor = System.Drawing.Color.LightPink;
            this.UmlagerungUebersichtListView.FilterVerunden = true;
            this.UmlagerungUebersichtListView.FullRowSelect = true;
            this.UmlagerungUebersichtListView.GridLines = true;
            this.UmlagerungUebersichtListView.HeaderImageWidth = 16;
            this.UmlagerungUebersichtListView.HelpButton = null;
            this.UmlagerungUebersichtListView.HelpURL = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_helpUrl;
            this.UmlagerungUebersichtListView.HelpURLMulti = null;
            this.UmlagerungUebersichtListView.HideSelection = false;
            this.UmlagerungUebersichtListView.InitalCheckedStatus = true;
            this.UmlagerungUebersichtListView.ItemHeight = 16;
            this.UmlagerungUebersichtListView.CYLATROCheckBoxes = false;
            this.UmlagerungUebersichtListView.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.UmlagerungUebersichtListView.cylatroObjectType = null;
            this.UmlagerungUebersichtListView.ListViewID = 0;
            this.UmlagerungUebersichtListView.Location = new System.Drawing.Point(3, 63);
            this.UmlagerungUebersichtListView.Name = "UmlagerungUebersichtListView";
            this.UmlagerungUebersichtListView.RefreshAllowed = true;
            this.UmlagerungUebersichtListView.SaveButton = null;
            this.UmlagerungUebersichtListView.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.COLUMN_NOT_AVAILABLE;
            this.UmlagerungUebersichtListView.ShowEditToolTip = false;
            this.UmlagerungUebersichtListView.ShowEditToolTipDuration = 2000;
            this.UmlagerungUebersichtListView.Size = new System.Drawing.Size(817, 226);
            this.UmlagerungUebersichtListView.SQLFrame = null;
            this.UmlagerungUebersichtListView.SummaryControl = null;
            this.UmlagerungUebersichtListView.TabIndex = 0;
            this.UmlagerungUebersichtListView.ToggleWhiteAndGray = false;
            this.UmlagerungUebersichtListView.TopConstraintForSqlMode = 0;
            this.UmlagerungUebersichtListView.UseCompatibleStateImageBehavior = false;
            this.UmlagerungUebersichtListView.View = System.Windows.Forms.View.Details;
            this.UmlagerungUebersichtListView.VirtualMode = true;
            this.UmlagerungUebersichtListView.VisibleRows = 60;
            this.UmlagerungUebersichtListView.SelectedIndexChanged += new System.EventHandler(this.UmlagerungUebersichtListView_SelectedIndexChanged);
            this.UmlagerungUebersichtListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.UmlagerungUebersichtListView_RowDoubleClick);
            // 
            // cmsUmlagerung
            // 
            this.cmsUmlagerung.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsUmlagerung.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOpen,
            this.tsmiPrio,
            this.tsmiWMSOptions,
            this.tsmiKorrekturbuchung,
            this.tsmiArtikelOeffnenSL,
            this.tsmiVersandinfo,
            this.tsmiVersanddatenExport});
            this.cmsUmlagerung.Name = "cmsUmlagerung";
            this.cmsUmlagerung.Size = new System.Drawing.Size(208, 158);
            // 
            // tsmiOpen
            // 
            this.tsmiOpen.Name = "tsmiOpen";
            this.tsmiOpen.Size = new System.Drawing.Size(207, 22);
            this.tsmiOpen.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_tsmiOpen_Text;
            this.tsmiOpen.Click += new System.EventHandler(this.tsmiOpen_Click);
            // 
            // tsmiPrio
            // 
            this.tsmiPrio.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPrio0,
            this.tsmiPrio1,
            this.tsmiPrio2,
            this.tsmiPrio3,
            this.tsmiPrio4,
            this.tsmiPrio5,
            this.tsmiPrio6,
            this.tsmiPrio7,
            this.tsmiPrio8,
            this.tsmiPrio9,
            this.tsmiPrio10});
            this.tsmiPrio.Name = "tsmiPrio";
            this.tsmiPrio.Size = new System.Drawing.Size(207, 22);
            this.tsmiPrio.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_tsmiPrio_Text;
            // 
            // tsmiPrio0
            // 
            this.tsmiPrio0.Name = "tsmiPrio0";
            this.tsmiPrio0.Size = new System.Drawing.Size(138, 22);
            this.tsmiPrio0.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_tsmiPrio0_Text;
            this.tsmiPrio0.Click += new System.EventHandler(this.tsmiPrio_Click);
            // 
            // tsmiPrio1
            // 
            this.tsmiPrio1.Name = "tsmiPrio1";
            this.tsmiPrio1.Size = new System.Drawing.Size(138, 22);
            this.tsmiPrio1.Text = "-4";
            this.tsmiPrio1.Click += new System.EventHandler(this.tsmiPrio_Click);
            // 
            // tsmiPrio2
            // 
            this.tsmiPrio2.Name = "tsmiPrio2";
            this.tsmiPrio2.Size = new System.Drawing.Size(138, 22);
            this.tsmiPrio2.Text = "-3";
            this.tsmiPrio2.Click += new System.EventHandler(this.tsmiPrio_Click);
            // 
            // tsmiPrio3
            // 
            this.tsmiPrio3.Name = "tsmiPrio3";
            this.tsmiPrio3.Size = new System.Drawing.Size(138, 22);
            this.tsmiPrio3.Text = "-2";
            this.tsmiPrio3.Click += new System.EventHandler(this.tsmiPrio_Click);
            // 
            // tsmiPrio4
            // 
            this.tsmiPrio4.Name = "tsmiPrio4";
            this.tsmiPrio4.Size = new System.Drawing.Size(138, 22);
            this.tsmiPrio4.Text = "-1";
            this.tsmiPrio4.Click += new System.EventHandler(this.tsmiPrio_Click);
            // 
            // tsmiPrio5
            // 
            this.tsmiPrio5.Name = "tsmiPrio5";
            this.tsmiPrio5.Size = new System.Drawing.Size(138, 22);
            this.tsmiPrio5.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_tsmiPrio5_Text;
            this.tsmiPrio5.Click += new System.EventHandler(this.tsmiPrio_Click);
            // 
            // tsmiPrio6
            // 
            this.tsmiPrio6.Name = "tsmiPrio6";
            this.tsmiPrio6.Size = new System.Drawing.Size(138, 22);
            this.tsmiPrio6.Text = "1";
            this.tsmiPrio6.Click += new System.EventHandler(this.tsmiPrio_Click);
            // 
            // tsmiPrio7
            // 
            this.tsmiPrio7.Name = "tsmiPrio7";
            this.tsmiPrio7.Size = new System.Drawing.Size(138, 22);
            this.tsmiPrio7.Text = "2";
            this.tsmiPrio7.Click += new System.EventHandler(this.tsmiPrio_Click);
            // 
            // tsmiPrio8
            // 
            this.tsmiPrio8.Name = "tsmiPrio8";
            this.tsmiPrio8.Size = new System.Drawing.Size(138, 22);
            this.tsmiPrio8.Text = "3";
            this.tsmiPrio8.Click += new System.EventHandler(this.tsmiPrio_Click);
            // 
            // tsmiPrio9
            // 
            this.tsmiPrio9.Name = "tsmiPrio9";
            this.tsmiPrio9.Size = new System.Drawing.Size(138, 22);
            this.tsmiPrio9.Text = "4";
            this.tsmiPrio9.Click += new System.EventHandler(this.tsmiPrio_Click);
            // 
            // tsmiPrio10
            // 
            this.tsmiPrio10.Name = "tsmiPrio10";
            this.tsmiPrio10.Size = new System.Drawing.Size(138, 22);
            this.tsmiPrio10.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_tsmiPrio10_Text;
            this.tsmiPrio10.Click += new System.EventHandler(this.tsmiPrio_Click);
            // 
            // tsmiWMSOptions
            // 
            this.tsmiWMSOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSperren,
            this.toolStripSeparator1,
            this.tsmiVorkomm,
            this.tsmiTeilliefern});
            this.tsmiWMSOptions.Name = "tsmiWMSOptions";
            this.tsmiWMSOptions.Size = new System.Drawing.Size(207, 22);
            this.tsmiWMSOptions.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_tsmiWMSOptions_Text;
            // 
            // tsmiSperren
            // 
            this.tsmiSperren.Name = "tsmiSperren";
            this.tsmiSperren.Size = new System.Drawing.Size(177, 22);
            this.tsmiSperren.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_tsmiSperren_Text;
            this.tsmiSperren.Click += new System.EventHandler(this.tsmiSperren_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(174, 6);
            // 
            // tsmiVorkomm
            // 
            this.tsmiVorkomm.Name = "tsmiVorkomm";
            this.tsmiVorkomm.Size = new System.Drawing.Size(177, 22);
            this.tsmiVorkomm.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_tsmiVorkomm_Text;
            this.tsmiVorkomm.Click += new System.EventHandler(this.tsmiVorkomm_Click);
            // 
            // tsmiTeilliefern
            // 
            this.tsmiTeilliefern.Name = "tsmiTeilliefern";
            this.tsmiTeilliefern.Size = new System.Drawing.Size(177, 22);
            this.tsmiTeilliefern.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_tsmiTeilliefern_Text;
            this.tsmiTeilliefern.Click += new System.EventHandler(this.tsmiTeilliefern_Click);
            // 
            // tsmiKorrekturbuchung
            // 
            this.tsmiKorrekturbuchung.Name = "tsmiKorrekturbuchung";
            this.tsmiKorrekturbuchung.Size = new System.Drawing.Size(207, 22);
            this.tsmiKorrekturbuchung.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_tsmiKorrekturbuchung_Text;
            this.tsmiKorrekturbuchung.Click += new System.EventHandler(this.tsmiKorrekturbuchung_Click);
            // 
            // tsmiArtikelOeffnenSL
            // 
            this.tsmiArtikelOeffnenSL.Name = "tsmiArtikelOeffnenSL";
            this.tsmiArtikelOeffnenSL.Size = new System.Drawing.Size(207, 22);
            this.tsmiArtikelOeffnenSL.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_tsmiArtikelOeffnenSL_Text;
            this.tsmiArtikelOeffnenSL.Click += new System.EventHandler(this.tsmiArtikelOeffnenSL_Click);
            // 
            // tsmiVersandinfo
            // 
            this.tsmiVersandinfo.Name = "tsmiVersandinfo";
            this.tsmiVersandinfo.Size = new System.Drawing.Size(207, 22);
            this.tsmiVersandinfo.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_tsmiVersandinfo_Text;
            this.tsmiVersandinfo.Click += new System.EventHandler(this.tsmiVersandinfo_Click);
            // 
            // tsmiVersanddatenExport
            // 
            this.tsmiVersanddatenExport.Name = "tsmiVersanddatenExport";
            this.tsmiVersanddatenExport.Size = new System.Drawing.Size(207, 22);
            this.tsmiVersanddatenExport.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_Versanddaten_tsmiVersanddatenExport_Text;
            this.tsmiVersanddatenExport.Click += new System.EventHandler(this.tsmiVersanddatenExport_Click);
            // 
            // CommandFlowLayoutPanel
            // 
            this.CommandFlowLayoutPanel.AutoSize = true;
            this.CommandFlowLayoutPanel.Controls.Add(this.btUmlagerungerstellen);
            this.CommandFlowLayoutPanel.Controls.Add(this.btnFbaUmlagerungErstellen);
            this.CommandFlowLayoutPanel.Controls.Add(this.btnWareneingang);
            this.CommandFlowLayoutPanel.Controls.Add(this.btnChangeUmlagerung);
            this.CommandFlowLayoutPanel.Controls.Add(this.btnDeleteUmlagerung);
            this.CommandFlowLayoutPanel.Controls.Add(this.btnWarenausgangAbschliessen);
            this.CommandFlowLayoutPanel.Controls.Add(this.btnUmlagerungAbschliessen);
            this.CommandFlowLayoutPanel.Controls.Add(this.btnFbaUmlagerungStatusAktualisieren);
            this.CommandFlowLayoutPanel.Controls.Add(this.btnEinkaufsliste);
            this.CommandFlowLayoutPanel.Controls.Add(this.btAufPickliste);
            this.CommandFlowLayoutPanel.Controls.Add(this.btAusliefern);
            this.CommandFlowLayoutPanel.Controls.Add(this.btPacktisch);
            this.CommandFlowLayoutPanel.Controls.Add(this.btnAusgabe);
            this.CommandFlowLayoutPanel.Controls.Add(this.btnAusgabeLieferschein);
            this.CommandFlowLayoutPanel.Controls.Add(this.btnWorkflow);
            this.CommandFlowLayoutPanel.Controls.Add(this.btFBAHistorie);
            this.CommandFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CommandFlowLayoutPanel.Location = new System.Drawing.Point(4, 296);
            this.CommandFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(4);
            this.CommandFlowLayoutPanel.Name = "CommandFlowLayoutPanel";
            this.CommandFlowLayoutPanel.Size = new System.Drawing.Size(815, 87);
            this.CommandFlowLayoutPanel.TabIndex = 1;
            // 
            // btUmlagerungerstellen
            // 
            this.btUmlagerungerstellen.BackColor = System.Drawing.SystemColors.Control;
            this.btUmlagerungerstellen.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btUmlagerungerstellen.Location = new System.Drawing.Point(0, 3);
            this.btUmlagerungerstellen.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btUmlagerungerstellen.Name = "btUmlagerungerstellen";
            this.btUmlagerungerstellen.Size = new System.Drawing.Size(133, 23);
            this.btUmlagerungerstellen.TabIndex = 0;
            this.btUmlagerungerstellen.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_btUmlagerungerstellen_Text;
            this.btUmlagerungerstellen.UseVisualStyleBackColor = true;
            this.btUmlagerungerstellen.Click += new System.EventHandler(this.btUmlagerungerstellen_Click_1);
            // 
            // btnFbaUmlagerungErstellen
            // 
            this.btnFbaUmlagerungErstellen.BackColor = System.Drawing.SystemColors.Control;
            this.btnFbaUmlagerungErstellen.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnFbaUmlagerungErstellen.Location = new System.Drawing.Point(0, 3);
            this.btnFbaUmlagerungErstellen.Name = "btnFbaUmlagerungErstellen";
            this.btnFbaUmlagerungErstellen.Size = new System.Drawing.Size(133, 23);
            this.btnFbaUmlagerungErstellen.TabIndex = 0;
            this.btnFbaUmlagerungErstellen.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_btnFbaUmlagerungErstellen_Text;
            this.btnFbaUmlagerungErstellen.UseVisualStyleBackColor = true;
            this.btnFbaUmlagerungErstellen.Click += new System.EventHandler(this.btnFbaUmlagerungErstellen_Click_1);
            // 
            // btnFbaUmlagerungStatusAktualisieren
            // 
            this.btnFbaUmlagerungStatusAktualisieren.BackColor = System.Drawing.SystemColors.Control;
            this.btnFbaUmlagerungStatusAktualisieren.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnFbaUmlagerungStatusAktualisieren.Location = new System.Drawing.Point(0, 3);
            this.btnFbaUmlagerungStatusAktualisieren.Name = "btnFbaUmlagerungStatusAktualisieren";
            this.btnFbaUmlagerungStatusAktualisieren.Size = new System.Drawing.Size(240, 23);
            this.btnFbaUmlagerungStatusAktualisieren.TabIndex = 0;
            this.btnFbaUmlagerungStatusAktualisieren.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_btnFbaUmlagerungStatusAktualisieren_Text;
            this.btnFbaUmlagerungStatusAktualisieren.UseVisualStyleBackColor = true;
            this.btnFbaUmlagerungStatusAktualisieren.Click += new System.EventHandler(this.btnFbaUmlagerungStatusAktualisieren_Click_1);
            // 
            // btnWareneingang
            // 
            this.btnWareneingang.BackColor = System.Drawing.SystemColors.Control;
            this.btnWareneingang.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnWareneingang.Location = new System.Drawing.Point(139, 3);
            this.btnWareneingang.Name = "btnWareneingang";
            this.btnWareneingang.Size = new System.Drawing.Size(133, 23);
            this.btnWareneingang.TabIndex = 1;
            this.btnWareneingang.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_btnWareneingang_Text;
            this.btnWareneingang.UseVisualStyleBackColor = true;
            this.btnWareneingang.Click += new System.EventHandler(this.btnWareneingang_Click);
            // 
            // btnChangeUmlagerung
            // 
            this.btnChangeUmlagerung.BackColor = System.Drawing.SystemColors.Control;
            this.btnChangeUmlagerung.Enabled = false;
            this.btnChangeUmlagerung.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnChangeUmlagerung.Location = new System.Drawing.Point(278, 3);
            this.btnChangeUmlagerung.Name = "btnChangeUmlagerung";
            this.btnChangeUmlagerung.Size = new System.Drawing.Size(133, 23);
            this.btnChangeUmlagerung.TabIndex = 2;
            this.btnChangeUmlagerung.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_btnChangeUmlagerung_Text;
            this.btnChangeUmlagerung.UseVisualStyleBackColor = true;
            this.btnChangeUmlagerung.Click += new System.EventHandler(this.btnChangeUmlagerung_Click);
            // 
            // btnDeleteUmlagerung
            // 
            this.btnDeleteUmlagerung.BackColor = System.Drawing.SystemColors.Control;
            this.btnDeleteUmlagerung.Enabled = false;
            this.btnDeleteUmlagerung.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnDeleteUmlagerung.Location = new System.Drawing.Point(417, 3);
            this.btnDeleteUmlagerung.Name = "btnDeleteUmlagerung";
            this.btnDeleteUmlagerung.Size = new System.Drawing.Size(133, 23);
            this.btnDeleteUmlagerung.TabIndex = 3;
            this.btnDeleteUmlagerung.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_btnDeleteUmlagerung_Text;
            this.btnDeleteUmlagerung.UseVisualStyleBackColor = true;
            this.btnDeleteUmlagerung.Click += new System.EventHandler(this.btnDeleteUmlagerung_Click);
            // 
            // btnWarenausgangAbschliessen
            // 
            this.btnWarenausgangAbschliessen.BackColor = System.Drawing.SystemColors.Control;
            this.btnWarenausgangAbschliessen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWarenausgangAbschliessen.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnWarenausgangAbschliessen.Location = new System.Drawing.Point(556, 3);
            this.btnWarenausgangAbschliessen.Name = "btnWarenausgangAbschliessen";
            this.btnWarenausgangAbschliessen.Size = new System.Drawing.Size(133, 23);
            this.btnWarenausgangAbschliessen.TabIndex = 21;
            this.btnWarenausgangAbschliessen.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_btnWarenausgangAbschliessen_Text;
            this.btnWarenausgangAbschliessen.UseVisualStyleBackColor = true;
            this.btnWarenausgangAbschliessen.Click += new System.EventHandler(this.btnWarenausgangAbschliessen_Click);
            // 
            // btnUmlagerungAbschliessen
            // 
            this.btnUmlagerungAbschliessen.BackColor = System.Drawing.SystemColors.Control;
            this.btnUmlagerungAbschliessen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUmlagerungAbschliessen.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnUmlagerungAbschliessen.Location = new System.Drawing.Point(3, 32);
            this.btnUmlagerungAbschliessen.Name = "btnUmlagerungAbschliessen";
            this.btnUmlagerungAbschliessen.Size = new System.Drawing.Size(133, 23);
            this.btnUmlagerungAbschliessen.TabIndex = 4;
            this.btnUmlagerungAbschliessen.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_btnUmlagerungAbschliessen_Text;
            this.btnUmlagerungAbschliessen.UseVisualStyleBackColor = true;
            this.btnUmlagerungAbschliessen.Click += new System.EventHandler(this.btnUmlagerungAbschliessen_Click);
            // 
            // btnEinkaufsliste
            // 
            this.btnEinkaufsliste.BackColor = System.Drawing.SystemColors.Control;
            this.btnEinkaufsliste.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEinkaufsliste.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnEinkaufsliste.Location = new System.Drawing.Point(142, 32);
            this.btnEinkaufsliste.Name = "btnEinkaufsliste";
            this.btnEinkaufsliste.Size = new System.Drawing.Size(133, 23);
            this.btnEinkaufsliste.TabIndex = 22;
            this.btnEinkaufsliste.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_btnEinkaufsliste_Text;
            this.btnEinkaufsliste.UseVisualStyleBackColor = true;
            this.btnEinkaufsliste.Click += new System.EventHandler(this.btnEinkaufsliste_Click);
            // 
            // btAufPickliste
            // 
            this.btAufPickliste.AutoSize = true;
            this.btAufPickliste.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btAufPickliste.ContextMenuStrip = this.cmsPicken;
            this.btAufPickliste.Location = new System.Drawing.Point(281, 32);
            this.btAufPickliste.Name = "btAufPickliste";
            this.btAufPickliste.Size = new System.Drawing.Size(110, 23);
            this.btAufPickliste.SplitMenuStrip = this.cmsPicken;
            this.btAufPickliste.TabIndex = 5;
            this.btAufPickliste.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_btAufPickliste_Text;
            this.btAufPickliste.UseVisualStyleBackColor = true;
            this.btAufPickliste.Click += new System.EventHandler(this.btAufPickliste_Click);
            // 
            // cmsPicken
            // 
            this.cmsPicken.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsPicken.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPickenNormal,
            this.tsmiPickenProAuftrag});
            this.cmsPicken.Name = "contextMenuStrip2";
            this.cmsPicken.Size = new System.Drawing.Size(216, 48);
            // 
            // tsmiPickenNormal
            // 
            this.tsmiPickenNormal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsmiPickenNormal.Name = "tsmiPickenNormal";
            this.tsmiPickenNormal.Size = new System.Drawing.Size(215, 22);
            this.tsmiPickenNormal.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_tsmiPickenNormal_Text;
            this.tsmiPickenNormal.Click += new System.EventHandler(this.tsmiPickenNormal_Click);
            // 
            // tsmiPickenProAuftrag
            // 
            this.tsmiPickenProAuftrag.Name = "tsmiPickenProAuftrag";
            this.tsmiPickenProAuftrag.Size = new System.Drawing.Size(215, 22);
            this.tsmiPickenProAuftrag.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_tsmiPickenProAuftrag_Text;
            this.tsmiPickenProAuftrag.Click += new System.EventHandler(this.tsmiPickenProAuftrag_Click);
            // 
            // btAusliefern
            // 
            this.btAusliefern.AutoSize = true;
            this.btAusliefern.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btAusliefern.Location = new System.Drawing.Point(397, 32);
            this.btAusliefern.Name = "btAusliefern";
            this.btAusliefern.Size = new System.Drawing.Size(72, 23);
            this.btAusliefern.TabIndex = 6;
            this.btAusliefern.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_btAusliefern_Text;
            this.btAusliefern.UseVisualStyleBackColor = true;
            this.btAusliefern.Click += new System.EventHandler(this.btAusliefern_Click);
            // 
            // btPacktisch
            // 
            this.btPacktisch.AutoSize = true;
            this.btPacktisch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btPacktisch.Location = new System.Drawing.Point(475, 32);
            this.btPacktisch.Name = "btPacktisch";
            this.btPacktisch.Size = new System.Drawing.Size(70, 23);
            this.btPacktisch.TabIndex = 7;
            this.btPacktisch.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_btPacktisch_Text;
            this.btPacktisch.UseVisualStyleBackColor = true;
            this.btPacktisch.Click += new System.EventHandler(this.btPacktisch_Click);
            // 
            // btnAusgabe
            // 
            this.btnAusgabe.Controls.Add(this.btnMain);
            this.btnAusgabe.Controls.Add(this.splitButton1);
            this.btnAusgabe.DataSource = null;
            this.btnAusgabe.Location = new System.Drawing.Point(552, 33);
            this.btnAusgabe.Margin = new System.Windows.Forms.Padding(4);
            this.btnAusgabe.Name = "btnAusgabe";
            this.btnAusgabe.Size = new System.Drawing.Size(100, 23);
            this.btnAusgabe.TabIndex = 19;
            this.btnAusgabe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnMain
            // 
            this.btnMain.AutoSize = true;
            this.btnMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMain.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMain.ImageKey = "SplitButtonImage.gif";
            this.btnMain.Location = new System.Drawing.Point(0, 0);
            this.btnMain.Name = "btnMain";
            this.btnMain.Size = new System.Drawing.Size(100, 23);
            this.btnMain.TabIndex = 0;
            this.btnMain.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_btnMain_Text;
            this.btnMain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMain.UseVisualStyleBackColor = true;
            // 
            // splitButton1
            // 
            this.splitButton1.AutoSize = true;
            this.splitButton1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.splitButton1.ImageKey = "SplitButtonImage.gif";
            this.splitButton1.Location = new System.Drawing.Point(0, 0);
            this.splitButton1.Name = "splitButton1";
            this.splitButton1.Size = new System.Drawing.Size(100, 23);
            this.splitButton1.TabIndex = 1;
            this.splitButton1.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent__splitButton1_Text;
            this.splitButton1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.splitButton1.UseVisualStyleBackColor = true;
            // 
            // btnAusgabeLieferschein
            // 
            this.btnAusgabeLieferschein.Controls.Add(this.btnMain2);
            this.btnAusgabeLieferschein.Controls.Add(this.splitButton2);
            this.btnAusgabeLieferschein.DataSource = null;
            this.btnAusgabeLieferschein.Location = new System.Drawing.Point(660, 33);
            this.btnAusgabeLieferschein.Margin = new System.Windows.Forms.Padding(4);
            this.btnAusgabeLieferschein.Name = "btnAusgabeLieferschein";
            this.btnAusgabeLieferschein.Size = new System.Drawing.Size(100, 23);
            this.btnAusgabeLieferschein.TabIndex = 20;
            this.btnAusgabeLieferschein.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnMain2
            // 
            this.btnMain2.AutoSize = true;
            this.btnMain2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMain2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMain2.ImageKey = "SplitButtonImage.gif";
            this.btnMain2.Location = new System.Drawing.Point(0, 0);
            this.btnMain2.Name = "btnMain2";
            this.btnMain2.Size = new System.Drawing.Size(100, 23);
            this.btnMain2.TabIndex = 0;
            this.btnMain2.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent__Ausgabe_Lieferschein;
            this.btnMain2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMain2.UseVisualStyleBackColor = true;
            // 
            // splitButton2
            // 
            this.splitButton2.AutoSize = true;
            this.splitButton2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitButton2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.splitButton2.ImageKey = "SplitButtonImage.gif";
            this.splitButton2.Location = new System.Drawing.Point(0, 0);
            this.splitButton2.Name = "splitButton2";
            this.splitButton2.Size = new System.Drawing.Size(100, 23);
            this.splitButton2.TabIndex = 1;
            this.splitButton2.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent__Ausgabe;
            this.splitButton2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.splitButton2.UseVisualStyleBackColor = true;
            // 
            // btnWorkflow
            // 
            this.btnWorkflow.AutoSize = true;
            this.btnWorkflow.ContextMenuStrip = this.cmsWorkflow;
            this.btnWorkflow.Location = new System.Drawing.Point(2, 62);
            this.btnWorkflow.Margin = new System.Windows.Forms.Padding(2);
            this.btnWorkflow.Name = "btnWorkflow";
            this.btnWorkflow.Size = new System.Drawing.Size(164, 23);
            this.btnWorkflow.SplitMenuStrip = this.cmsWorkflow;
            this.btnWorkflow.TabIndex = 1;
            this.btnWorkflow.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_btnWorkflow_Text;
            this.btnWorkflow.UseVisualStyleBackColor = true;
            this.btnWorkflow.Visible = false;
            this.btnWorkflow.EventClicked += new System.Action<cyteVo.Core.DispatcherEventInfo>(this.btnWorkflow_EventClicked);
            // 
            // cmsWorkflow
            // 
            this.cmsWorkflow.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsWorkflow.Name = "cmsWorkflow";
            this.cmsWorkflow.Size = new System.Drawing.Size(61, 4);
            // 
            // btFBAHistorie
            // 
            this.btFBAHistorie.BackColor = System.Drawing.SystemColors.Control;
            this.btFBAHistorie.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btFBAHistorie.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btFBAHistorie.Location = new System.Drawing.Point(170, 62);
            this.btFBAHistorie.Margin = new System.Windows.Forms.Padding(2);
            this.btFBAHistorie.Name = "btFBAHistorie";
            this.btFBAHistorie.Size = new System.Drawing.Size(177, 23);
            this.btFBAHistorie.TabIndex = 23;
            this.btFBAHistorie.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_btFBAHistorie_Text;
            this.btFBAHistorie.UseVisualStyleBackColor = true;
            this.btFBAHistorie.Click += new System.EventHandler(this.btFBAHistorie_Click);
            // 
            // tabControlPositionen
            // 
            this.tabControlPositionen.Controls.Add(this.tabPagePositionen);
            this.tabControlPositionen.Controls.Add(this.tabPageCustomerSql);
            this.tabControlPositionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPositionen.Location = new System.Drawing.Point(3, 3);
            this.tabControlPositionen.Name = "tabControlPositionen";
            this.tabControlPositionen.SelectedIndex = 0;
            this.tabControlPositionen.Size = new System.Drawing.Size(817, 160);
            this.tabControlPositionen.TabIndex = 1;
            // 
            // tabPagePositionen
            // 
            this.tabPagePositionen.Controls.Add(this.UmlagerungPositionenListView);
            this.tabPagePositionen.Location = new System.Drawing.Point(4, 22);
            this.tabPagePositionen.Name = "tabPagePositionen";
            this.tabPagePositionen.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePositionen.Size = new System.Drawing.Size(809, 134);
            this.tabPagePositionen.TabIndex = 0;
            this.tabPagePositionen.Text = "tabPagePositionen";
            this.tabPagePositionen.UseVisualStyleBackColor = true;
            // 
            // UmlagerungPositionenListView
            // 
            this.UmlagerungPositionenListView.AllowColumnReorder = true;
            this.UmlagerungPositionenListView.AutoEvents = true;
            this.UmlagerungPositionenListView.AutoResizeLastColumn = false;
            this.UmlagerungPositionenListView.ContextMenuStrip = this.cmUmlagerungsPositionen;
            this.UmlagerungPositionenListView.DataCountSummary = "";
            this.UmlagerungPositionenListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UmlagerungPositionenListView.DontMoveEditControl = false;
            this.UmlagerungPositionenListView.DontUseNotEditableRows = false;
            this.UmlagerungPositionenListView.EditableCellColor = System.Drawing.Color.LightPink;
            this.UmlagerungPositionenListView.FilterVerunden = true;
            this.UmlagerungPositionenListView.FullRowSelect = true;
            this.UmlagerungPositionenListView.GridLines = true;
            this.UmlagerungPositionenListView.HeaderImageWidth = 16;
            this.UmlagerungPositionenListView.HelpButton = null;
            this.UmlagerungPositionenListView.HelpURL = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_UmlagerungPositionenListView_HelpUrl;
            this.UmlagerungPositionenListView.HelpURLMulti = null;
            this.UmlagerungPositionenListView.HideSelection = false;
            this.UmlagerungPositionenListView.InitalCheckedStatus = true;
            this.UmlagerungPositionenListView.ItemHeight = 16;
            this.UmlagerungPositionenListView.CYLATROCheckBoxes = false;
            this.UmlagerungPositionenListView.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.UmlagerungPositionenListView.cylatroObjectType = null;
            this.UmlagerungPositionenListView.ListViewID = 0;
            this.UmlagerungPositionenListView.Location = new System.Drawing.Point(3, 3);
            this.UmlagerungPositionenListView.Name = "UmlagerungPositionenListView";
            this.UmlagerungPositionenListView.RefreshAllowed = true;
            this.UmlagerungPositionenListView.SaveButton = null;
            this.UmlagerungPositionenListView.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.COLUMN_NOT_AVAILABLE;
            this.UmlagerungPositionenListView.ShowEditToolTip = false;
            this.UmlagerungPositionenListView.ShowEditToolTipDuration = 2000;
            this.UmlagerungPositionenListView.Size = new System.Drawing.Size(803, 128);
            this.UmlagerungPositionenListView.SQLFrame = null;
            this.UmlagerungPositionenListView.SummaryControl = null;
            this.UmlagerungPositionenListView.TabIndex = 0;
            this.UmlagerungPositionenListView.ToggleWhiteAndGray = false;
            this.UmlagerungPositionenListView.TopConstraintForSqlMode = 0;
            this.UmlagerungPositionenListView.UseCompatibleStateImageBehavior = false;
            this.UmlagerungPositionenListView.View = System.Windows.Forms.View.Details;
            this.UmlagerungPositionenListView.VirtualMode = true;
            this.UmlagerungPositionenListView.VisibleRows = 60;
            // 
            // cmUmlagerungsPositionen
            // 
            this.cmUmlagerungsPositionen.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmUmlagerungsPositionen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiKorrekturbuchungPos,
            this.tsmiArtikelOeffnen});
            this.cmUmlagerungsPositionen.Name = "contextMenuStrip2";
            this.cmUmlagerungsPositionen.Size = new System.Drawing.Size(271, 48);
            // 
            // tsmiKorrekturbuchungPos
            // 
            this.tsmiKorrekturbuchungPos.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsmiKorrekturbuchungPos.Name = "tsmiKorrekturbuchungPos";
            this.tsmiKorrekturbuchungPos.Size = new System.Drawing.Size(270, 22);
            this.tsmiKorrekturbuchungPos.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_tsmiKorrekturbuchungPos_Text;
            this.tsmiKorrekturbuchungPos.Click += new System.EventHandler(this.tsmiKorrekturbuchungPos_Click);
            // 
            // tsmiArtikelOeffnen
            // 
            this.tsmiArtikelOeffnen.Name = "tsmiArtikelOeffnen";
            this.tsmiArtikelOeffnen.Size = new System.Drawing.Size(270, 22);
            this.tsmiArtikelOeffnen.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_tsmiArtikelOeffnen_Text;
            this.tsmiArtikelOeffnen.Click += new System.EventHandler(this.tsmiArtikelOeffnen_Click);
            // 
            // tabPageCustomerSql
            // 
            this.tabPageCustomerSql.Controls.Add(this.elementHostCustomerSql);
            this.tabPageCustomerSql.Location = new System.Drawing.Point(4, 22);
            this.tabPageCustomerSql.Name = "tabPageCustomerSql";
            this.tabPageCustomerSql.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCustomerSql.Size = new System.Drawing.Size(809, 134);
            this.tabPageCustomerSql.TabIndex = 1;
            this.tabPageCustomerSql.Text = "tabPageCustomerSql";
            this.tabPageCustomerSql.UseVisualStyleBackColor = true;
            // 
            // elementHostCustomerSql
            // 
            this.elementHostCustomerSql.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHostCustomerSql.Location = new System.Drawing.Point(3, 3);
            this.elementHostCustomerSql.Name = "elementHostCustomerSql";
            this.elementHostCustomerSql.Size = new System.Drawing.Size(803, 128);
            this.elementHostCustomerSql.TabIndex = 0;
            this.elementHostCustomerSql.Text = "elementHost1";
            this.elementHostCustomerSql.Child = null;
            // 
            // tsmiDraderioActionsEingang
            // 
            this.tsmiDraderioActionsEingang.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDraderioDetailedInformationEingang});
            this.tsmiDraderioActionsEingang.Name = "tsmiDraderioActionsEingang";
            this.tsmiDraderioActionsEingang.Size = new System.Drawing.Size(320, 22);
            this.tsmiDraderioActionsEingang.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_tsmiDraderioActionsEingang_Text;
            // 
            // tsmiDraderioDetailedInformationEingang
            // 
            this.tsmiDraderioDetailedInformationEingang.Name = "tsmiDraderioDetailedInformationEingang";
            this.tsmiDraderioDetailedInformationEingang.Size = new System.Drawing.Size(209, 22);
            this.tsmiDraderioDetailedInformationEingang.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_tsmiDraderioDetailedInformationEingang_Text;
            this.tsmiDraderioDetailedInformationEingang.Click += new System.EventHandler(this.tsmiDraderioDetailedInformationEingang_Click);
            // 
            // tsmiDraderioActionsAusgang
            // 
            this.tsmiDraderioActionsAusgang.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDraderioDetailedInformationAusgang});
            this.tsmiDraderioActionsAusgang.Name = "tsmiDraderioActionsAusgang";
            this.tsmiDraderioActionsAusgang.Size = new System.Drawing.Size(320, 22);
            this.tsmiDraderioActionsAusgang.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_tsmiDraderioActionsAusgang_Text;
            // 
            // tsmiDraderioDetailedInformationAusgang
            // 
            this.tsmiDraderioDetailedInformationAusgang.Name = "tsmiDraderioDetailedInformationAusgang";
            this.tsmiDraderioDetailedInformationAusgang.Size = new System.Drawing.Size(209, 22);
            this.tsmiDraderioDetailedInformationAusgang.Text = global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_tsmiDraderioDetailedInformationAusgang_Text;
            this.tsmiDraderioDetailedInformationAusgang.Click += new System.EventHandler(this.tsmiDraderioDetailedInformationAusgang_Click);
            // 
            // UmlagerungDataListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.splitContainer1);
            this.Name = "UmlagerungDataListView";
            this.Size = new System.Drawing.Size(823, 557);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.UmlagerungListeTableLayoutPanel.ResumeLayout(false);
            this.UmlagerungListeTableLayoutPanel.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectableQuellLagerBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectableZiellagerBindingSource)).EndInit();
            this.cmsUmlagerung.ResumeLayout(false);
            this.CommandFlowLayoutPanel.ResumeLayout(false);
            this.CommandFlowLayoutPanel.PerformLayout();
            this.cmsPicken.ResumeLayout(false);
            this.btnAusgabe.ResumeLayout(false);
            this.btnAusgabe.PerformLayout();
            this.btnAusgabeLieferschein.ResumeLayout(false);
            this.btnAusgabeLieferschein.PerformLayout();
            this.tabControlPositionen.ResumeLayout(false);
            this.tabPagePositionen.ResumeLayout(false);
            this.cmUmlagerungsPositionen.ResumeLayout(false);
            this.tabPageCustomerSql.ResumeLayout(false);
            this.ResumeLayout(false);
            // 
            // ttFbaUmlagerungErstellen
            // 
            this.ttFbaUmlagerungErstellen.SetToolTip(this.btnFbaUmlagerungErstellen, global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_btnFbaUmlagerungErstellen_Tooltip);
            // 
            // ttFbaUmlagerungStatusAktualisieren
            // 
            this.ttFbaUmlagerungStatusAktualisieren.SetToolTip(this.btnFbaUmlagerungStatusAktualisieren, global::melveFen.Forms.Umlagerung.Resources.UmlagerungenResources.UmlagerungDataListView_InitializeComponent_btnFbaUmlagerungStatusAktualisieren_Tooltip);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel UmlagerungListeTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblQuelllager;
        private System.Windows.Forms.Label lblZiellager;
        private System.Windows.Forms.ComboBox comboQuelllager;
        private System.Windows.Forms.BindingSource ModelBindingSource;
        private System.Windows.Forms.BindingSource SelectableQuellLagerBindingSource;
        private System.Windows.Forms.ComboBox comboZiellager;
        private System.Windows.Forms.BindingSource SelectableZiellagerBindingSource;
        private privaNix.SearchTextBox txtArtikelFilter;
        private privaNix.SearchTextBox txtUmlagerungFilter;
        private System.Windows.Forms.Button btnDeleteFilters;
        private privaNix.VersandZeitraumPicker ctrlZeitraumPicker;
        private talteNor.cylatroListViewEx.cylatroListViewEx UmlagerungUebersichtListView;
        private System.Windows.Forms.ContextMenuStrip cmsUmlagerung;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpen;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrio;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrio0;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrio1;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrio2;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrio3;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrio4;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrio5;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrio6;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrio7;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrio8;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrio9;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrio10;
        private System.Windows.Forms.ToolStripMenuItem tsmiWMSOptions;
        private System.Windows.Forms.ToolStripMenuItem tsmiSperren;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiVorkomm;
        private System.Windows.Forms.ToolStripMenuItem tsmiTeilliefern;
        private System.Windows.Forms.ToolStripMenuItem tsmiKorrekturbuchung;
        private System.Windows.Forms.ToolStripMenuItem tsmiArtikelOeffnenSL;
        private System.Windows.Forms.ToolStripMenuItem tsmiVersandinfo;
        private System.Windows.Forms.ToolStripMenuItem tsmiVersanddatenExport;
        private System.Windows.Forms.FlowLayoutPanel CommandFlowLayoutPanel;
        private System.Windows.Forms.Button btUmlagerungerstellen;
        private System.Windows.Forms.Button btnFbaUmlagerungErstellen;
        private System.Windows.Forms.Button btnFbaUmlagerungStatusAktualisieren;
        private System.Windows.Forms.Button btnWareneingang;
        private System.Windows.Forms.Button btnChangeUmlagerung;
        private System.Windows.Forms.Button btnDeleteUmlagerung;
        private System.Windows.Forms.Button btnWarenausgangAbschliessen;
        private System.Windows.Forms.Button btnUmlagerungAbschliessen;
        private System.Windows.Forms.Button btnEinkaufsliste;
        private privaNix.SplitButton btAufPickliste;
        private System.Windows.Forms.ContextMenuStrip cmsPicken;
        private System.Windows.Forms.ToolStripMenuItem tsmiPickenNormal;
        private System.Windows.Forms.ToolStripMenuItem tsmiPickenProAuftrag;
        private privaNix.SplitButton btAusliefern;
        private privaNix.SplitButton btPacktisch;
        private melveFen.Forms.Ausgabe.Controls.AusgabeControl btnAusgabe;
        private privaNix.SplitButton btnMain;
        private privaNix.SplitButton splitButton1;
        private melveFen.Forms.Ausgabe.Controls.AusgabeControl btnAusgabeLieferschein;
        private privaNix.SplitButton btnMain2;
        private privaNix.SplitButton splitButton2;
        private talteNor.WorkflowSplitButtonUmlagerung btnWorkflow;
        private System.Windows.Forms.ContextMenuStrip cmsWorkflow;
        private System.Windows.Forms.Button btFBAHistorie;
        private System.Windows.Forms.TabControl tabControlPositionen;
        private System.Windows.Forms.TabPage tabPagePositionen;
        private talteNor.cylatroListViewEx.cylatroListViewEx UmlagerungPositionenListView;
        private System.Windows.Forms.ContextMenuStrip cmUmlagerungsPositionen;
        private System.Windows.Forms.ToolStripMenuItem tsmiKorrekturbuchungPos;
        private System.Windows.Forms.ToolStripMenuItem tsmiArtikelOeffnen;
        private System.Windows.Forms.TabPage tabPageCustomerSql;
        private System.Windows.Forms.Integration.ElementHost elementHostCustomerSql;
        private System.Windows.Forms.ToolStripMenuItem tsmiDraderioActionsEingang;
        private System.Windows.Forms.ToolStripMenuItem tsmiDraderioDetailedInformationEingang;
        private System.Windows.Forms.ToolStripMenuItem tsmiDraderioActionsAusgang;
        private System.Windows.Forms.ToolStripMenuItem tsmiDraderioDetailedInformationAusgang;
        private System.Windows.Forms.ToolTip ttFbaUmlagerungErstellen;
        private System.Windows.Forms.ToolTip ttFbaUmlagerungStatusAktualisieren;
    }
}
