namespace melveFen.Forms.Versand.Picklisten
{
    partial class PicklistenVerwaltung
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.jltvPicklisten = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.ctxPicklisten = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itemShipped2 = new System.Windows.Forms.ToolStripMenuItem();
            this.itemFinished3 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDeletePickliste2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsBtnPrintPicklist = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.jltvPicklistenPositionen = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.ctxPositionen = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itemShipped3 = new System.Windows.Forms.ToolStripMenuItem();
            this.itemFinished = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsItemMarkVersandt = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.panelFilter = new System.Windows.Forms.Panel();
            this.txtKunde = new talteNor.cylatroTextBox();
            this.txtPicklisteFilter = new talteNor.cylatroTextBox();
            this.txtAuftrag = new talteNor.cylatroTextBox();
            this.txtArtikelFilter = new talteNor.cylatroTextBox();
            this.cbWarenlager = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.ausgabeControl = new melveFen.Forms.Ausgabe.Controls.AusgabeControl();
            this.btnFertigmelderYMH = new System.Windows.Forms.Button();
            this.lblCount = new System.Windows.Forms.Label();
            this.btnDeletePicklist = new System.Windows.Forms.Button();
            this.lanvaFentripButton1 = new talteNor.Amazon.lanvaFentripButton(this.components);
            this.ctxPrint = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itemShipped = new System.Windows.Forms.ToolStripMenuItem();
            this.itemFinished2 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOpenPicklist = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.ctxPicklisten.SuspendLayout();
            this.ctxPositionen.SuspendLayout();
            this.panelFilter.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.ctxPrint.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.jltvPicklisten, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.jltvPicklistenPositionen, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panelFilter, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelButtons, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(637, 405);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // jltvPicklisten
            // 
            this.jltvPicklisten.AllowColumnReorder = true;
            this.jltvPicklisten.AutoEvents = true;
            this.jltvPicklisten.AutoResizeLastColumn = false;
            this.jltvPicklisten.ContextMenuStrip = this.ctxPicklisten;
            this.jltvPicklisten.DataCountSummary = "";
            this.jltvPicklisten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jltvPicklisten.DontMoveEditControl = false;
            this.jltvPicklisten.DontUseNotEditableRows = false;
            this.jltvPicklisten.EditableCellColor = System.Drawing.Color.LightPink;
            this.jltvPicklisten.FilterVerunden = true;
            this.jltvPicklisten.FullRowSelect = true;
            this.jltvPicklisten.GridLines = true;
            this.jltvPicklisten.HeaderImageWidth = 16;
            this.jltvPicklisten.HelpButton = null;
            this.jltvPicklisten.HelpURLMulti = null;
            this.jltvPicklisten.HideSelection = false;
            this.jltvPicklisten.InitalCheckedStatus = true;
            this.jltvPicklisten.ItemHeight = 16;
            this.jltvPicklisten.CYLATROCheckBoxes = false;
            this.jltvPicklisten.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.jltvPicklisten.cylatroObjectType = null;
            this.jltvPicklisten.ListViewID = 0;
            this.jltvPicklisten.Location = new System.Drawing.Point(3, 63);
            this.jltvPicklisten.Name = "jltvPicklisten";
            this.jltvPicklisten.NotEditableRows = new System.Collections.Generic.List<int>();
            this.jltvPicklisten.OptSQL = new System.Collections.Generic.List<string>();
            this.jltvPicklisten.RefreshAllowed = true;
            this.jltvPicklisten.SaveButton = null;
            this.jltvPicklisten.SettingsColumnAvailable = default(mellaRel.StructsAndEnums.SettingsColumn);
            this.jltvPicklisten.ShowEditToolTip = false;
            this.jltvPicklisten.ShowEditToolTipDuration = 2000;
            this.jltvPicklisten.Size = new System.Drawing.Size(631, 152);
            this.jltvPicklisten.SQLFrame = null;
            this.jltvPicklisten.SQLOverFill = new System.Collections.Generic.List<string>();
            this.jltvPicklisten.SummaryControl = null;
            this.jltvPicklisten.TabIndex = 8;
            this.jltvPicklisten.ToggleWhiteAndGray = false;
            this.jltvPicklisten.UseCompatibleStateImageBehavior = false;
            this.jltvPicklisten.View = System.Windows.Forms.View.Details;
            this.jltvPicklisten.VirtualMode = true;
            this.jltvPicklisten.VisibleRows = 60;
            this.jltvPicklisten.cylatroKeysPressedEvent += new talteNor.cylatroListViewEx.cylatroKeyPressedEventHandler(this.jltvPicklisten_cylatroKeysPressedEvent);
            this.jltvPicklisten.SelectedIndexChanged += new System.EventHandler(this.jltvPicklisten_SelectedIndexChanged);
            this.jltvPicklisten.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.jltvPicklisten_MouseDoubleClick);
            // 
            // ctxPicklisten
            // 
            this.ctxPicklisten.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemShipped2,
            this.itemFinished3,
            this.btnDeletePickliste2,
            this.toolStripSeparator1,
            this.tlsBtnPrintPicklist,
            this.toolStripSeparator2});
            this.ctxPicklisten.Name = "ctxPicklisten";
            this.ctxPicklisten.Size = new System.Drawing.Size(202, 104);
            // 
            // itemShipped2
            // 
            this.itemShipped2.Name = "itemShipped2";
            this.itemShipped2.Size = new System.Drawing.Size(201, 22);
            this.itemShipped2.Click += new System.EventHandler(this.itemShipped2_Click);
            // 
            // itemFinished3
            // 
            this.itemFinished3.Name = "itemFinished3";
            this.itemFinished3.Size = new System.Drawing.Size(201, 22);
            this.itemFinished3.Click += new System.EventHandler(this.itemFinished3_Click);
            // 
            // btnDeletePickliste2
            // 
            this.btnDeletePickliste2.Name = "btnDeletePickliste2";
            this.btnDeletePickliste2.Size = new System.Drawing.Size(201, 22);
            this.btnDeletePickliste2.Click += new System.EventHandler(this.btnDeletePickliste2_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(198, 6);
            // 
            // tlsBtnPrintPicklist
            // 
            this.tlsBtnPrintPicklist.Name = "tlsBtnPrintPicklist";
            this.tlsBtnPrintPicklist.Size = new System.Drawing.Size(201, 22);
            this.tlsBtnPrintPicklist.Click += new System.EventHandler(this.tlsBtnPrintPicklist_ButtonClick);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(198, 6);
            // 
            // jltvPicklistenPositionen
            // 
            this.jltvPicklistenPositionen.AllowColumnReorder = true;
            this.jltvPicklistenPositionen.AutoEvents = true;
            this.jltvPicklistenPositionen.AutoResizeLastColumn = false;
            this.jltvPicklistenPositionen.ContextMenuStrip = this.ctxPositionen;
            this.jltvPicklistenPositionen.DataCountSummary = "";
            this.jltvPicklistenPositionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jltvPicklistenPositionen.DontMoveEditControl = false;
            this.jltvPicklistenPositionen.DontUseNotEditableRows = false;
            this.jltvPicklistenPositionen.EditableCellColor = System.Drawing.Color.LightPink;
            this.jltvPicklistenPositionen.FilterVerunden = true;
            this.jltvPicklistenPositionen.FullRowSelect = true;
            this.jltvPicklistenPositionen.GridLines = true;
            this.jltvPicklistenPositionen.HeaderImageWidth = 16;
            this.jltvPicklistenPositionen.HelpButton = null;
            this.jltvPicklistenPositionen.HelpURLMulti = null;
            this.jltvPicklistenPositionen.HideSelection = false;
            this.jltvPicklistenPositionen.InitalCheckedStatus = true;
            this.jltvPicklistenPositionen.ItemHeight = 16;
            this.jltvPicklistenPositionen.CYLATROCheckBoxes = false;
            this.jltvPicklistenPositionen.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.jltvPicklistenPositionen.cylatroObjectType = null;
            this.jltvPicklistenPositionen.ListViewID = 0;
            this.jltvPicklistenPositionen.Location = new System.Drawing.Point(3, 250);
            this.jltvPicklistenPositionen.Name = "jltvPicklistenPositionen";
            this.jltvPicklistenPositionen.NotEditableRows = new System.Collections.Generic.List<int>();
            this.jltvPicklistenPositionen.OptSQL = new System.Collections.Generic.List<string>();
            this.jltvPicklistenPositionen.RefreshAllowed = true;
            this.jltvPicklistenPositionen.SaveButton = null;
            this.jltvPicklistenPositionen.SettingsColumnAvailable = default(mellaRel.StructsAndEnums.SettingsColumn);
            this.jltvPicklistenPositionen.ShowEditToolTip = false;
            this.jltvPicklistenPositionen.ShowEditToolTipDuration = 2000;
            this.jltvPicklistenPositionen.Size = new System.Drawing.Size(631, 152);
            this.jltvPicklistenPositionen.SQLFrame = null;
            this.jltvPicklistenPositionen.SQLOverFill = new System.Collections.Generic.List<string>();
            this.jltvPicklistenPositionen.SummaryControl = null;
            this.jltvPicklistenPositionen.TabIndex = 14;
            this.jltvPicklistenPositionen.ToggleWhiteAndGray = false;
            this.jltvPicklistenPositionen.UseCompatibleStateImageBehavior = false;
            this.jltvPicklistenPositionen.View = System.Windows.Forms.View.Details;
            this.jltvPicklistenPositionen.VirtualMode = true;
            this.jltvPicklistenPositionen.VisibleRows = 60;
            this.jltvPicklistenPositionen.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.jltvPicklistenPositionen_MouseDoubleClick);
            // 
            // ctxPositionen
            // 
            this.ctxPositionen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemShipped3,
            this.itemFinished,
            this.toolStripSeparator3,
            this.tlsItemMarkVersandt,
            this.toolStripSeparator4});
            this.ctxPositionen.Name = "ctxPositionen";
            this.ctxPositionen.Size = new System.Drawing.Size(202, 82);
            // 
            // itemShipped3
            // 
            this.itemShipped3.Name = "itemShipped3";
            this.itemShipped3.Size = new System.Drawing.Size(201, 22);
            this.itemShipped3.Click += new System.EventHandler(this.itemShipped3_Click);
            // 
            // itemFinished
            // 
            this.itemFinished.Name = "itemFinished";
            this.itemFinished.Size = new System.Drawing.Size(201, 22);
            this.itemFinished.Click += new System.EventHandler(this.itemFinished_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(198, 6);
            // 
            // tlsItemMarkVersandt
            // 
            this.tlsItemMarkVersandt.Name = "tlsItemMarkVersandt";
            this.tlsItemMarkVersandt.Size = new System.Drawing.Size(201, 22);
            this.tlsItemMarkVersandt.Click += new System.EventHandler(this.tlsItemMarkVersandt_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(198, 6);
            // 
            // panelFilter
            // 
            this.panelFilter.Controls.Add(this.txtKunde);
            this.panelFilter.Controls.Add(this.txtPicklisteFilter);
            this.panelFilter.Controls.Add(this.txtAuftrag);
            this.panelFilter.Controls.Add(this.txtArtikelFilter);
            this.panelFilter.Controls.Add(this.cbWarenlager);
            this.panelFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFilter.Location = new System.Drawing.Point(3, 3);
            this.panelFilter.Name = "panelFilter";
            this.panelFilter.Size = new System.Drawing.Size(631, 54);
            this.panelFilter.TabIndex = 2;
            // 
            // txtKunde
            // 
            this.txtKunde.BackColor = System.Drawing.Color.White;
            this.txtKunde.ExecuteSQLOnEmptyEnter = false;
            this.txtKunde.Filter = null;
            this.txtKunde.ForeColor = System.Drawing.Color.Gray;
            this.txtKunde.cylatroListViewEx = null;
            this.txtKunde.Location = new System.Drawing.Point(146, 29);
            this.txtKunde.Name = "txtKunde";
            this.txtKunde.Numeric = false;
            this.txtKunde.OnlyThrowBeforeClicked = false;
            this.txtKunde.Required = false;
            this.txtKunde.Size = new System.Drawing.Size(137, 20);
            this.txtKunde.TabIndex = 6;
            this.txtKunde.UseClearBox = true;
            this.txtKunde.Validation = default(privaNix.ValidationType);
            // 
            // txtPicklisteFilter
            // 
            this.txtPicklisteFilter.BackColor = System.Drawing.Color.White;
            this.txtPicklisteFilter.ExecuteSQLOnEmptyEnter = false;
            this.txtPicklisteFilter.Filter = null;
            this.txtPicklisteFilter.ForeColor = System.Drawing.Color.Gray;
            this.txtPicklisteFilter.cylatroListViewEx = null;
            this.txtPicklisteFilter.Location = new System.Drawing.Point(3, 3);
            this.txtPicklisteFilter.Name = "txtPicklisteFilter";
            this.txtPicklisteFilter.Numeric = false;
            this.txtPicklisteFilter.OnlyThrowBeforeClicked = false;
            this.txtPicklisteFilter.Required = false;
            this.txtPicklisteFilter.Size = new System.Drawing.Size(137, 20);
            this.txtPicklisteFilter.TabIndex = 3;
            this.txtPicklisteFilter.UseClearBox = true;
            this.txtPicklisteFilter.Validation = default(privaNix.ValidationType);
            // 
            // txtAuftrag
            // 
            this.txtAuftrag.BackColor = System.Drawing.Color.White;
            this.txtAuftrag.ExecuteSQLOnEmptyEnter = false;
            this.txtAuftrag.Filter = null;
            this.txtAuftrag.ForeColor = System.Drawing.Color.Gray;
            this.txtAuftrag.cylatroListViewEx = null;
            this.txtAuftrag.Location = new System.Drawing.Point(3, 29);
            this.txtAuftrag.Name = "txtAuftrag";
            this.txtAuftrag.Numeric = false;
            this.txtAuftrag.OnlyThrowBeforeClicked = false;
            this.txtAuftrag.Required = false;
            this.txtAuftrag.Size = new System.Drawing.Size(137, 20);
            this.txtAuftrag.TabIndex = 4;
            this.txtAuftrag.UseClearBox = true;
            this.txtAuftrag.Validation = default(privaNix.ValidationType);
            // 
            // txtArtikelFilter
            // 
            this.txtArtikelFilter.BackColor = System.Drawing.Color.White;
            this.txtArtikelFilter.ExecuteSQLOnEmptyEnter = false;
            this.txtArtikelFilter.Filter = null;
            this.txtArtikelFilter.ForeColor = System.Drawing.Color.Gray;
            this.txtArtikelFilter.cylatroListViewEx = null;
            this.txtArtikelFilter.Location = new System.Drawing.Point(146, 3);
            this.txtArtikelFilter.Name = "txtArtikelFilter";
            this.txtArtikelFilter.Numeric = false;
            this.txtArtikelFilter.OnlyThrowBeforeClicked = false;
            this.txtArtikelFilter.Required = false;
            this.txtArtikelFilter.Size = new System.Drawing.Size(137, 20);
            this.txtArtikelFilter.TabIndex = 5;
            this.txtArtikelFilter.UseClearBox = true;
            this.txtArtikelFilter.Validation = default(privaNix.ValidationType);
            // 
            // cbWarenlager
            // 
            this.cbWarenlager.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbWarenlager.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbWarenlager.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWarenlager.FormattingEnabled = true;
            this.cbWarenlager.ItemHeight = 17;
            this.cbWarenlager.ListViewEx = null;
            this.cbWarenlager.Location = new System.Drawing.Point(494, 29);
            this.cbWarenlager.Name = "cbWarenlager";
            this.cbWarenlager.Size = new System.Drawing.Size(134, 23);
            this.cbWarenlager.TabIndex = 7;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.ausgabeControl);
            this.panelButtons.Controls.Add(this.btnFertigmelderYMH);
            this.panelButtons.Controls.Add(this.lblCount);
            this.panelButtons.Controls.Add(this.btnDeletePicklist);
            this.panelButtons.Controls.Add(this.lanvaFentripButton1);
            this.panelButtons.Controls.Add(this.btnOpenPicklist);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelButtons.Location = new System.Drawing.Point(2, 220);
            this.panelButtons.Margin = new System.Windows.Forms.Padding(2);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(633, 25);
            this.panelButtons.TabIndex = 9;
            // 
            // ausgabeControl
            // 
            this.ausgabeControl.DataSource = null;
            this.ausgabeControl.Location = new System.Drawing.Point(410, 0);
            this.ausgabeControl.Name = "ausgabeControl";
            this.ausgabeControl.Size = new System.Drawing.Size(84, 23);
            this.ausgabeControl.TabIndex = 16;
            // 
            // btnFertigmelderYMH
            // 
            this.btnFertigmelderYMH.Location = new System.Drawing.Point(319, 0);
            this.btnFertigmelderYMH.Name = "btnFertigmelderYMH";
            this.btnFertigmelderYMH.Size = new System.Drawing.Size(85, 23);
            this.btnFertigmelderYMH.TabIndex = 14;
            this.btnFertigmelderYMH.UseVisualStyleBackColor = true;
            this.btnFertigmelderYMH.Click += new System.EventHandler(this.btnPrintPicklisten_Click);
            // 
            // lblCount
            // 
            this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCount.Location = new System.Drawing.Point(497, 2);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(132, 18);
            this.lblCount.TabIndex = 13;
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnDeletePicklist
            // 
            this.btnDeletePicklist.Location = new System.Drawing.Point(125, 0);
            this.btnDeletePicklist.Name = "btnDeletePicklist";
            this.btnDeletePicklist.Size = new System.Drawing.Size(82, 23);
            this.btnDeletePicklist.TabIndex = 11;
            this.btnDeletePicklist.UseVisualStyleBackColor = true;
            this.btnDeletePicklist.Click += new System.EventHandler(this.btnDeletePicklist_Click);
            // 
            // lanvaFentripButton1
            // 
            this.lanvaFentripButton1.ContextMenuStrip = this.ctxPrint;
            this.lanvaFentripButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lanvaFentripButton1.Location = new System.Drawing.Point(213, 0);
            this.lanvaFentripButton1.Name = "lanvaFentripButton1";
            this.lanvaFentripButton1.Size = new System.Drawing.Size(100, 23);
            this.lanvaFentripButton1.TabIndex = 12;
            this.lanvaFentripButton1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lanvaFentripButton1.UseVisualStyleBackColor = true;
            // 
            // ctxPrint
            // 
            this.ctxPrint.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemShipped,
            this.itemFinished2});
            this.ctxPrint.Name = "ctxPrint";
            this.ctxPrint.Size = new System.Drawing.Size(123, 48);
            // 
            // itemShipped
            // 
            this.itemShipped.Name = "itemShipped";
            this.itemShipped.Size = new System.Drawing.Size(122, 22);
            this.itemShipped.Click += new System.EventHandler(this.itemShipped_Click);
            // 
            // itemFinished2
            // 
            this.itemFinished2.Name = "itemFinished2";
            this.itemFinished2.Size = new System.Drawing.Size(122, 22);
            this.itemFinished2.Click += new System.EventHandler(this.itemFinished2_Click);
            // 
            // btnOpenPicklist
            // 
            this.btnOpenPicklist.Location = new System.Drawing.Point(1, 0);
            this.btnOpenPicklist.Name = "btnOpenPicklist";
            this.btnOpenPicklist.Size = new System.Drawing.Size(118, 23);
            this.btnOpenPicklist.TabIndex = 10;
            this.btnOpenPicklist.UseVisualStyleBackColor = true;
            this.btnOpenPicklist.Click += new System.EventHandler(this.btnOpenPicklist_Click);
            // 
            // PicklistenVerwaltung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(637, 405);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimumSize = new System.Drawing.Size(637, 405);
            this.Name = "PicklistenVerwaltung";
            this.ShowIcon = false;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ctxPicklisten.ResumeLayout(false);
            this.ctxPositionen.ResumeLayout(false);
            this.panelFilter.ResumeLayout(false);
            this.panelFilter.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.ctxPrint.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private talteNor.cylatroListViewEx.cylatroListViewEx jltvPicklisten;
        private talteNor.cylatroListViewEx.cylatroListViewEx jltvPicklistenPositionen;
        private System.Windows.Forms.Panel panelFilter;
        private System.Windows.Forms.Panel panelButtons;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cbWarenlager;
        private talteNor.cylatroTextBox txtArtikelFilter;
        private talteNor.cylatroTextBox txtAuftrag;
        private System.Windows.Forms.Button btnOpenPicklist;
        private talteNor.cylatroTextBox txtPicklisteFilter;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ContextMenuStrip ctxPositionen;
        private talteNor.Amazon.lanvaFentripButton lanvaFentripButton1;
        private System.Windows.Forms.ContextMenuStrip ctxPrint;
        private System.Windows.Forms.ToolStripMenuItem itemShipped;
        private System.Windows.Forms.ToolStripMenuItem itemFinished2;
        private System.Windows.Forms.Button btnDeletePicklist;
        private System.Windows.Forms.ToolStripMenuItem itemShipped3;
        private System.Windows.Forms.ToolStripMenuItem itemFinished;
        private System.Windows.Forms.ContextMenuStrip ctxPicklisten;
        private System.Windows.Forms.ToolStripMenuItem itemShipped2;
        private System.Windows.Forms.ToolStripMenuItem itemFinished3;
        private System.Windows.Forms.ToolStripMenuItem btnDeletePickliste2;
        private talteNor.cylatroTextBox txtKunde;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Button btnFertigmelderYMH;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tlsBtnPrintPicklist;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tlsItemMarkVersandt;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private melveFen.Forms.Ausgabe.Controls.AusgabeControl ausgabeControl;
    }
}
