namespace melveFen.Forms.Marktplatzverwaltung.AmazonBestellungsListe.Forms
{
    using CYLATRO.WPF.Extensions;

    partial class AmazonBestellverwaltungControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                ElementHostExtensions.DisposeElementHost(this.elementHostCustomerSql);
                components.Dispose();
                _listViewAsyncDataManagerBestellungen?.Dispose();
                _listViewAsyncDataManagerPositionen?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.amazonBestellungsListeFilterControl = new AmazonBestellverwaltungFilterControl();
            this.dataListViewBestellungen = new CYLATRO.Common.Forms.ListView.DataListView();
            this.contextMenuStripBestellungen = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiBestellungenUebernehmen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDetailsOeffnen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBestellungenLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiVersandstatusSetzenBestellungen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSellerCentral = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWawiAuftragOeffnen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAmazonCustomDatenHolen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFehlermeldungAnzeigen = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonUebernehmen = new System.Windows.Forms.Button();
            this.buttonDetails = new System.Windows.Forms.Button();
            this.labelSummaryBestellungen = new System.Windows.Forms.Label();
            this.buttonLoeschen = new System.Windows.Forms.Button();
            this.buttonSellerCentral = new System.Windows.Forms.Button();
            this.buttonVersandstatus = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControlPositionen = new System.Windows.Forms.TabControl();
            this.tabPagePositionen = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.dataListViewPositionen = new CYLATRO.Common.Forms.ListView.DataListView();
            this.contextMenuStripPositionen = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiVersandstatusSetzenPositionen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAngebotAufrufen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiArtikelOeffnen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAmazonCustomAufrufen = new System.Windows.Forms.ToolStripMenuItem();
            this.labelSummaryPositionen = new System.Windows.Forms.Label();
            this.tabPageCustomerSql = new System.Windows.Forms.TabPage();
            this.elementHostCustomerSql = new System.Windows.Forms.Integration.ElementHost();
            this.tableLayoutPanel1.SuspendLayout();
            this.contextMenuStripBestellungen.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControlPositionen.SuspendLayout();
            this.tabPagePositionen.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.contextMenuStripPositionen.SuspendLayout();
            this.tabPageCustomerSql.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.amazonBestellungsListeFilterControl, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dataListViewBestellungen, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(996, 505);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // amazonBestellungsListeFilterControl
            // 
            this.amazonBestellungsListeFilterControl.AutoSize = true;
            this.amazonBestellungsListeFilterControl.DataSource = null;
            this.amazonBestellungsListeFilterControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amazonBestellungsListeFilterControl.Location = new System.Drawing.Point(3, 3);
            this.amazonBestellungsListeFilterControl.Name = "amazonBestellungsListeFilterControl";
            this.amazonBestellungsListeFilterControl.Size = new System.Drawing.Size(990, 62);
            this.amazonBestellungsListeFilterControl.TabIndex = 0;
            // 
            // dataListViewBestellungen
            // 
            this.dataListViewBestellungen.AllowRearrangingDragAndDrop = false;
            this.dataListViewBestellungen.AllowSerialization = true;
            this.dataListViewBestellungen.AutoSelectAddedItem = true;
            this.dataListViewBestellungen.AutoSelectFirstItem = true;
            this.dataListViewBestellungen.AutoSelectNextItemAfterRemoval = true;
            this.dataListViewBestellungen.CheckBoxes = false;
            this.dataListViewBestellungen.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            this.dataListViewBestellungen.ContextMenuStrip = this.contextMenuStripBestellungen;
            this.dataListViewBestellungen.DataMember = string.Empty;
            this.dataListViewBestellungen.DataSource = null;
            this.dataListViewBestellungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataListViewBestellungen.EditCommand = null;
            this.dataListViewBestellungen.EmptyListMessage = "Keine Einträge vorhanden.";
            this.dataListViewBestellungen.Filter = null;
            this.dataListViewBestellungen.InfoText = null;
            this.dataListViewBestellungen.IsLoading = false;
            this.dataListViewBestellungen.Location = new System.Drawing.Point(3, 71);
            this.dataListViewBestellungen.MultiSelect = true;
            this.dataListViewBestellungen.Name = "dataListViewBestellungen";
            this.dataListViewBestellungen.RemoveCommand = null;
            this.dataListViewBestellungen.SelectedItem = null;
            this.dataListViewBestellungen.Size = new System.Drawing.Size(990, 396);
            this.dataListViewBestellungen.TabIndex = 1;
            this.dataListViewBestellungen.SelectionChanged += new System.EventHandler<System.EventArgs>(this.dataListViewBestellungen_SelectionChanged);
            // 
            // contextMenuStripBestellungen
            // 
            this.contextMenuStripBestellungen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiBestellungenUebernehmen,
            this.tsmiDetailsOeffnen,
            this.tsmiBestellungenLoeschen,
            this.tsmiVersandstatusSetzenBestellungen,
            this.tsmiSellerCentral,
            this.tsmiWawiAuftragOeffnen,
            this.tsmiAmazonCustomDatenHolen,
            this.tsmiFehlermeldungAnzeigen});
            this.contextMenuStripBestellungen.Name = "contextMenuStripBestellungen";
            this.contextMenuStripBestellungen.Size = new System.Drawing.Size(257, 202);
            // 
            // tsmiBestellungenUebernehmen
            // 
            this.tsmiBestellungenUebernehmen.Name = "tsmiBestellungenUebernehmen";
            this.tsmiBestellungenUebernehmen.Size = new System.Drawing.Size(256, 22);
            this.tsmiBestellungenUebernehmen.Text = "Bestellungen übernehmen";
            // 
            // tsmiDetailsOeffnen
            // 
            this.tsmiDetailsOeffnen.Name = "tsmiDetailsOeffnen";
            this.tsmiDetailsOeffnen.Size = new System.Drawing.Size(256, 22);
            this.tsmiDetailsOeffnen.Text = "Details öffnen";
            // 
            // tsmiBestellungenLoeschen
            // 
            this.tsmiBestellungenLoeschen.Name = "tsmiBestellungenLoeschen";
            this.tsmiBestellungenLoeschen.Size = new System.Drawing.Size(256, 22);
            this.tsmiBestellungenLoeschen.Text = "Bestellungen löschen";
            // 
            // tsmiVersandstatusSetzenBestellungen
            // 
            this.tsmiVersandstatusSetzenBestellungen.Name = "tsmiVersandstatusSetzenBestellungen";
            this.tsmiVersandstatusSetzenBestellungen.Size = new System.Drawing.Size(256, 22);
            this.tsmiVersandstatusSetzenBestellungen.Text = "Versandstatus manuell setzen";
            // 
            // tsmiSellerCentral
            // 
            this.tsmiSellerCentral.Name = "tsmiSellerCentral";
            this.tsmiSellerCentral.Size = new System.Drawing.Size(256, 22);
            this.tsmiSellerCentral.Text = "Bestellung im Seller Central öffnen";
            // 
            // tsmiWawiAuftragOeffnen
            // 
            this.tsmiWawiAuftragOeffnen.Name = "tsmiWawiAuftragOeffnen";
            this.tsmiWawiAuftragOeffnen.Size = new System.Drawing.Size(256, 22);
            this.tsmiWawiAuftragOeffnen.Text = "Wawi Auftrag öffnen";
            // 
            // tsmiAmazonCustomDatenHolen
            // 
            this.tsmiAmazonCustomDatenHolen.Name = "tsmiAmazonCustomDatenHolen";
            this.tsmiAmazonCustomDatenHolen.Size = new System.Drawing.Size(256, 22);
            this.tsmiAmazonCustomDatenHolen.Text = "Amazon Custom Daten holen";
            // 
            // tsmiFehlermeldungAnzeigen
            // 
            this.tsmiFehlermeldungAnzeigen.Name = "tsmiFehlermeldungAnzeigen";
            this.tsmiFehlermeldungAnzeigen.Size = new System.Drawing.Size(256, 22);
            this.tsmiFehlermeldungAnzeigen.Text = "Fehlermeldung anzeigen";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 7;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Controls.Add(this.buttonUebernehmen, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.buttonDetails, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelSummaryBestellungen, 6, 0);
            this.tableLayoutPanel3.Controls.Add(this.buttonLoeschen, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.buttonSellerCentral, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.buttonVersandstatus, 3, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 473);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(990, 29);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // buttonUebernehmen
            // 
            this.buttonUebernehmen.Location = new System.Drawing.Point(3, 3);
            this.buttonUebernehmen.Name = "buttonUebernehmen";
            this.buttonUebernehmen.Size = new System.Drawing.Size(89, 23);
            this.buttonUebernehmen.TabIndex = 0;
            this.buttonUebernehmen.Text = "Überne&hmen";
            this.buttonUebernehmen.UseVisualStyleBackColor = true;
            // 
            // buttonDetails
            // 
            this.buttonDetails.Location = new System.Drawing.Point(98, 3);
            this.buttonDetails.Name = "buttonDetails";
            this.buttonDetails.Size = new System.Drawing.Size(75, 23);
            this.buttonDetails.TabIndex = 1;
            this.buttonDetails.Text = "De&tails";
            this.buttonDetails.UseVisualStyleBackColor = true;
            // 
            // labelSummaryBestellungen
            // 
            this.labelSummaryBestellungen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSummaryBestellungen.AutoSize = true;
            this.labelSummaryBestellungen.Location = new System.Drawing.Point(957, 0);
            this.labelSummaryBestellungen.Name = "labelSummaryBestellungen";
            this.labelSummaryBestellungen.Size = new System.Drawing.Size(30, 13);
            this.labelSummaryBestellungen.TabIndex = 5;
            this.labelSummaryBestellungen.Text = "-test-";
            // 
            // buttonLoeschen
            // 
            this.buttonLoeschen.Location = new System.Drawing.Point(179, 3);
            this.buttonLoeschen.Name = "buttonLoeschen";
            this.buttonLoeschen.Size = new System.Drawing.Size(75, 23);
            this.buttonLoeschen.TabIndex = 2;
            this.buttonLoeschen.Text = "Lösch&en";
            this.buttonLoeschen.UseVisualStyleBackColor = true;
            // 
            // buttonSellerCentral
            // 
            this.buttonSellerCentral.Location = new System.Drawing.Point(435, 3);
            this.buttonSellerCentral.Name = "buttonSellerCentral";
            this.buttonSellerCentral.Size = new System.Drawing.Size(193, 23);
            this.buttonSellerCentral.TabIndex = 4;
            this.buttonSellerCentral.Text = "Bestellung im Seller Central öffnen";
            this.buttonSellerCentral.UseVisualStyleBackColor = true;
            // 
            // buttonVersandstatus
            // 
            this.buttonVersandstatus.Location = new System.Drawing.Point(260, 3);
            this.buttonVersandstatus.Name = "buttonVersandstatus";
            this.buttonVersandstatus.Size = new System.Drawing.Size(169, 23);
            this.buttonVersandstatus.TabIndex = 3;
            this.buttonVersandstatus.Text = "Versandstatus &manuell setzen";
            this.buttonVersandstatus.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControlPositionen);
            this.splitContainer1.Size = new System.Drawing.Size(996, 711);
            this.splitContainer1.SplitterDistance = 505;
            this.splitContainer1.TabIndex = 0;
            // 
            // tabControlPositionen
            // 
            this.tabControlPositionen.Controls.Add(this.tabPagePositionen);
            this.tabControlPositionen.Controls.Add(this.tabPageCustomerSql);
            this.tabControlPositionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPositionen.Location = new System.Drawing.Point(0, 0);
            this.tabControlPositionen.Name = "tabControlPositionen";
            this.tabControlPositionen.SelectedIndex = 0;
            this.tabControlPositionen.Size = new System.Drawing.Size(996, 202);
            this.tabControlPositionen.TabIndex = 0;
            // 
            // tabPagePositionen
            // 
            this.tabPagePositionen.Controls.Add(this.tableLayoutPanel2);
            this.tabPagePositionen.Location = new System.Drawing.Point(4, 22);
            this.tabPagePositionen.Name = "tabPagePositionen";
            this.tabPagePositionen.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePositionen.Size = new System.Drawing.Size(988, 176);
            this.tabPagePositionen.TabIndex = 0;
            this.tabPagePositionen.Text = "tabPagePositionen";
            this.tabPagePositionen.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.dataListViewPositionen, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelSummaryPositionen, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(982, 170);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // dataListViewPositionen
            // 
            this.dataListViewPositionen.AllowRearrangingDragAndDrop = false;
            this.dataListViewPositionen.AllowSerialization = true;
            this.dataListViewPositionen.AutoSelectAddedItem = true;
            this.dataListViewPositionen.AutoSelectFirstItem = true;
            this.dataListViewPositionen.AutoSelectNextItemAfterRemoval = true;
            this.dataListViewPositionen.CheckBoxes = false;
            this.dataListViewPositionen.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            this.dataListViewPositionen.ContextMenuStrip = this.contextMenuStripPositionen;
            this.dataListViewPositionen.DataMember = string.Empty;
            this.dataListViewPositionen.DataSource = null;
            this.dataListViewPositionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataListViewPositionen.EditCommand = null;
            this.dataListViewPositionen.EmptyListMessage = "Keine Einträge vorhanden.";
            this.dataListViewPositionen.Filter = null;
            this.dataListViewPositionen.InfoText = null;
            this.dataListViewPositionen.IsLoading = false;
            this.dataListViewPositionen.Location = new System.Drawing.Point(3, 3);
            this.dataListViewPositionen.MultiSelect = true;
            this.dataListViewPositionen.Name = "dataListViewPositionen";
            this.dataListViewPositionen.RemoveCommand = null;
            this.dataListViewPositionen.SelectedItem = null;
            this.dataListViewPositionen.Size = new System.Drawing.Size(976, 151);
            this.dataListViewPositionen.TabIndex = 0;
            // 
            // contextMenuStripPositionen
            // 
            this.contextMenuStripPositionen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiVersandstatusSetzenPositionen,
            this.tsmiAngebotAufrufen,
            this.tsmiArtikelOeffnen,
            this.tsmiAmazonCustomAufrufen});
            this.contextMenuStripPositionen.Name = "contextMenuStripPositionen";
            this.contextMenuStripPositionen.Size = new System.Drawing.Size(229, 92);
            // 
            // tsmiVersandstatusSetzenPositionen
            // 
            this.tsmiVersandstatusSetzenPositionen.Name = "tsmiVersandstatusSetzenPositionen";
            this.tsmiVersandstatusSetzenPositionen.Size = new System.Drawing.Size(228, 22);
            this.tsmiVersandstatusSetzenPositionen.Text = "Versandstatus manuell setzen";
            // 
            // tsmiAngebotAufrufen
            // 
            this.tsmiAngebotAufrufen.Name = "tsmiAngebotAufrufen";
            this.tsmiAngebotAufrufen.Size = new System.Drawing.Size(228, 22);
            this.tsmiAngebotAufrufen.Text = "Angebot aufrufen";
            // 
            // tsmiArtikelOeffnen
            // 
            this.tsmiArtikelOeffnen.Name = "tsmiArtikelOeffnen";
            this.tsmiArtikelOeffnen.Size = new System.Drawing.Size(228, 22);
            this.tsmiArtikelOeffnen.Text = "Artikel öffnen";
            // 
            // tsmiAmazonCustomAufrufen
            // 
            this.tsmiAmazonCustomAufrufen.Name = "tsmiAmazonCustomAufrufen";
            this.tsmiAmazonCustomAufrufen.Size = new System.Drawing.Size(228, 22);
            this.tsmiAmazonCustomAufrufen.Text = "Amazon Custom aufrufen";
            // 
            // labelSummaryPositionen
            // 
            this.labelSummaryPositionen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSummaryPositionen.AutoSize = true;
            this.labelSummaryPositionen.Location = new System.Drawing.Point(943, 157);
            this.labelSummaryPositionen.Name = "labelSummaryPositionen";
            this.labelSummaryPositionen.Size = new System.Drawing.Size(36, 13);
            this.labelSummaryPositionen.TabIndex = 1;
            this.labelSummaryPositionen.Text = "- test -";
            // 
            // tabPageCustomerSql
            // 
            this.tabPageCustomerSql.Controls.Add(this.elementHostCustomerSql);
            this.tabPageCustomerSql.Location = new System.Drawing.Point(4, 22);
            this.tabPageCustomerSql.Name = "tabPageCustomerSql";
            this.tabPageCustomerSql.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCustomerSql.Size = new System.Drawing.Size(988, 176);
            this.tabPageCustomerSql.TabIndex = 1;
            this.tabPageCustomerSql.Text = "tabPageCustomerSql";
            this.tabPageCustomerSql.UseVisualStyleBackColor = true;
            // 
            // elementHostCustomerSql
            // 
            this.elementHostCustomerSql.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHostCustomerSql.Location = new System.Drawing.Point(3, 3);
            this.elementHostCustomerSql.Name = "elementHostCustomerSql";
            this.elementHostCustomerSql.Size = new System.Drawing.Size(982, 170);
            this.elementHostCustomerSql.TabIndex = 0;
            this.elementHostCustomerSql.Text = "elementHost1";
            // 
            // AmazonBestellverwaltungControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.splitContainer1);
            this.Name = "AmazonBestellverwaltungControl";
            this.Size = new System.Drawing.Size(996, 711);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.contextMenuStripBestellungen.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControlPositionen.ResumeLayout(false);
            this.tabPagePositionen.ResumeLayout(false);
            this.tabPagePositionen.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.contextMenuStripPositionen.ResumeLayout(false);
            this.tabPageCustomerSql.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ToolStripMenuItem tsmiFehlermeldungAnzeigen;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private AmazonBestellverwaltungFilterControl amazonBestellungsListeFilterControl;
        private CYLATRO.Common.Forms.ListView.DataListView dataListViewBestellungen;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button buttonDetails;
        private System.Windows.Forms.Button buttonLoeschen;
        private System.Windows.Forms.Button buttonVersandstatus;
        private System.Windows.Forms.Button buttonSellerCentral;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripBestellungen;
        private System.Windows.Forms.ToolStripMenuItem tsmiBestellungenUebernehmen;
        private System.Windows.Forms.ToolStripMenuItem tsmiDetailsOeffnen;
        private System.Windows.Forms.ToolStripMenuItem tsmiBestellungenLoeschen;
        private System.Windows.Forms.ToolStripMenuItem tsmiVersandstatusSetzenBestellungen;
        private System.Windows.Forms.ToolStripMenuItem tsmiSellerCentral;
        private System.Windows.Forms.ToolStripMenuItem tsmiWawiAuftragOeffnen;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripPositionen;
        private System.Windows.Forms.ToolStripMenuItem tsmiVersandstatusSetzenPositionen;
        private System.Windows.Forms.ToolStripMenuItem tsmiAngebotAufrufen;
        private System.Windows.Forms.ToolStripMenuItem tsmiArtikelOeffnen;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Button buttonUebernehmen;
        private System.Windows.Forms.Label labelSummaryBestellungen;
        private System.Windows.Forms.ToolStripMenuItem tsmiAmazonCustomAufrufen;
        private System.Windows.Forms.TabControl tabControlPositionen;
        private System.Windows.Forms.TabPage tabPagePositionen;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private CYLATRO.Common.Forms.ListView.DataListView dataListViewPositionen;
        private System.Windows.Forms.Label labelSummaryPositionen;
        private System.Windows.Forms.TabPage tabPageCustomerSql;
        private System.Windows.Forms.Integration.ElementHost elementHostCustomerSql;
        private System.Windows.Forms.ToolStripMenuItem tsmiAmazonCustomDatenHolen;
    }
}
