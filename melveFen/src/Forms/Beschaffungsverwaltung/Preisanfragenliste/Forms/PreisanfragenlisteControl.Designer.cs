namespace melveFen.Forms.Beschaffungsverwaltung.Preisanfragenliste.Forms
{
    partial class PreisanfragenlisteControl
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.FilterControl = new FilterControl();
            this.spSplitter = new System.Windows.Forms.SplitContainer();
            this.tlpAufträge = new System.Windows.Forms.TableLayoutPanel();
            this.lvPreisanfragen = new CYLATRO.Common.Forms.ListView.DataListView();
            this.cmsBestellungListView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiBestellungListViewBestellungAnlegen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBestellungListViewBestellungBearbeiten = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBestellungListViewBestellungLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBestellungListViewBestellungDuplizieren = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPreisanfrageBestellungAnlegen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBestellungListViewBestaetigung = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBestellungBestaetigt = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBestellungUnbestaetigt = new System.Windows.Forms.ToolStripMenuItem();
            this.tlpMenü = new System.Windows.Forms.TableLayoutPanel();
            this.flpButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnBestellungAnlegen = new System.Windows.Forms.Button();
            this.btnBestellungAusgabe = new melveFen.Forms.Ausgabe.Controls.AusgabeControl();
            this.btnMain = new privaNix.SplitButton(this.components);
            this.splitButton1 = new privaNix.SplitButton(this.components);
            this.btnPreisanfrageBearbeiten = new System.Windows.Forms.Button();
            this.btnBestellungLoeschen = new System.Windows.Forms.Button();
            this.btnBestellungDuplizieren = new System.Windows.Forms.Button();
            this.btnPreisanfrageBestellungAnlegen = new System.Windows.Forms.Button();
            this.tlpInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.tabControlPositionen = new System.Windows.Forms.TabControl();
            this.tabPagePositionen = new System.Windows.Forms.TabPage();
            this.lvPositionen = new CYLATRO.Common.Forms.ListView.DataListView();
            this.cmsPositionListView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiBestellmengeReduzieren = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiArtikelOeffnen = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageCustomerSql = new System.Windows.Forms.TabPage();
            this.elementHostCustomerSql = new System.Windows.Forms.Integration.ElementHost();
            this.tsmiLagerAendern = new System.Windows.Forms.ToolStripMenuItem();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spSplitter)).BeginInit();
            this.spSplitter.Panel1.SuspendLayout();
            this.spSplitter.Panel2.SuspendLayout();
            this.spSplitter.SuspendLayout();
            this.tlpAufträge.SuspendLayout();
            this.cmsBestellungListView.SuspendLayout();
            this.tlpMenü.SuspendLayout();
            this.flpButtons.SuspendLayout();
            this.btnBestellungAusgabe.SuspendLayout();
            this.tlpInfo.SuspendLayout();
            this.tabControlPositionen.SuspendLayout();
            this.tabPagePositionen.SuspendLayout();
            this.cmsPositionListView.SuspendLayout();
            this.tabPageCustomerSql.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.FilterControl, 0, 0);
            this.tlpMain.Controls.Add(this.spSplitter, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(4);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpMain.Size = new System.Drawing.Size(1417, 628);
            this.tlpMain.TabIndex = 0;
            // 
            // FilterControl
            // 
            this.FilterControl.AutoSize = true;
            this.FilterControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FilterControl.Location = new System.Drawing.Point(8, 7);
            this.FilterControl.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.FilterControl.Name = "FilterControl";
            this.FilterControl.Size = new System.Drawing.Size(1401, 68);
            this.FilterControl.TabIndex = 0;
            // 
            // spSplitter
            // 
            this.spSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spSplitter.Location = new System.Drawing.Point(4, 86);
            this.spSplitter.Margin = new System.Windows.Forms.Padding(4);
            this.spSplitter.Name = "spSplitter";
            this.spSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.spSplitter.Panel1.Controls.Add(this.tlpAufträge);
            this.spSplitter.Panel2.Controls.Add(this.tabControlPositionen);
            this.spSplitter.Size = new System.Drawing.Size(1409, 538);
            this.spSplitter.SplitterDistance = 447;
            this.spSplitter.SplitterWidth = 5;
            this.spSplitter.TabIndex = 16;
            // 
            // tlpAufträge
            // 
            this.tlpAufträge.AutoSize = true;
            this.tlpAufträge.ColumnCount = 1;
            this.tlpAufträge.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAufträge.Controls.Add(this.lvPreisanfragen, 0, 0);
            this.tlpAufträge.Controls.Add(this.tlpMenü, 0, 1);
            this.tlpAufträge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAufträge.Location = new System.Drawing.Point(0, 0);
            this.tlpAufträge.Margin = new System.Windows.Forms.Padding(4);
            this.tlpAufträge.Name = "tlpAufträge";
            this.tlpAufträge.RowCount = 2;
            this.tlpAufträge.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAufträge.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAufträge.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpAufträge.Size = new System.Drawing.Size(1409, 447);
            this.tlpAufträge.TabIndex = 0;
            // 
            // lvPreisanfragen
            // 
            this.lvPreisanfragen.AllowRearrangingDragAndDrop = false;
            this.lvPreisanfragen.AllowSerialization = true;
            this.lvPreisanfragen.AutoSelectAddedItem = true;
            this.lvPreisanfragen.AutoSelectFirstItem = true;
            this.lvPreisanfragen.AutoSelectNextItemAfterRemoval = true;
            this.lvPreisanfragen.CheckBoxes = false;
            this.lvPreisanfragen.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            this.lvPreisanfragen.ContextMenuStrip = this.cmsBestellungListView;
            this.lvPreisanfragen.DataMember = string.Empty;
            this.lvPreisanfragen.DataSource = null;
            this.lvPreisanfragen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvPreisanfragen.EditCommand = null;
            this.lvPreisanfragen.EmptyListMessage = "Keine Einträge vorhanden.";
            this.lvPreisanfragen.Filter = null;
            this.lvPreisanfragen.InfoText = null;
            this.lvPreisanfragen.IsLoading = false;
            this.lvPreisanfragen.Location = new System.Drawing.Point(5, 5);
            this.lvPreisanfragen.Margin = new System.Windows.Forms.Padding(5);
            this.lvPreisanfragen.MultiSelect = true;
            this.lvPreisanfragen.Name = "lvPreisanfragen";
            this.lvPreisanfragen.RemoveCommand = null;
            this.lvPreisanfragen.SelectedItem = null;
            this.lvPreisanfragen.Size = new System.Drawing.Size(1399, 381);
            this.lvPreisanfragen.TabIndex = 0;
            // 
            // cmsBestellungListView
            // 
            this.cmsBestellungListView.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsBestellungListView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiBestellungListViewBestellungAnlegen,
            this.tsmiBestellungListViewBestellungBearbeiten,
            this.tsmiBestellungListViewBestellungLoeschen,
            this.tsmiBestellungListViewBestellungDuplizieren,
            this.tsmiPreisanfrageBestellungAnlegen,
            this.tsmiBestellungListViewBestaetigung});
            this.cmsBestellungListView.Name = "cmsWorkflow";
            this.cmsBestellungListView.Size = new System.Drawing.Size(181, 136);
            // 
            // tsmiBestellungListViewBestellungAnlegen
            // 
            this.tsmiBestellungListViewBestellungAnlegen.Name = "tsmiBestellungListViewBestellungAnlegen";
            this.tsmiBestellungListViewBestellungAnlegen.Size = new System.Drawing.Size(180, 22);
            this.tsmiBestellungListViewBestellungAnlegen.Text = "Anlegen";
            // 
            // tsmiBestellungListViewBestellungBearbeiten
            // 
            this.tsmiBestellungListViewBestellungBearbeiten.Name = "tsmiBestellungListViewBestellungBearbeiten";
            this.tsmiBestellungListViewBestellungBearbeiten.Size = new System.Drawing.Size(180, 22);
            this.tsmiBestellungListViewBestellungBearbeiten.Text = "Bearbeiten";
            // 
            // tsmiBestellungListViewBestellungLoeschen
            // 
            this.tsmiBestellungListViewBestellungLoeschen.Name = "tsmiBestellungListViewBestellungLoeschen";
            this.tsmiBestellungListViewBestellungLoeschen.Size = new System.Drawing.Size(180, 22);
            this.tsmiBestellungListViewBestellungLoeschen.Text = "Löschen";
            // 
            // tsmiBestellungListViewBestellungDuplizieren
            // 
            this.tsmiBestellungListViewBestellungDuplizieren.Name = "tsmiBestellungListViewBestellungDuplizieren";
            this.tsmiBestellungListViewBestellungDuplizieren.Size = new System.Drawing.Size(180, 22);
            this.tsmiBestellungListViewBestellungDuplizieren.Text = "Duplizieren";
            // 
            // tsmiPreisanfrageBestellungAnlegen
            // 
            this.tsmiPreisanfrageBestellungAnlegen.Name = "tsmiPreisanfrageBestellungAnlegen";
            this.tsmiPreisanfrageBestellungAnlegen.Size = new System.Drawing.Size(180, 22);
            this.tsmiPreisanfrageBestellungAnlegen.Text = "Bestellung erzeugen";
            // 
            // tsmiBestellungListViewBestaetigung
            // 
            this.tsmiBestellungListViewBestaetigung.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiBestellungBestaetigt,
            this.tsmiBestellungUnbestaetigt});
            this.tsmiBestellungListViewBestaetigung.Name = "tsmiBestellungListViewBestaetigung";
            this.tsmiBestellungListViewBestaetigung.Size = new System.Drawing.Size(180, 22);
            this.tsmiBestellungListViewBestaetigung.Text = "Auftrag bestätigen";
            // 
            // tsmiBestellungBestaetigt
            // 
            this.tsmiBestellungBestaetigt.Name = "tsmiBestellungBestaetigt";
            this.tsmiBestellungBestaetigt.Size = new System.Drawing.Size(135, 22);
            this.tsmiBestellungBestaetigt.Text = "Bestätigt";
            // 
            // tsmiBestellungUnbestaetigt
            // 
            this.tsmiBestellungUnbestaetigt.Name = "tsmiBestellungUnbestaetigt";
            this.tsmiBestellungUnbestaetigt.Size = new System.Drawing.Size(135, 22);
            this.tsmiBestellungUnbestaetigt.Text = "Unbestätigt";
            // 
            // tlpMenü
            // 
            this.tlpMenü.AutoSize = true;
            this.tlpMenü.ColumnCount = 2;
            this.tlpMenü.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMenü.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMenü.Controls.Add(this.flpButtons, 0, 0);
            this.tlpMenü.Controls.Add(this.tlpInfo, 1, 0);
            this.tlpMenü.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMenü.Location = new System.Drawing.Point(4, 395);
            this.tlpMenü.Margin = new System.Windows.Forms.Padding(4);
            this.tlpMenü.Name = "tlpMenü";
            this.tlpMenü.RowCount = 1;
            this.tlpMenü.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMenü.Size = new System.Drawing.Size(1401, 48);
            this.tlpMenü.TabIndex = 1;
            // 
            // flpButtons
            // 
            this.flpButtons.AutoSize = true;
            this.flpButtons.Controls.Add(this.btnBestellungAnlegen);
            this.flpButtons.Controls.Add(this.btnBestellungAusgabe);
            this.flpButtons.Controls.Add(this.btnPreisanfrageBearbeiten);
            this.flpButtons.Controls.Add(this.btnBestellungLoeschen);
            this.flpButtons.Controls.Add(this.btnBestellungDuplizieren);
            this.flpButtons.Controls.Add(this.btnPreisanfrageBestellungAnlegen);
            this.flpButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpButtons.Location = new System.Drawing.Point(4, 4);
            this.flpButtons.Margin = new System.Windows.Forms.Padding(4);
            this.flpButtons.Name = "flpButtons";
            this.flpButtons.Size = new System.Drawing.Size(970, 40);
            this.flpButtons.TabIndex = 0;
            // 
            // btnBestellungAnlegen
            // 
            this.btnBestellungAnlegen.AutoSize = true;
            this.btnBestellungAnlegen.Location = new System.Drawing.Point(4, 4);
            this.btnBestellungAnlegen.Margin = new System.Windows.Forms.Padding(4);
            this.btnBestellungAnlegen.Name = "btnBestellungAnlegen";
            this.btnBestellungAnlegen.Size = new System.Drawing.Size(147, 32);
            this.btnBestellungAnlegen.TabIndex = 0;
            this.btnBestellungAnlegen.Text = "Anl&egen";
            this.btnBestellungAnlegen.UseVisualStyleBackColor = true;
            // 
            // btnBestellungAusgabe
            // 
            this.btnBestellungAusgabe.Controls.Add(this.btnMain);
            this.btnBestellungAusgabe.Controls.Add(this.splitButton1);
            this.btnBestellungAusgabe.DataSource = null;
            this.btnBestellungAusgabe.Location = new System.Drawing.Point(159, 4);
            this.btnBestellungAusgabe.Margin = new System.Windows.Forms.Padding(4);
            this.btnBestellungAusgabe.Name = "btnBestellungAusgabe";
            this.btnBestellungAusgabe.Size = new System.Drawing.Size(147, 32);
            this.btnBestellungAusgabe.TabIndex = 5;
            this.btnBestellungAusgabe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnBestellungAusgabe.AusgabeDrucken += new System.EventHandler<melveFen.Forms.Ausgabe.Controls.AusgabeControlAusgabeEventArgs>(this.AusgabeExecute);
            this.btnBestellungAusgabe.AusgabeFaxen += new System.EventHandler<melveFen.Forms.Ausgabe.Controls.AusgabeControlAusgabeEventArgs>(this.AusgabeExecute);
            this.btnBestellungAusgabe.AusgabeSpeichern += new System.EventHandler<melveFen.Forms.Ausgabe.Controls.AusgabeControlAusgabeEventArgs>(this.AusgabeExecute);
            this.btnBestellungAusgabe.AusgabeExportieren += new System.EventHandler<melveFen.Forms.Ausgabe.Controls.AusgabeControlAusgabeEventArgs>(this.AusgabeExecute);
            this.btnBestellungAusgabe.AusgabeMailen += new System.EventHandler<melveFen.Forms.Ausgabe.Controls.AusgabeControlAusgabeEventArgs>(this.AusgabeExecute);
            // 
            // btnMain
            // 
            this.btnMain.AutoSize = true;
            this.btnMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMain.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMain.ImageKey = "SplitButtonImage.gif";
            this.btnMain.Location = new System.Drawing.Point(0, 0);
            this.btnMain.Name = "btnMain";
            this.btnMain.Size = new System.Drawing.Size(147, 32);
            this.btnMain.TabIndex = 0;
            this.btnMain.Text = "&Ausgabe";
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
            this.splitButton1.Size = new System.Drawing.Size(147, 32);
            this.splitButton1.TabIndex = 1;
            this.splitButton1.Text = "&Ausgabe";
            this.splitButton1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.splitButton1.UseVisualStyleBackColor = true;
            // 
            // btnPreisanfrageBearbeiten
            // 
            this.btnPreisanfrageBearbeiten.AutoSize = true;
            this.btnPreisanfrageBearbeiten.Location = new System.Drawing.Point(314, 4);
            this.btnPreisanfrageBearbeiten.Margin = new System.Windows.Forms.Padding(4);
            this.btnPreisanfrageBearbeiten.Name = "btnPreisanfrageBearbeiten";
            this.btnPreisanfrageBearbeiten.Size = new System.Drawing.Size(147, 32);
            this.btnPreisanfrageBearbeiten.TabIndex = 1;
            this.btnPreisanfrageBearbeiten.Text = "B&earbeiten";
            this.btnPreisanfrageBearbeiten.UseVisualStyleBackColor = true;
            // 
            // btnBestellungLoeschen
            // 
            this.btnBestellungLoeschen.AutoSize = true;
            this.btnBestellungLoeschen.Location = new System.Drawing.Point(469, 4);
            this.btnBestellungLoeschen.Margin = new System.Windows.Forms.Padding(4);
            this.btnBestellungLoeschen.Name = "btnBestellungLoeschen";
            this.btnBestellungLoeschen.Size = new System.Drawing.Size(147, 32);
            this.btnBestellungLoeschen.TabIndex = 2;
            this.btnBestellungLoeschen.Text = "&Löschen";
            this.btnBestellungLoeschen.UseVisualStyleBackColor = true;
            // 
            // btnBestellungDuplizieren
            // 
            this.btnBestellungDuplizieren.AutoSize = true;
            this.btnBestellungDuplizieren.Location = new System.Drawing.Point(624, 4);
            this.btnBestellungDuplizieren.Margin = new System.Windows.Forms.Padding(4);
            this.btnBestellungDuplizieren.Name = "btnBestellungDuplizieren";
            this.btnBestellungDuplizieren.Size = new System.Drawing.Size(147, 32);
            this.btnBestellungDuplizieren.TabIndex = 3;
            this.btnBestellungDuplizieren.Text = "D&uplizieren";
            this.btnBestellungDuplizieren.UseVisualStyleBackColor = true;
            // 
            // btnPreisanfrageBestellungAnlegen
            // 
            this.btnPreisanfrageBestellungAnlegen.AutoSize = true;
            this.btnPreisanfrageBestellungAnlegen.Location = new System.Drawing.Point(779, 4);
            this.btnPreisanfrageBestellungAnlegen.Margin = new System.Windows.Forms.Padding(4);
            this.btnPreisanfrageBestellungAnlegen.Name = "btnPreisanfrageBestellungAnlegen";
            this.btnPreisanfrageBestellungAnlegen.Size = new System.Drawing.Size(187, 32);
            this.btnPreisanfrageBestellungAnlegen.TabIndex = 4;
            this.btnPreisanfrageBestellungAnlegen.Text = "&Bestellung erzeugen";
            this.btnPreisanfrageBestellungAnlegen.UseVisualStyleBackColor = true;
            // 
            // tlpInfo
            // 
            this.tlpInfo.AutoSize = true;
            this.tlpInfo.ColumnCount = 1;
            this.tlpInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpInfo.Controls.Add(this.lblStatus, 0, 0);
            this.tlpInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpInfo.Location = new System.Drawing.Point(982, 4);
            this.tlpInfo.Margin = new System.Windows.Forms.Padding(4);
            this.tlpInfo.Name = "tlpInfo";
            this.tlpInfo.RowCount = 2;
            this.tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpInfo.Size = new System.Drawing.Size(415, 40);
            this.tlpInfo.TabIndex = 6;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatus.Location = new System.Drawing.Point(4, 0);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(407, 16);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Status";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabControlPositionen
            // 
            this.tabControlPositionen.Controls.Add(this.tabPagePositionen);
            this.tabControlPositionen.Controls.Add(this.tabPageCustomerSql);
            this.tabControlPositionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPositionen.Location = new System.Drawing.Point(0, 0);
            this.tabControlPositionen.Margin = new System.Windows.Forms.Padding(4);
            this.tabControlPositionen.Name = "tabControlPositionen";
            this.tabControlPositionen.SelectedIndex = 0;
            this.tabControlPositionen.Size = new System.Drawing.Size(1409, 86);
            this.tabControlPositionen.TabIndex = 0;
            // 
            // tabPagePositionen
            // 
            this.tabPagePositionen.Controls.Add(this.lvPositionen);
            this.tabPagePositionen.Location = new System.Drawing.Point(4, 25);
            this.tabPagePositionen.Margin = new System.Windows.Forms.Padding(4);
            this.tabPagePositionen.Name = "tabPagePositionen";
            this.tabPagePositionen.Padding = new System.Windows.Forms.Padding(4);
            this.tabPagePositionen.Size = new System.Drawing.Size(1401, 57);
            this.tabPagePositionen.TabIndex = 0;
            this.tabPagePositionen.Text = "tabPagePositionen";
            this.tabPagePositionen.UseVisualStyleBackColor = true;
            // 
            // lvPositionen
            // 
            this.lvPositionen.AllowRearrangingDragAndDrop = false;
            this.lvPositionen.AllowSerialization = true;
            this.lvPositionen.AutoSelectAddedItem = true;
            this.lvPositionen.AutoSelectFirstItem = true;
            this.lvPositionen.AutoSelectNextItemAfterRemoval = true;
            this.lvPositionen.CheckBoxes = false;
            this.lvPositionen.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            this.lvPositionen.ContextMenuStrip = this.cmsPositionListView;
            this.lvPositionen.DataMember = string.Empty;
            this.lvPositionen.DataSource = null;
            this.lvPositionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvPositionen.EditCommand = null;
            this.lvPositionen.EmptyListMessage = "Keine Einträge vorhanden.";
            this.lvPositionen.Filter = null;
            this.lvPositionen.InfoText = null;
            this.lvPositionen.IsLoading = false;
            this.lvPositionen.Location = new System.Drawing.Point(4, 4);
            this.lvPositionen.Margin = new System.Windows.Forms.Padding(5);
            this.lvPositionen.MultiSelect = true;
            this.lvPositionen.Name = "lvPositionen";
            this.lvPositionen.RemoveCommand = null;
            this.lvPositionen.SelectedItem = null;
            this.lvPositionen.Size = new System.Drawing.Size(1393, 49);
            this.lvPositionen.TabIndex = 0;
            // 
            // cmsPositionListView
            // 
            this.cmsPositionListView.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsPositionListView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiBestellmengeReduzieren,
            this.tsmiArtikelOeffnen});
            this.cmsPositionListView.Name = "cmsAuftrag";
            this.cmsPositionListView.Size = new System.Drawing.Size(509, 48);
            this.cmsPositionListView.Text = "Wiederkehrender Auftrag...";
            // 
            // tsmiBestellmengeReduzieren
            // 
            this.tsmiBestellmengeReduzieren.Name = "tsmiBestellmengeReduzieren";
            this.tsmiBestellmengeReduzieren.Size = new System.Drawing.Size(508, 22);
            this.tsmiBestellmengeReduzieren.Text = "Position kann nicht mehr geliefert werden. Bestellmenge entsprechend reduzieren.";
            // 
            // tsmiArtikelOeffnen
            // 
            this.tsmiArtikelOeffnen.Name = "tsmiArtikelOeffnen";
            this.tsmiArtikelOeffnen.Size = new System.Drawing.Size(508, 22);
            this.tsmiArtikelOeffnen.Text = "Artikel öffnen";
            // 
            // tabPageCustomerSql
            // 
            this.tabPageCustomerSql.Controls.Add(this.elementHostCustomerSql);
            this.tabPageCustomerSql.Location = new System.Drawing.Point(4, 25);
            this.tabPageCustomerSql.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageCustomerSql.Name = "tabPageCustomerSql";
            this.tabPageCustomerSql.Padding = new System.Windows.Forms.Padding(4);
            this.tabPageCustomerSql.Size = new System.Drawing.Size(1401, 57);
            this.tabPageCustomerSql.TabIndex = 1;
            this.tabPageCustomerSql.Text = "tabPageCustomerSql";
            this.tabPageCustomerSql.UseVisualStyleBackColor = true;
            // 
            // elementHostCustomerSql
            // 
            this.elementHostCustomerSql.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHostCustomerSql.Location = new System.Drawing.Point(4, 4);
            this.elementHostCustomerSql.Margin = new System.Windows.Forms.Padding(4);
            this.elementHostCustomerSql.Name = "elementHostCustomerSql";
            this.elementHostCustomerSql.Size = new System.Drawing.Size(1393, 49);
            this.elementHostCustomerSql.TabIndex = 0;
            this.elementHostCustomerSql.Text = "elementHost1";
            // 
            // tsmiLagerAendern
            // 
            this.tsmiLagerAendern.Name = "tsmiLagerAendern";
            this.tsmiLagerAendern.Size = new System.Drawing.Size(320, 22);
            this.tsmiLagerAendern.Text = "Lager ändern";
            // 
            // PreisanfragenlisteControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "PreisanfragenlisteControl";
            this.Size = new System.Drawing.Size(1417, 628);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.spSplitter.Panel1.ResumeLayout(false);
            this.spSplitter.Panel1.PerformLayout();
            this.spSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spSplitter)).EndInit();
            this.spSplitter.ResumeLayout(false);
            this.tlpAufträge.ResumeLayout(false);
            this.tlpAufträge.PerformLayout();
            this.cmsBestellungListView.ResumeLayout(false);
            this.tlpMenü.ResumeLayout(false);
            this.tlpMenü.PerformLayout();
            this.flpButtons.ResumeLayout(false);
            this.flpButtons.PerformLayout();
            this.btnBestellungAusgabe.ResumeLayout(false);
            this.btnBestellungAusgabe.PerformLayout();
            this.tlpInfo.ResumeLayout(false);
            this.tlpInfo.PerformLayout();
            this.tabControlPositionen.ResumeLayout(false);
            this.tabPagePositionen.ResumeLayout(false);
            this.cmsPositionListView.ResumeLayout(false);
            this.tabPageCustomerSql.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private FilterControl FilterControl;
        private System.Windows.Forms.ContextMenuStrip cmsPositionListView;
        private System.Windows.Forms.SplitContainer spSplitter;
        private System.Windows.Forms.TableLayoutPanel tlpAufträge;
        private System.Windows.Forms.TableLayoutPanel tlpMenü;
        private System.Windows.Forms.FlowLayoutPanel flpButtons;
        private melveFen.Forms.Ausgabe.Controls.AusgabeControl btnBestellungAusgabe;
        private privaNix.SplitButton btnMain;
        private privaNix.SplitButton splitButton1;
        private System.Windows.Forms.Button btnBestellungLoeschen;
        private System.Windows.Forms.Button btnBestellungDuplizieren;
        private System.Windows.Forms.Button btnPreisanfrageBearbeiten;
        private System.Windows.Forms.TableLayoutPanel tlpInfo;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnPreisanfrageBestellungAnlegen;
        private System.Windows.Forms.TabControl tabControlPositionen;
        private System.Windows.Forms.TabPage tabPagePositionen;
        private System.Windows.Forms.TabPage tabPageCustomerSql;
        private System.Windows.Forms.Integration.ElementHost elementHostCustomerSql;
        private System.Windows.Forms.Button btnBestellungAnlegen;
        private CYLATRO.Common.Forms.ListView.DataListView lvPreisanfragen;
        private CYLATRO.Common.Forms.ListView.DataListView lvPositionen;
        private System.Windows.Forms.ContextMenuStrip cmsBestellungListView;
        private System.Windows.Forms.ToolStripMenuItem tsmiBestellungListViewBestellungAnlegen;
        private System.Windows.Forms.ToolStripMenuItem tsmiBestellungListViewBestellungBearbeiten;
        private System.Windows.Forms.ToolStripMenuItem tsmiBestellungListViewBestellungLoeschen;
        private System.Windows.Forms.ToolStripMenuItem tsmiBestellungListViewBestellungDuplizieren;
        private System.Windows.Forms.ToolStripMenuItem tsmiPreisanfrageBestellungAnlegen;
        private System.Windows.Forms.ToolStripMenuItem tsmiBestellungListViewBestaetigung;
        private System.Windows.Forms.ToolStripMenuItem tsmiBestellungBestaetigt;
        private System.Windows.Forms.ToolStripMenuItem tsmiBestellungUnbestaetigt;
        private System.Windows.Forms.ToolStripMenuItem tsmiLagerAendern;
        private System.Windows.Forms.ToolStripMenuItem tsmiBestellmengeReduzieren;
        private System.Windows.Forms.ToolStripMenuItem tsmiArtikelOeffnen;
    }
}
