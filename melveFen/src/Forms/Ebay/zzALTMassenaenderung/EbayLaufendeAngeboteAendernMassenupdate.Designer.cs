namespace melveFen.Forms.Ebay.zzALTMassenaenderung
{
    partial class EbayLaufendeAngeboteAendernMassenupdate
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EbayLaufendeAngeboteAendernMassenupdate));
            this.tabFilter = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tlpFilterregeln = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbAscDesc = new System.Windows.Forms.ComboBox();
            this.cbSortField = new System.Windows.Forms.ComboBox();
            this.rbFilterregelnOr = new System.Windows.Forms.RadioButton();
            this.rbFilterregelnAnd = new System.Windows.Forms.RadioButton();
            this.btRegelEntfernen = new System.Windows.Forms.Button();
            this.btRegelHinzufuegen = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dtpDatum = new System.Windows.Forms.DateTimePicker();
            this.tbWertTextEditor = new System.Windows.Forms.TextBox();
            this.cbComboBoxWert = new System.Windows.Forms.ComboBox();
            this.tbWert_lv = new System.Windows.Forms.TextBox();
            this.cbDatenbankfeld_lv = new System.Windows.Forms.ComboBox();
            this.cbOperation_lv = new System.Windows.Forms.ComboBox();
            this.lvFilterregeln = new privaNix.ListViewEx();
            this.chFRFeld = new System.Windows.Forms.ColumnHeader();
            this.chFROperation = new System.Windows.Forms.ColumnHeader();
            this.chFRWert = new System.Windows.Forms.ColumnHeader();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tvKategorien = new MyTreeView();
            this.btAbfrageStarten = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lvUpdate = new talteNor.cylatroListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lvLog = new talteNor.cylatroListView();
            this.lbKeineAngebote = new System.Windows.Forms.Label();
            this.lbAlleAngebote = new System.Windows.Forms.Label();
            this.btKeineAngebote = new System.Windows.Forms.Button();
            this.btAlleAngebote = new System.Windows.Forms.Button();
            this.btUpdate = new System.Windows.Forms.Button();
            this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            this.tabFilter.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tlpFilterregeln.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabFilter
            // 
            this.tabFilter.Controls.Add(this.tabPage3);
            this.tabFilter.Controls.Add(this.tabPage4);
            this.tabFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabFilter.Location = new System.Drawing.Point(0, 0);
            this.tabFilter.Name = "tabFilter";
            this.tabFilter.SelectedIndex = 0;
            this.tabFilter.Size = new System.Drawing.Size(881, 307);
            this.tabFilter.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.tlpFilterregeln);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(873, 281);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "Filterregeln";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tlpFilterregeln
            // 
            this.tlpFilterregeln.ColumnCount = 1;
            this.tlpFilterregeln.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFilterregeln.Controls.Add(this.panel2, 0, 1);
            this.tlpFilterregeln.Controls.Add(this.panel3, 0, 0);
            this.tlpFilterregeln.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFilterregeln.Location = new System.Drawing.Point(3, 3);
            this.tlpFilterregeln.Name = "tlpFilterregeln";
            this.tlpFilterregeln.RowCount = 2;
            this.tlpFilterregeln.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFilterregeln.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpFilterregeln.Size = new System.Drawing.Size(867, 275);
            this.tlpFilterregeln.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.cbAscDesc);
            this.panel2.Controls.Add(this.cbSortField);
            this.panel2.Controls.Add(this.rbFilterregelnOr);
            this.panel2.Controls.Add(this.rbFilterregelnAnd);
            this.panel2.Controls.Add(this.btRegelEntfernen);
            this.panel2.Controls.Add(this.btRegelHinzufuegen);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 208);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(861, 64);
            this.panel2.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Abfrage sortieren nach";
            // 
            // cbAscDesc
            // 
            this.cbAscDesc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAscDesc.FormattingEnabled = true;
            this.cbAscDesc.Location = new System.Drawing.Point(251, 38);
            this.cbAscDesc.Name = "cbAscDesc";
            this.cbAscDesc.Size = new System.Drawing.Size(107, 21);
            this.cbAscDesc.TabIndex = 5;
            // 
            // cbSortField
            // 
            this.cbSortField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSortField.FormattingEnabled = true;
            this.cbSortField.Location = new System.Drawing.Point(124, 38);
            this.cbSortField.Name = "cbSortField";
            this.cbSortField.Size = new System.Drawing.Size(121, 21);
            this.cbSortField.TabIndex = 4;
            // 
            // rbFilterregelnOr
            // 
            this.rbFilterregelnOr.AutoSize = true;
            this.rbFilterregelnOr.Location = new System.Drawing.Point(8, 21);
            this.rbFilterregelnOr.Name = "rbFilterregelnOr";
            this.rbFilterregelnOr.Size = new System.Drawing.Size(193, 17);
            this.rbFilterregelnOr.TabIndex = 2;
            this.rbFilterregelnOr.Text = "&Mindestens eine Bedingung erfüllen";
            this.rbFilterregelnOr.UseVisualStyleBackColor = true;
            // 
            // rbFilterregelnAnd
            // 
            this.rbFilterregelnAnd.AutoSize = true;
            this.rbFilterregelnAnd.Checked = true;
            this.rbFilterregelnAnd.Location = new System.Drawing.Point(8, 6);
            this.rbFilterregelnAnd.Name = "rbFilterregelnAnd";
            this.rbFilterregelnAnd.Size = new System.Drawing.Size(145, 17);
            this.rbFilterregelnAnd.TabIndex = 1;
            this.rbFilterregelnAnd.TabStop = true;
            this.rbFilterregelnAnd.Text = "A&lle Bedingungen erfüllen";
            this.rbFilterregelnAnd.UseVisualStyleBackColor = true;
            // 
            // btRegelEntfernen
            // 
            this.btRegelEntfernen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btRegelEntfernen.Location = new System.Drawing.Point(751, 36);
            this.btRegelEntfernen.Name = "btRegelEntfernen";
            this.btRegelEntfernen.Size = new System.Drawing.Size(104, 23);
            this.btRegelEntfernen.TabIndex = 7;
            this.btRegelEntfernen.Text = "Regel &entfernen";
            this.btRegelEntfernen.UseVisualStyleBackColor = true;
            this.btRegelEntfernen.Click += new System.EventHandler(this.btRegelEntfernen_Click);
            // 
            // btRegelHinzufuegen
            // 
            this.btRegelHinzufuegen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btRegelHinzufuegen.Location = new System.Drawing.Point(641, 36);
            this.btRegelHinzufuegen.Name = "btRegelHinzufuegen";
            this.btRegelHinzufuegen.Size = new System.Drawing.Size(104, 23);
            this.btRegelHinzufuegen.TabIndex = 6;
            this.btRegelHinzufuegen.Text = "&Regel hinzufügen";
            this.btRegelHinzufuegen.UseVisualStyleBackColor = true;
            this.btRegelHinzufuegen.Click += new System.EventHandler(this.btRegelHinzufuegen_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dtpDatum);
            this.panel3.Controls.Add(this.tbWertTextEditor);
            this.panel3.Controls.Add(this.cbComboBoxWert);
            this.panel3.Controls.Add(this.tbWert_lv);
            this.panel3.Controls.Add(this.cbDatenbankfeld_lv);
            this.panel3.Controls.Add(this.cbOperation_lv);
            this.panel3.Controls.Add(this.lvFilterregeln);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(861, 199);
            this.panel3.TabIndex = 2;
            // 
            // dtpDatum
            // 
            this.dtpDatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDatum.Location = new System.Drawing.Point(741, 106);
            this.dtpDatum.Name = "dtpDatum";
            this.dtpDatum.Size = new System.Drawing.Size(104, 20);
            this.dtpDatum.TabIndex = 18;
            this.dtpDatum.Visible = false;
            // 
            // tbWertTextEditor
            // 
            this.tbWertTextEditor.Location = new System.Drawing.Point(782, 144);
            this.tbWertTextEditor.Multiline = true;
            this.tbWertTextEditor.Name = "tbWertTextEditor";
            this.tbWertTextEditor.Size = new System.Drawing.Size(30, 20);
            this.tbWertTextEditor.TabIndex = 17;
            this.tbWertTextEditor.Visible = false;
            // 
            // cbComboBoxWert
            // 
            this.cbComboBoxWert.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbComboBoxWert.FormattingEnabled = true;
            this.cbComboBoxWert.Location = new System.Drawing.Point(820, 168);
            this.cbComboBoxWert.Name = "cbComboBoxWert";
            this.cbComboBoxWert.Size = new System.Drawing.Size(32, 21);
            this.cbComboBoxWert.TabIndex = 16;
            this.cbComboBoxWert.Visible = false;
            // 
            // tbWert_lv
            // 
            this.tbWert_lv.Location = new System.Drawing.Point(782, 170);
            this.tbWert_lv.Name = "tbWert_lv";
            this.tbWert_lv.Size = new System.Drawing.Size(30, 20);
            this.tbWert_lv.TabIndex = 14;
            this.tbWert_lv.Visible = false;
            // 
            // cbDatenbankfeld_lv
            // 
            this.cbDatenbankfeld_lv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDatenbankfeld_lv.FormattingEnabled = true;
            this.cbDatenbankfeld_lv.Location = new System.Drawing.Point(700, 169);
            this.cbDatenbankfeld_lv.Name = "cbDatenbankfeld_lv";
            this.cbDatenbankfeld_lv.Size = new System.Drawing.Size(35, 21);
            this.cbDatenbankfeld_lv.TabIndex = 12;
            this.cbDatenbankfeld_lv.Visible = false;
            // 
            // cbOperation_lv
            // 
            this.cbOperation_lv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOperation_lv.FormattingEnabled = true;
            this.cbOperation_lv.Location = new System.Drawing.Point(741, 169);
            this.cbOperation_lv.Name = "cbOperation_lv";
            this.cbOperation_lv.Size = new System.Drawing.Size(35, 21);
            this.cbOperation_lv.TabIndex = 13;
            this.cbOperation_lv.Visible = false;
            // 
            // lvFilterregeln
            // 
            this.lvFilterregeln.AllowColumnReorder = true;
            this.lvFilterregeln.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chFRFeld,
            this.chFROperation,
            this.chFRWert});
            this.lvFilterregeln.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFilterregeln.DoubleClickActivation = true;
            this.lvFilterregeln.FullRowSelect = true;
            this.lvFilterregeln.GridLines = true;
            this.lvFilterregeln.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvFilterregeln.HideSelection = false;
            this.lvFilterregeln.Location = new System.Drawing.Point(0, 0);
            this.lvFilterregeln.MultiSelect = false;
            this.lvFilterregeln.Name = "lvFilterregeln";
            this.lvFilterregeln.Size = new System.Drawing.Size(861, 199);
            this.lvFilterregeln.TabIndex = 0;
            this.lvFilterregeln.UseCompatibleStateImageBehavior = false;
            this.lvFilterregeln.View = System.Windows.Forms.View.Details;
            this.lvFilterregeln.SubItemClicked += new privaNix.SubItemEventHandler(this.lvFilterregeln_SubItemClicked);
            this.lvFilterregeln.SubItemEndEditing += new privaNix.SubItemEndEditingEventHandler(this.lvFilterregeln_SubItemEndEditing);
            // 
            // chFRFeld
            // 
            this.chFRFeld.Text = "Datenbankfeld";
            this.chFRFeld.Width = 342;
            // 
            // chFROperation
            // 
            this.chFROperation.Text = "Operation";
            this.chFROperation.Width = 213;
            // 
            // chFRWert
            // 
            this.chFRWert.Text = "Wert";
            this.chFRWert.Width = 301;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.tvKategorien);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(873, 281);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "Kategoriefilter";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tvKategorien
            // 
            this.tvKategorien.CheckBoxes = true;
            this.tvKategorien.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvKategorien.Location = new System.Drawing.Point(3, 3);
            this.tvKategorien.Name = "tvKategorien";
            this.tvKategorien.Size = new System.Drawing.Size(867, 275);
            this.tvKategorien.TabIndex = 0;
            this.tvKategorien.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvKategorien_AfterCheck);
            // 
            // btAbfrageStarten
            // 
            this.btAbfrageStarten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAbfrageStarten.Location = new System.Drawing.Point(586, 642);
            this.btAbfrageStarten.Name = "btAbfrageStarten";
            this.btAbfrageStarten.Size = new System.Drawing.Size(104, 23);
            this.btAbfrageStarten.TabIndex = 0;
            this.btAbfrageStarten.Text = "Abfrage &testen";
            this.btAbfrageStarten.UseVisualStyleBackColor = true;
            this.btAbfrageStarten.Click += new System.EventHandler(this.btAbfrageStarten_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 50);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabFilter);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(883, 575);
            this.splitContainer1.SplitterDistance = 309;
            this.splitContainer1.TabIndex = 12;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(881, 260);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lvUpdate);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(873, 234);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Angebote zur Änderung (0)";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lvUpdate
            // 
            this.lvUpdate.AllowColumnReorder = true;
            this.lvUpdate.AutoresizeLastColumn = false;
            this.lvUpdate.CheckBoxes = true;
            this.lvUpdate.ColorsAvailable = null;
            this.lvUpdate.ColorsEnabled = null;
            this.lvUpdate.ContextMenuStrip = this.contextMenuStrip1;
            this.lvUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvUpdate.DoubleClickActivation = false;
            this.lvUpdate.EditierbareTextBoxOhneEvent = false;
            this.lvUpdate.FullRowSelect = true;
            this.lvUpdate.GridLines = true;
            this.lvUpdate.HideSelection = false;
            this.lvUpdate.ListViewID = 1;
            this.lvUpdate.Location = new System.Drawing.Point(3, 3);
            this.lvUpdate.Name = "lvUpdate";
            this.lvUpdate.OptSQL = null;
            this.lvUpdate.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            this.lvUpdate.Size = new System.Drawing.Size(867, 228);
            this.lvUpdate.SQLFrame = null;
            this.lvUpdate.SummaryControl = null;
            this.lvUpdate.TabIndex = 0;
            this.lvUpdate.URLtoHelp = "";
            this.lvUpdate.UseCompatibleStateImageBehavior = false;
            this.lvUpdate.UseCopyContextMenu = false;
            this.lvUpdate.UseDatabase = true;
            this.lvUpdate.View = System.Windows.Forms.View.Details;
            this.lvUpdate.VirtualMode = true;
            this.lvUpdate.VisibleRows = 60;
            this.lvUpdate.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvUpdate_MouseClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStrip1.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuStrip1_Closed);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.lvLog);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(873, 234);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Geänderte Angebote (0)";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // lvLog
            // 
            this.lvLog.AllowColumnReorder = true;
            this.lvLog.AutoresizeLastColumn = false;
            this.lvLog.ColorsAvailable = null;
            this.lvLog.ColorsEnabled = null;
            this.lvLog.ContextMenuStrip = this.contextMenuStrip1;
            this.lvLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLog.DoubleClickActivation = false;
            this.lvLog.EditierbareTextBoxOhneEvent = false;
            this.lvLog.FullRowSelect = true;
            this.lvLog.GridLines = true;
            this.lvLog.HideSelection = false;
            this.lvLog.ListViewID = 1;
            this.lvLog.Location = new System.Drawing.Point(3, 3);
            this.lvLog.Name = "lvLog";
            this.lvLog.OptSQL = null;
            this.lvLog.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            this.lvLog.Size = new System.Drawing.Size(867, 228);
            this.lvLog.SQLFrame = null;
            this.lvLog.SummaryControl = null;
            this.lvLog.TabIndex = 0;
            this.lvLog.URLtoHelp = "";
            this.lvLog.UseCompatibleStateImageBehavior = false;
            this.lvLog.UseCopyContextMenu = false;
            this.lvLog.UseDatabase = true;
            this.lvLog.View = System.Windows.Forms.View.Details;
            this.lvLog.VirtualMode = true;
            this.lvLog.VisibleRows = 60;
            // 
            // lbKeineAngebote
            // 
            this.lbKeineAngebote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbKeineAngebote.AutoSize = true;
            this.lbKeineAngebote.Location = new System.Drawing.Point(46, 662);
            this.lbKeineAngebote.Name = "lbKeineAngebote";
            this.lbKeineAngebote.Size = new System.Drawing.Size(134, 13);
            this.lbKeineAngebote.TabIndex = 8;
            this.lbKeineAngebote.Text = "Alle Angebote demarkieren";
            // 
            // lbAlleAngebote
            // 
            this.lbAlleAngebote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbAlleAngebote.AutoSize = true;
            this.lbAlleAngebote.Location = new System.Drawing.Point(46, 639);
            this.lbAlleAngebote.Name = "lbAlleAngebote";
            this.lbAlleAngebote.Size = new System.Drawing.Size(122, 13);
            this.lbAlleAngebote.TabIndex = 8;
            this.lbAlleAngebote.Text = "Alle Angebote markieren";
            // 
            // btKeineAngebote
            // 
            this.btKeineAngebote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btKeineAngebote.BackColor = System.Drawing.Color.Red;
            this.btKeineAngebote.Location = new System.Drawing.Point(10, 658);
            this.btKeineAngebote.Name = "btKeineAngebote";
            this.btKeineAngebote.Size = new System.Drawing.Size(30, 20);
            this.btKeineAngebote.TabIndex = 3;
            this.btKeineAngebote.Text = "-";
            this.btKeineAngebote.UseVisualStyleBackColor = false;
            this.btKeineAngebote.Click += new System.EventHandler(this.btButton_Click);
            // 
            // btAlleAngebote
            // 
            this.btAlleAngebote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAlleAngebote.BackColor = System.Drawing.Color.LawnGreen;
            this.btAlleAngebote.Location = new System.Drawing.Point(10, 635);
            this.btAlleAngebote.Name = "btAlleAngebote";
            this.btAlleAngebote.Size = new System.Drawing.Size(30, 20);
            this.btAlleAngebote.TabIndex = 2;
            this.btAlleAngebote.Text = "+";
            this.btAlleAngebote.UseVisualStyleBackColor = false;
            this.btAlleAngebote.Click += new System.EventHandler(this.btButton_Click);
            // 
            // btUpdate
            // 
            this.btUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btUpdate.Enabled = false;
            this.btUpdate.Location = new System.Drawing.Point(696, 642);
            this.btUpdate.Name = "btUpdate";
            this.btUpdate.Size = new System.Drawing.Size(84, 23);
            this.btUpdate.TabIndex = 4;
            this.btUpdate.Text = "&Update";
            this.btUpdate.UseVisualStyleBackColor = true;
            this.btUpdate.Click += new System.EventHandler(this.btButton_Click);
            // 
            // cylatroDialogHeader1
            // 
            this.cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
            this.cylatroDialogHeader1.Description = "Hier können Sie große Datenmengen, von laufenden Ebay-Angeboten, schnell und beq" +
                "uem ändern.";
            this.cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cylatroDialogHeader1.HelpImage = ((System.Drawing.Image)(resources.GetObject("cylatroDialogHeader1.HelpImage")));
            this.cylatroDialogHeader1.HelpText = "Wiki";
            this.cylatroDialogHeader1.HelpUrl = "http://wiki.shopsoftware.example/index.php?title=4_Angebotsverwaltung#Laufende_Ebay-Ang" +
                "ebote_Massenupdate";
            this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.Size = new System.Drawing.Size(883, 50);
            this.cylatroDialogHeader1.TabIndex = 1;
            this.cylatroDialogHeader1.Text = "Laufende Ebay-Angebote Massenupdate";
            this.cylatroDialogHeader1.TextImage = ((System.Drawing.Image)(resources.GetObject("cylatroDialogHeader1.TextImage")));
            this.cylatroDialogHeader1.TextResourceName = "";
            // 
            // cylatroDialogFooter1
            // 
            this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroDialogFooter1.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("cylatroDialogFooter1.Buttons"))));
            this.cylatroDialogFooter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cylatroDialogFooter1.Location = new System.Drawing.Point(0, 625);
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.Size = new System.Drawing.Size(883, 59);
            this.cylatroDialogFooter1.TabIndex = 13;
            this.cylatroDialogFooter1.Text = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.ClickedCancel += new System.EventHandler(this.cylatroDialogFooter1_ClickedCancel);
            // 
            // EbayLaufendeAngeboteAendernMassenupdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(883, 684);
            this.Controls.Add(this.btUpdate);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.lbKeineAngebote);
            this.Controls.Add(this.btAbfrageStarten);
            this.Controls.Add(this.lbAlleAngebote);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.Controls.Add(this.btKeineAngebote);
            this.Controls.Add(this.btAlleAngebote);
            this.Controls.Add(this.cylatroDialogFooter1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EbayLaufendeAngeboteAendernMassenupdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Laufende Ebay-Angebote Massenupdate";
            this.tabFilter.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tlpFilterregeln.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private talteNor.cylatroListView lvUpdate;
        private System.Windows.Forms.TabPage tabPage2;
        private talteNor.cylatroListView lvLog;
        private System.Windows.Forms.Button btKeineAngebote;
        private System.Windows.Forms.Button btAlleAngebote;
        private System.Windows.Forms.Button btUpdate;
        private System.Windows.Forms.Label lbKeineAngebote;
        private System.Windows.Forms.Label lbAlleAngebote;
        private System.Windows.Forms.TabControl tabFilter;
        private System.Windows.Forms.TableLayoutPanel tlpFilterregeln;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btRegelEntfernen;
        private System.Windows.Forms.Button btRegelHinzufuegen;
        private System.Windows.Forms.RadioButton rbFilterregelnOr;
        private System.Windows.Forms.RadioButton rbFilterregelnAnd;
        private System.Windows.Forms.ComboBox cbDatenbankfeld_lv;
        private System.Windows.Forms.ComboBox cbOperation_lv;
        private System.Windows.Forms.TextBox tbWert_lv;
        private privaNix.ListViewEx lvFilterregeln;
        private System.Windows.Forms.ColumnHeader chFRFeld;
        private System.Windows.Forms.ColumnHeader chFROperation;
        private System.Windows.Forms.ColumnHeader chFRWert;
        private System.Windows.Forms.Button btAbfrageStarten;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbAscDesc;
        private System.Windows.Forms.ComboBox cbSortField;
        private privaNix.cylatroDialogHeader cylatroDialogHeader1;
        private privaNix.cylatroDialogFooter cylatroDialogFooter1;
        private System.Windows.Forms.ComboBox cbComboBoxWert;
        private System.Windows.Forms.TextBox tbWertTextEditor;
        private System.Windows.Forms.DateTimePicker dtpDatum;
        private System.Windows.Forms.TabPage tabPage4;
        private MyTreeView tvKategorien;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    }
}
