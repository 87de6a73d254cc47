using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using talteNor;
using talteNor.cylatroListViewEx.Filter;
using privaNix;
using mellaRel;

namespace melveFen.Forms.Versand
{
    partial class ArtikelAuslieferungsJournal
    {
        private System.ComponentModel.IContainer components;
        private cylatroTextBox kundenNrTextBox;
        private cylatroTextBox kundengruppeTextBox;
        private cylatroTextBox rechnungsNrTextBox;
        private talteNor.cylatroListViewEx.cylatroListViewEx lieferscheinListView;
        private talteNor.cylatroListViewEx.cylatroListViewEx positionenListView;
        private cylatroComboBoxAmazon landComboBox;
        private Button benachrichtigenButton;
        private talteNor.cylatroListViewEx.cylatroListViewEx artikelVerfolgungListView;
        private cylatroTextBox zeitraumTextBox;
        private cylatroTextBox nameTextBox;
        private cylatroTextBox plzOrtTextBox;
        private ContextMenuStrip artikelVerfolgungContextMenu;
        private ToolStripMenuItem zahlungsaviseMenuItem;
        private TableLayoutPanel detailsTableLayoutPanel;
        private TableLayoutPanel mainTableLayoutPanel;
        private Panel topPanel;
        private Panel bottomPanel;
        private cylatroTextBox notizTextBox;
        private Button helpButton;
        private Panel positionenPanel;
        private Panel artikelVerfolgungPanel;
        private Button zahlungsaviseButton;
        private GroupBox positionenGroupBox;
        private GroupBox artikelVerfolgungGroupBox;
        private ContextMenuStrip lieferscheinContextMenu;
        private ToolStripMenuItem auftragBearbeitenMenuItem;
        private ContextMenuStrip positionenContextMenu;
        private ToolStripMenuItem artikelOeffnenMenuItem;
        private Button suchenButton;
        private Button filterZuruecksetzenButton;
        private cylatroListViewExDateTimeFilter versendetAmFilter;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArtikelAuslieferungsJournal));
            this.landComboBox = new cylatroComboBoxAmazon();
            this.kundenNrTextBox = new cylatroTextBox();
            this.plzOrtTextBox = new cylatroTextBox();
            this.nameTextBox = new cylatroTextBox();
            this.zeitraumTextBox = new cylatroTextBox();
            this.kundengruppeTextBox = new cylatroTextBox();
            this.rechnungsNrTextBox = new cylatroTextBox();
            this.lieferscheinListView = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.lieferscheinContextMenu = new ContextMenuStrip(this.components);
            this.auftragBearbeitenMenuItem = new ToolStripMenuItem();
            this.positionenListView = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.positionenContextMenu = new ContextMenuStrip(this.components);
            this.artikelOeffnenMenuItem = new ToolStripMenuItem();
            this.benachrichtigenButton = new Button();
            this.artikelVerfolgungListView = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.artikelVerfolgungContextMenu = new ContextMenuStrip(this.components);
            this.zahlungsaviseMenuItem = new ToolStripMenuItem();
            this.detailsTableLayoutPanel = new TableLayoutPanel();
            this.positionenPanel = new Panel();
            this.positionenGroupBox = new GroupBox();
            this.artikelVerfolgungPanel = new Panel();
            this.artikelVerfolgungGroupBox = new GroupBox();
            this.zahlungsaviseButton = new Button();
            this.mainTableLayoutPanel = new TableLayoutPanel();
            this.topPanel = new Panel();
            this.versendetAmFilter = new cylatroListViewExDateTimeFilter();
            this.filterZuruecksetzenButton = new Button();
            this.suchenButton = new Button();
            this.helpButton = new Button();
            this.notizTextBox = new cylatroTextBox();
            this.bottomPanel = new Panel();
            this.lieferscheinContextMenu.SuspendLayout();
            this.positionenContextMenu.SuspendLayout();
            this.artikelVerfolgungContextMenu.SuspendLayout();
            this.detailsTableLayoutPanel.SuspendLayout();
            this.positionenPanel.SuspendLayout();
            this.positionenGroupBox.SuspendLayout();
            this.artikelVerfolgungPanel.SuspendLayout();
            this.artikelVerfolgungGroupBox.SuspendLayout();
            this.mainTableLayoutPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // landComboBox
            // 
            this.landComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.landComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            this.landComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.landComboBox.Filter = null;
            this.landComboBox.FormattingEnabled = true;
            this.landComboBox.ItemHeight = 17;
            this.landComboBox.Location = new Point(643, 9);
            this.landComboBox.Name = "landComboBox";
            this.landComboBox.Size = new Size(135, 23);
            this.landComboBox.TabIndex = 16;
            // 
            // kundenNrTextBox
            // 
            this.kundenNrTextBox.BackColor = Color.White;
            this.kundenNrTextBox.ExecuteSQLOnEmptyEnter = false;
            this.kundenNrTextBox.Filter = null;
            this.kundenNrTextBox.ForeColor = Color.Gray;
            this.kundenNrTextBox.initialValue = "Kunden-Nr.";
            this.kundenNrTextBox.cylatroListViewEx = null;
            this.kundenNrTextBox.Location = new Point(311, 37);
            this.kundenNrTextBox.Name = "kundenNrTextBox";
            this.kundenNrTextBox.Numeric = false;
            this.kundenNrTextBox.OnlyThrowBeforeClicked = false;
            this.kundenNrTextBox.Required = false;
            this.kundenNrTextBox.Size = new Size(130, 20);
            this.kundenNrTextBox.TabIndex = 0;
            this.kundenNrTextBox.Text = "Kunden-Nr.";
            this.kundenNrTextBox.UseClearBox = true;
            this.kundenNrTextBox.ValidateOnBlur = false;
            this.kundenNrTextBox.Validation = ValidationType.None;
            // 
            // plzOrtTextBox
            // 
            this.plzOrtTextBox.BackColor = Color.White;
            this.plzOrtTextBox.ExecuteSQLOnEmptyEnter = false;
            this.plzOrtTextBox.Filter = null;
            this.plzOrtTextBox.ForeColor = Color.Gray;
            this.plzOrtTextBox.initialValue = "PLZ / Ort";
            this.plzOrtTextBox.cylatroListViewEx = null;
            this.plzOrtTextBox.Location = new Point(175, 9);
            this.plzOrtTextBox.Name = "plzOrtTextBox";
            this.plzOrtTextBox.Numeric = false;
            this.plzOrtTextBox.OnlyThrowBeforeClicked = false;
            this.plzOrtTextBox.Required = false;
            this.plzOrtTextBox.Size = new Size(130, 20);
            this.plzOrtTextBox.TabIndex = 0;
            this.plzOrtTextBox.Text = "PLZ / Ort";
            this.plzOrtTextBox.UseClearBox = true;
            this.plzOrtTextBox.ValidateOnBlur = false;
            this.plzOrtTextBox.Validation = ValidationType.None;
            // 
            // nameTextBox
            // 
            this.nameTextBox.BackColor = Color.White;
            this.nameTextBox.ExecuteSQLOnEmptyEnter = false;
            this.nameTextBox.Filter = null;
            this.nameTextBox.ForeColor = Color.Gray;
            this.nameTextBox.initialValue = "Name";
            this.nameTextBox.cylatroListViewEx = null;
            this.nameTextBox.Location = new Point(175, 37);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Numeric = false;
            this.nameTextBox.OnlyThrowBeforeClicked = false;
            this.nameTextBox.Required = false;
            this.nameTextBox.Size = new Size(130, 20);
            this.nameTextBox.TabIndex = 0;
            this.nameTextBox.Text = "Name";
            this.nameTextBox.UseClearBox = true;
            this.nameTextBox.ValidateOnBlur = false;
            this.nameTextBox.Validation = ValidationType.None;
            // 
            // zeitraumTextBox
            // 
            this.zeitraumTextBox.BackColor = Color.White;
            this.zeitraumTextBox.ExecuteSQLOnEmptyEnter = false;
            this.zeitraumTextBox.Filter = null;
            this.zeitraumTextBox.ForeColor = Color.Gray;
            this.zeitraumTextBox.initialValue = "Besorgt am";
            this.zeitraumTextBox.cylatroListViewEx = null;
            this.zeitraumTextBox.Location = new Point(311, 9);
            this.zeitraumTextBox.Name = "zeitraumTextBox";
            this.zeitraumTextBox.Numeric = false;
            this.zeitraumTextBox.OnlyThrowBeforeClicked = false;
            this.zeitraumTextBox.Required = false;
            this.zeitraumTextBox.Size = new Size(130, 20);
            this.zeitraumTextBox.TabIndex = 0;
            this.zeitraumTextBox.Text = "Besorgt am";
            this.zeitraumTextBox.UseClearBox = true;
            this.zeitraumTextBox.ValidateOnBlur = false;
            this.zeitraumTextBox.Validation = ValidationType.None;
            // 
            // kundengruppeTextBox
            // 
            this.kundengruppeTextBox.BackColor = Color.White;
            this.kundengruppeTextBox.ExecuteSQLOnEmptyEnter = false;
            this.kundengruppeTextBox.Filter = null;
            this.kundengruppeTextBox.ForeColor = Color.Gray;
            this.kundengruppeTextBox.initialValue = "Kunden-Methode";
            this.kundengruppeTextBox.cylatroListViewEx = null;
            this.kundengruppeTextBox.Location = new Point(447, 37);
            this.kundengruppeTextBox.Name = "kundengruppeTextBox";
            this.kundengruppeTextBox.Numeric = false;
            this.kundengruppeTextBox.OnlyThrowBeforeClicked = false;
            this.kundengruppeTextBox.Required = false;
            this.kundengruppeTextBox.Size = new Size(130, 20);
            this.kundengruppeTextBox.TabIndex = 0;
            this.kundengruppeTextBox.Text = "Kunden-Methode";
            this.kundengruppeTextBox.UseClearBox = true;
            this.kundengruppeTextBox.ValidateOnBlur = false;
            this.kundengruppeTextBox.Validation = ValidationType.None;
            // 
            // rechnungsNrTextBox
            // 
            this.rechnungsNrTextBox.BackColor = Color.White;
            this.rechnungsNrTextBox.ExecuteSQLOnEmptyEnter = false;
            this.rechnungsNrTextBox.Filter = null;
            this.rechnungsNrTextBox.ForeColor = Color.Gray;
            this.rechnungsNrTextBox.initialValue = "Rechnungs-Nr.";
            this.rechnungsNrTextBox.cylatroListViewEx = null;
            this.rechnungsNrTextBox.Location = new Point(39, 37);
            this.rechnungsNrTextBox.Name = "rechnungsNrTextBox";
            this.rechnungsNrTextBox.Numeric = false;
            this.rechnungsNrTextBox.OnlyThrowBeforeClicked = false;
            this.rechnungsNrTextBox.Required = false;
            this.rechnungsNrTextBox.Size = new Size(130, 20);
            this.rechnungsNrTextBox.TabIndex = 0;
            this.rechnungsNrTextBox.Text = "Rechnungs-Nr.";
            this.rechnungsNrTextBox.UseClearBox = true;
            this.rechnungsNrTextBox.ValidateOnBlur = false;
            this.rechnungsNrTextBox.Validation = ValidationType.None;
            // 
            // lieferscheinListView
            // 
            this.lieferscheinListView.AllowColumnReorder = true;
            this.lieferscheinListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lieferscheinListView.AutoEvents = true;
            this.lieferscheinListView.AutoResizeLastColumn = false;
            this.lieferscheinListView.ContextMenuStrip = this.lieferscheinContextMenu;
            this.lieferscheinListView.DataCountSummary = "";
            this.lieferscheinListView.DontMoveEditControl = false;
            this.lieferscheinListView.DontUseNotEditableRows = false;
            this.lieferscheinListView.EditableCellColor = Color.LightPink;
            this.lieferscheinListView.FilterVerunden = true;
            this.lieferscheinListView.FullRowSelect = true;
            this.lieferscheinListView.GridLines = true;
            this.lieferscheinListView.HeaderImageWidth = 16;
            this.lieferscheinListView.HelpButton = null;
            this.lieferscheinListView.HelpURL = "https://wiki.example/";
            this.lieferscheinListView.HelpURLMulti = null;
            this.lieferscheinListView.HideSelection = false;
            this.lieferscheinListView.InitalCheckedStatus = true;
            this.lieferscheinListView.ItemHeight = 16;
            this.lieferscheinListView.CYLATROCheckBoxes = false;
            this.lieferscheinListView.cylatroListViewItems = new ListViewItem[0];
            this.lieferscheinListView.cylatroObjectType = null;
            this.lieferscheinListView.ListViewID = 0;
            this.lieferscheinListView.Location = new Point(3, 68);
            this.lieferscheinListView.Margin = new Padding(0);
            this.lieferscheinListView.Name = "lieferscheinListView";
            this.lieferscheinListView.NotEditableRows = (List<int>)resources.GetObject("lieferscheinListView.NotEditableRows");
            this.lieferscheinListView.OptSQL = (List<string>)resources.GetObject("lieferscheinListView.OptSQL");
            this.lieferscheinListView.RefreshAllowed = true;
            this.lieferscheinListView.SaveButton = null;
            this.lieferscheinListView.SettingsColumnAvailable = StructsAndEnums.SettingsColumn.None;
            this.lieferscheinListView.ShowEditToolTip = true;
            this.lieferscheinListView.ShowEditToolTipDuration = 2000;
            this.lieferscheinListView.ShowItemToolTips = true;
            this.lieferscheinListView.Size = new Size(951, 297);
            this.lieferscheinListView.SQLFrame = null;
            this.lieferscheinListView.SQLOverFill = (List<string>)resources.GetObject("lieferscheinListView.SQLOverFill");
            this.lieferscheinListView.SummaryControl = null;
            this.lieferscheinListView.TabIndex = 2;
            this.lieferscheinListView.ToggleWhiteAndGray = false;
            this.lieferscheinListView.UseCompatibleStateImageBehavior = false;
            this.lieferscheinListView.View = View.Details;
            this.lieferscheinListView.VirtualMode = true;
            this.lieferscheinListView.VisibleRows = 60;
            this.lieferscheinListView.SelectedIndexChanged += new System.EventHandler(this.lieferscheinListView_SelectedIndexChanged);
            this.lieferscheinListView.MouseDoubleClick += new MouseEventHandler(this.lieferscheinListView_MouseDoubleClick);
            // 
            // lieferscheinContextMenu
            // 
            this.lieferscheinContextMenu.Items.AddRange(new ToolStripItem[] {
            this.auftragBearbeitenMenuItem});
            this.lieferscheinContextMenu.Name = "lieferscheinContextMenu";
            this.lieferscheinContextMenu.Size = new Size(153, 26);
            // 
            // auftragBearbeitenMenuItem
            // 
            this.auftragBearbeitenMenuItem.Name = "auftragBearbeitenMenuItem";
            this.auftragBearbeitenMenuItem.Size = new Size(152, 22);
            this.auftragBearbeitenMenuItem.Text = "Auftrag bearbeiten";
            this.auftragBearbeitenMenuItem.Click += new System.EventHandler(this.auftragBearbeitenMenuItem_Click);
            // 
            // positionenListView
            // 
            this.positionenListView.AllowColumnReorder = true;
            this.positionenListView.AutoEvents = true;
            this.positionenListView.AutoResizeLastColumn = false;
            this.positionenListView.ContextMenuStrip = this.positionenContextMenu;
            this.positionenListView.DataCountSummary = "";
            this.positionenListView.Dock = DockStyle.Fill;
            this.positionenListView.DontMoveEditControl = false;
            this.positionenListView.DontUseNotEditableRows = false;
            this.positionenListView.EditableCellColor = Color.LightPink;
            this.positionenListView.FilterVerunden = true;
            this.positionenListView.FullRowSelect = true;
            this.positionenListView.GridLines = true;
            this.positionenListView.HeaderImageWidth = 16;
            this.positionenListView.HelpButton = null;
            this.positionenListView.HelpURL = "https://wiki.example/";
            this.positionenListView.HelpURLMulti = null;
            this.positionenListView.HideSelection = false;
            this.positionenListView.InitalCheckedStatus = true;
            this.positionenListView.ItemHeight = 16;
            this.positionenListView.CYLATROCheckBoxes = false;
            this.positionenListView.cylatroListViewItems = new ListViewItem[0];
            this.positionenListView.cylatroObjectType = null;
            this.positionenListView.ListViewID = 0;
            this.positionenListView.Location = new Point(3, 16);
            this.positionenListView.Margin = new Padding(0);
            this.positionenListView.Name = "positionenListView";
            this.positionenListView.NotEditableRows = (List<int>)resources.GetObject("positionenListView.NotEditableRows");
            this.positionenListView.OptSQL = (List<string>)resources.GetObject("positionenListView.OptSQL");
            this.positionenListView.RefreshAllowed = true;
            this.positionenListView.SaveButton = null;
            this.positionenListView.SettingsColumnAvailable = StructsAndEnums.SettingsColumn.None;
            this.positionenListView.ShowEditToolTip = true;
            this.positionenListView.ShowEditToolTipDuration = 2000;
            this.positionenListView.ShowItemToolTips = true;
            this.positionenListView.Size = new Size(463, 139);
            this.positionenListView.SQLFrame = null;
            this.positionenListView.SQLOverFill = (List<string>)resources.GetObject("positionenListView.SQLOverFill");
            this.positionenListView.SummaryControl = null;
            this.positionenListView.TabIndex = 2;
            this.positionenListView.ToggleWhiteAndGray = false;
            this.positionenListView.UseCompatibleStateImageBehavior = false;
            this.positionenListView.View = View.Details;
            this.positionenListView.VirtualMode = true;
            this.positionenListView.VisibleRows = 60;
            this.positionenListView.MouseDoubleClick += new MouseEventHandler(this.positionenListView_MouseDoubleClick);
            // 
            // positionenContextMenu
            // 
            this.positionenContextMenu.Items.AddRange(new ToolStripItem[] {
            this.artikelOeffnenMenuItem});
            this.positionenContextMenu.Name = "positionenContextMenu";
            this.positionenContextMenu.Size = new Size(147, 26);
            // 
            // artikelOeffnenMenuItem
            // 
            this.artikelOeffnenMenuItem.Name = "artikelOeffnenMenuItem";
            this.artikelOeffnenMenuItem.Size = new Size(146, 22);
            this.artikelOeffnenMenuItem.Text = "Artikel öffnen";
            this.artikelOeffnenMenuItem.Click += new System.EventHandler(this.artikelOeffnenMenuItem_Click);
            // 
            // benachrichtigenButton
            // 
            this.benachrichtigenButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.benachrichtigenButton.BackColor = SystemColors.Control;
            this.benachrichtigenButton.ImageAlign = ContentAlignment.BottomLeft;
            this.benachrichtigenButton.Location = new Point(3, 368);
            this.benachrichtigenButton.Name = "benachrichtigenButton";
            this.benachrichtigenButton.Size = new Size(162, 23);
            this.benachrichtigenButton.TabIndex = 0;
            this.benachrichtigenButton.Text = "Kunden benachrichtigen";
            this.benachrichtigenButton.UseVisualStyleBackColor = true;
            this.benachrichtigenButton.Click += new System.EventHandler(this.benachrichtigenButton_Click);
            // 
            // artikelVerfolgungListView
            // 
            this.artikelVerfolgungListView.AllowColumnReorder = true;
            this.artikelVerfolgungListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.artikelVerfolgungListView.AutoEvents = true;
            this.artikelVerfolgungListView.AutoResizeLastColumn = false;
            this.artikelVerfolgungListView.ContextMenuStrip = this.artikelVerfolgungContextMenu;
            this.artikelVerfolgungListView.DataCountSummary = "";
            this.artikelVerfolgungListView.DontMoveEditControl = false;
            this.artikelVerfolgungListView.DontUseNotEditableRows = false;
            this.artikelVerfolgungListView.EditableCellColor = Color.LightPink;
            this.artikelVerfolgungListView.FilterVerunden = true;
            this.artikelVerfolgungListView.FullRowSelect = true;
            this.artikelVerfolgungListView.GridLines = true;
            this.artikelVerfolgungListView.HeaderImageWidth = 16;
            this.artikelVerfolgungListView.HelpButton = null;
            this.artikelVerfolgungListView.HelpURL = "https://wiki.example/";
            this.artikelVerfolgungListView.HelpURLMulti = null;
            this.artikelVerfolgungListView.HideSelection = false;
            this.artikelVerfolgungListView.InitalCheckedStatus = true;
            this.artikelVerfolgungListView.ItemHeight = 16;
            this.artikelVerfolgungListView.CYLATROCheckBoxes = false;
            this.artikelVerfolgungListView.cylatroListViewItems = new ListViewItem[0];
            this.artikelVerfolgungListView.cylatroObjectType = null;
            this.artikelVerfolgungListView.ListViewID = 0;
            this.artikelVerfolgungListView.Location = new Point(6, 16);
            this.artikelVerfolgungListView.Margin = new Padding(0);
            this.artikelVerfolgungListView.MultiSelect = false;
            this.artikelVerfolgungListView.Name = "artikelVerfolgungListView";
            this.artikelVerfolgungListView.NotEditableRows = (List<int>)resources.GetObject("artikelVerfolgungListView.NotEditableRows");
            this.artikelVerfolgungListView.OptSQL = (List<string>)resources.GetObject("artikelVerfolgungListView.OptSQL");
            this.artikelVerfolgungListView.RefreshAllowed = true;
            this.artikelVerfolgungListView.SaveButton = null;
            this.artikelVerfolgungListView.SettingsColumnAvailable = StructsAndEnums.SettingsColumn.None;
            this.artikelVerfolgungListView.ShowEditToolTip = true;
            this.artikelVerfolgungListView.ShowEditToolTipDuration = 2000;
            this.artikelVerfolgungListView.ShowItemToolTips = true;
            this.artikelVerfolgungListView.Size = new Size(461, 116);
            this.artikelVerfolgungListView.SQLFrame = null;
            this.artikelVerfolgungListView.SQLOverFill = (List<string>)resources.GetObject("artikelVerfolgungListView.SQLOverFill");
            this.artikelVerfolgungListView.SummaryControl = null;
            this.artikelVerfolgungListView.TabIndex = 2;
            this.artikelVerfolgungListView.ToggleWhiteAndGray = false;
            this.artikelVerfolgungListView.UseCompatibleStateImageBehavior = false;
            this.artikelVerfolgungListView.View = View.Details;
            this.artikelVerfolgungListView.VirtualMode = true;
            this.artikelVerfolgungListView.VisibleRows = 60;
            this.artikelVerfolgungListView.SelectedIndexChanged += new System.EventHandler(this.artikelVerfolgungListView_SelectedIndexChanged);
            // 
            // artikelVerfolgungContextMenu
            // 
            this.artikelVerfolgungContextMenu.Items.AddRange(new ToolStripItem[] {
            this.zahlungsaviseMenuItem});
            this.artikelVerfolgungContextMenu.Name = "artikelVerfolgungContextMenu";
            this.artikelVerfolgungContextMenu.Size = new Size(158, 26);
            this.artikelVerfolgungContextMenu.ItemClicked += new ToolStripItemClickedEventHandler(this.artikelVerfolgungContextMenu_ItemClicked);
            // 
            // zahlungsaviseMenuItem
            // 
            this.zahlungsaviseMenuItem.Name = "zahlungsaviseMenuItem";
            this.zahlungsaviseMenuItem.Size = new Size(157, 22);
            this.zahlungsaviseMenuItem.Text = "Zahlungsavise versenden";
            // 
            // detailsTableLayoutPanel
            // 
            this.detailsTableLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.detailsTableLayoutPanel.ColumnCount = 2;
            this.detailsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.detailsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.detailsTableLayoutPanel.Controls.Add(this.positionenPanel, 0, 0);
            this.detailsTableLayoutPanel.Controls.Add(this.artikelVerfolgungPanel, 1, 0);
            this.detailsTableLayoutPanel.Location = new Point(0, 0);
            this.detailsTableLayoutPanel.Name = "detailsTableLayoutPanel";
            this.detailsTableLayoutPanel.RowCount = 1;
            this.detailsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.detailsTableLayoutPanel.Size = new Size(951, 164);
            this.detailsTableLayoutPanel.TabIndex = 5;
            // 
            // positionenPanel
            // 
            this.positionenPanel.Controls.Add(this.positionenGroupBox);
            this.positionenPanel.Dock = DockStyle.Fill;
            this.positionenPanel.Location = new Point(3, 3);
            this.positionenPanel.Name = "positionenPanel";
            this.positionenPanel.Size = new Size(469, 158);
            this.positionenPanel.TabIndex = 3;
            // 
            // positionenGroupBox
            // 
            this.positionenGroupBox.Controls.Add(this.positionenListView);
            this.positionenGroupBox.Dock = DockStyle.Fill;
            this.positionenGroupBox.Location = new Point(0, 0);
            this.positionenGroupBox.Name = "positionenGroupBox";
            this.positionenGroupBox.Size = new Size(469, 158);
            this.positionenGroupBox.TabIndex = 4;
            this.positionenGroupBox.TabStop = false;
            this.positionenGroupBox.Text = "Positionen";
            // 
            // artikelVerfolgungPanel
            // 
            this.artikelVerfolgungPanel.Controls.Add(this.artikelVerfolgungGroupBox);
            this.artikelVerfolgungPanel.Dock = DockStyle.Fill;
            this.artikelVerfolgungPanel.Location = new Point(478, 3);
            this.artikelVerfolgungPanel.Name = "artikelVerfolgungPanel";
            this.artikelVerfolgungPanel.Size = new Size(470, 158);
            this.artikelVerfolgungPanel.TabIndex = 4;
            // 
            // artikelVerfolgungGroupBox
            // 
            this.artikelVerfolgungGroupBox.Controls.Add(this.artikelVerfolgungListView);
            this.artikelVerfolgungGroupBox.Controls.Add(this.zahlungsaviseButton);
            this.artikelVerfolgungGroupBox.Dock = DockStyle.Fill;
            this.artikelVerfolgungGroupBox.Location = new Point(0, 0);
            this.artikelVerfolgungGroupBox.Name = "artikelVerfolgungGroupBox";
            this.artikelVerfolgungGroupBox.Size = new Size(470, 158);
            this.artikelVerfolgungGroupBox.TabIndex = 5;
            this.artikelVerfolgungGroupBox.TabStop = false;
            this.artikelVerfolgungGroupBox.Text = "Artikel nachverfolgen";
            // 
            // zahlungsaviseButton
            // 
            this.zahlungsaviseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.zahlungsaviseButton.Location = new Point(6, 135);
            this.zahlungsaviseButton.Name = "zahlungsaviseButton";
            this.zahlungsaviseButton.Size = new Size(125, 23);
            this.zahlungsaviseButton.TabIndex = 4;
            this.zahlungsaviseButton.Text = "Zahlungsavise senden";
            this.zahlungsaviseButton.UseVisualStyleBackColor = true;
            this.zahlungsaviseButton.Click += new System.EventHandler(this.zahlungsaviseButton_Click);
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 1;
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.Controls.Add(this.topPanel, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.bottomPanel, 0, 1);
            this.mainTableLayoutPanel.Dock = DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new Point(0, 0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 2;
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 70F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            this.mainTableLayoutPanel.Size = new Size(957, 564);
            this.mainTableLayoutPanel.TabIndex = 6;
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.versendetAmFilter);
            this.topPanel.Controls.Add(this.filterZuruecksetzenButton);
            this.topPanel.Controls.Add(this.suchenButton);
            this.topPanel.Controls.Add(this.helpButton);
            this.topPanel.Controls.Add(this.notizTextBox);
            this.topPanel.Controls.Add(this.benachrichtigenButton);
            this.topPanel.Controls.Add(this.landComboBox);
            this.topPanel.Controls.Add(this.rechnungsNrTextBox);
            this.topPanel.Controls.Add(this.lieferscheinListView);
            this.topPanel.Controls.Add(this.plzOrtTextBox);
            this.topPanel.Controls.Add(this.nameTextBox);
            this.topPanel.Controls.Add(this.kundengruppeTextBox);
            this.topPanel.Controls.Add(this.zeitraumTextBox);
            this.topPanel.Controls.Add(this.kundenNrTextBox);
            this.topPanel.Dock = DockStyle.Fill;
            this.topPanel.Location = new Point(0, 0);
            this.topPanel.Margin = new Padding(0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new Size(957, 394);
            this.topPanel.TabIndex = 0;
            // 
            // versendetAmFilter
            // 
            this.versendetAmFilter.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.versendetAmFilter.DateFormat = cylatroListViewExDateTimeFilter.ZeitraumModus.Standard;
            this.versendetAmFilter.DateOnly = false;
            this.versendetAmFilter.ListView = null;
            this.versendetAmFilter.Location = new Point(784, 5);
            this.versendetAmFilter.MaximumSize = new Size(900, 60);
            this.versendetAmFilter.MinimumSize = new Size(170, 60);
            this.versendetAmFilter.Name = "versendetAmFilter";
            this.versendetAmFilter.Size = new Size(170, 60);
            this.versendetAmFilter.TabIndex = 21;
            this.versendetAmFilter.ValueSelected = new System.DateTime(2013, 9, 4, 14, 31, 31, 590);
            // 
            // filterZuruecksetzenButton
            // 
            this.filterZuruecksetzenButton.BackColor = SystemColors.Control;
            this.filterZuruecksetzenButton.Image = (Image)resources.GetObject("filterZuruecksetzenButton.Image");
            this.filterZuruecksetzenButton.Location = new Point(524, 7);
            this.filterZuruecksetzenButton.Name = "filterZuruecksetzenButton";
            this.filterZuruecksetzenButton.Size = new Size(23, 23);
            this.filterZuruecksetzenButton.TabIndex = 20;
            this.filterZuruecksetzenButton.TextAlign = ContentAlignment.MiddleRight;
            this.filterZuruecksetzenButton.UseVisualStyleBackColor = true;
            this.filterZuruecksetzenButton.Click += new System.EventHandler(this.filterZuruecksetzenButton_Click);
            // 
            // suchenButton
            // 
            this.suchenButton.Location = new Point(447, 7);
            this.suchenButton.Name = "suchenButton";
            this.suchenButton.Size = new Size(71, 23);
            this.suchenButton.TabIndex = 19;
            this.suchenButton.Text = "Suchen";
            this.suchenButton.UseVisualStyleBackColor = true;
            // 
            // helpButton
            // 
            this.helpButton.FlatAppearance.BorderSize = 0;
            this.helpButton.FlatStyle = FlatStyle.Flat;
            this.helpButton.Image = melveFen.Properties.Resources.help;
            this.helpButton.Location = new Point(3, 3);
            this.helpButton.Name = "helpButton";
            this.helpButton.Size = new Size(30, 30);
            this.helpButton.TabIndex = 18;
            this.helpButton.UseVisualStyleBackColor = true;
            // 
            // notizTextBox
            // 
            this.notizTextBox.BackColor = Color.White;
            this.notizTextBox.ExecuteSQLOnEmptyEnter = false;
            this.notizTextBox.Filter = null;
            this.notizTextBox.ForeColor = Color.Gray;
            this.notizTextBox.initialValue = "Notiz";
            this.notizTextBox.cylatroListViewEx = null;
            this.notizTextBox.Location = new Point(39, 9);
            this.notizTextBox.Name = "notizTextBox";
            this.notizTextBox.Numeric = false;
            this.notizTextBox.OnlyThrowBeforeClicked = false;
            this.notizTextBox.Required = false;
            this.notizTextBox.Size = new Size(130, 20);
            this.notizTextBox.TabIndex = 17;
            this.notizTextBox.Text = "Notiz";
            this.notizTextBox.UseClearBox = true;
            this.notizTextBox.ValidateOnBlur = false;
            this.notizTextBox.Validation = ValidationType.None;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.detailsTableLayoutPanel);
            this.bottomPanel.Dock = DockStyle.Fill;
            this.bottomPanel.Location = new Point(3, 397);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new Size(951, 164);
            this.bottomPanel.TabIndex = 1;
            // 
            // ArtikelAuslieferungsJournal
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(957, 564);
            this.CloseOnEscape = false;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.MinimumSize = new Size(800, 600);
            this.Name = "ArtikelAuslieferungsJournal";
            this.Text = "Artikelauslieferungsjournal";
            this.lieferscheinContextMenu.ResumeLayout(false);
            this.positionenContextMenu.ResumeLayout(false);
            this.artikelVerfolgungContextMenu.ResumeLayout(false);
            this.detailsTableLayoutPanel.ResumeLayout(false);
            this.positionenPanel.ResumeLayout(false);
            this.positionenGroupBox.ResumeLayout(false);
            this.artikelVerfolgungPanel.ResumeLayout(false);
            this.artikelVerfolgungGroupBox.ResumeLayout(false);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
