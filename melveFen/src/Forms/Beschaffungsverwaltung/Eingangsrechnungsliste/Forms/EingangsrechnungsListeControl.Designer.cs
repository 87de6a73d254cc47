namespace melveFen.Forms.Beschaffungsverwaltung.Eingangsrechnungsliste.Forms
{
    partial class EingangsrechnungsListeControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                _eingangsrechnungManager?.Dispose();
                _posManager?.Dispose();
                _bestellungManager?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.spSplitter = new System.Windows.Forms.SplitContainer();
            this.tlpAngebote = new System.Windows.Forms.TableLayoutPanel();
            this.tlpButtons = new System.Windows.Forms.TableLayoutPanel();
            this.flpButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnEingangsrechnungAnlegen = new System.Windows.Forms.Button();
            this.btnEingangsrechnungBearbeiten = new System.Windows.Forms.Button();
            this.btnEingangsrechnungLoeschen = new System.Windows.Forms.Button();
            this.btnEingangsrechnungZusatzkosten = new System.Windows.Forms.Button();
            this.btnEingangsrechnungBezahlen = new System.Windows.Forms.Button();
            this.tlpInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lvEingangsrechnung = new CYLATRO.Common.Forms.ListView.DataListView();
            this.cmsEingangsrechnungListView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiEingangsrechnungBearbeiten = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEingangsrechnungBezahlen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEingangsrechnungLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lvPositionen = new CYLATRO.Common.Forms.ListView.DataListView();
            this.cmsPositionListView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiPositionArtikelOeffnen = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lvBestellungen = new CYLATRO.Common.Forms.ListView.DataListView();
            this.cmsBestellungListView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiBestellungOeffnen = new System.Windows.Forms.ToolStripMenuItem();
            this.FilterControl = new FilterControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spSplitter)).BeginInit();
            this.spSplitter.Panel1.SuspendLayout();
            this.spSplitter.Panel2.SuspendLayout();
            this.spSplitter.SuspendLayout();
            this.tlpAngebote.SuspendLayout();
            this.tlpButtons.SuspendLayout();
            this.flpButtons.SuspendLayout();
            this.tlpInfo.SuspendLayout();
            this.cmsEingangsrechnungListView.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.cmsPositionListView.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.cmsBestellungListView.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.spSplitter, 0, 1);
            this.tlpMain.Controls.Add(this.FilterControl, 0, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Size = new System.Drawing.Size(1032, 519);
            this.tlpMain.TabIndex = 0;
            // 
            // spSplitter
            // 
            this.spSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spSplitter.Location = new System.Drawing.Point(3, 63);
            this.spSplitter.Name = "spSplitter";
            this.spSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spSplitter.Panel1
            // 
            this.spSplitter.Panel1.Controls.Add(this.tlpAngebote);
            // 
            // spSplitter.Panel2
            // 
            this.spSplitter.Panel2.Controls.Add(this.tableLayoutPanel2);
            this.spSplitter.Size = new System.Drawing.Size(1026, 453);
            this.spSplitter.SplitterDistance = 323;
            this.spSplitter.TabIndex = 6;
            // 
            // tlpAngebote
            // 
            this.tlpAngebote.ColumnCount = 1;
            this.tlpAngebote.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpAngebote.Controls.Add(this.tlpButtons, 0, 1);
            this.tlpAngebote.Controls.Add(this.lvEingangsrechnung, 0, 0);
            this.tlpAngebote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAngebote.Location = new System.Drawing.Point(0, 0);
            this.tlpAngebote.Name = "tlpAngebote";
            this.tlpAngebote.RowCount = 2;
            this.tlpAngebote.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAngebote.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAngebote.Size = new System.Drawing.Size(1026, 323);
            this.tlpAngebote.TabIndex = 0;
            // 
            // tlpButtons
            // 
            this.tlpButtons.AutoSize = true;
            this.tlpButtons.ColumnCount = 2;
            this.tlpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpButtons.Controls.Add(this.flpButtons, 0, 0);
            this.tlpButtons.Controls.Add(this.tlpInfo, 1, 0);
            this.tlpButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpButtons.Location = new System.Drawing.Point(3, 285);
            this.tlpButtons.Name = "tlpButtons";
            this.tlpButtons.RowCount = 1;
            this.tlpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpButtons.Size = new System.Drawing.Size(1020, 35);
            this.tlpButtons.TabIndex = 1;
            // 
            // flpButtons
            // 
            this.flpButtons.AutoSize = true;
            this.flpButtons.Controls.Add(this.btnEingangsrechnungAnlegen);
            this.flpButtons.Controls.Add(this.btnEingangsrechnungBearbeiten);
            this.flpButtons.Controls.Add(this.btnEingangsrechnungLoeschen);
            this.flpButtons.Controls.Add(this.btnEingangsrechnungZusatzkosten);
            this.flpButtons.Controls.Add(this.btnEingangsrechnungBezahlen);
            this.flpButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpButtons.Location = new System.Drawing.Point(3, 3);
            this.flpButtons.Name = "flpButtons";
            this.flpButtons.Size = new System.Drawing.Size(603, 29);
            this.flpButtons.TabIndex = 0;
            // 
            // btnEingangsrechnungAnlegen
            // 
            this.btnEingangsrechnungAnlegen.AutoSize = true;
            this.btnEingangsrechnungAnlegen.Location = new System.Drawing.Point(3, 3);
            this.btnEingangsrechnungAnlegen.Name = "btnEingangsrechnungAnlegen";
            this.btnEingangsrechnungAnlegen.Size = new System.Drawing.Size(110, 23);
            this.btnEingangsrechnungAnlegen.TabIndex = 0;
            this.btnEingangsrechnungAnlegen.Text = "Anlegen";
            this.btnEingangsrechnungAnlegen.UseVisualStyleBackColor = true;
            // 
            // btnEingangsrechnungBearbeiten
            // 
            this.btnEingangsrechnungBearbeiten.AutoSize = true;
            this.btnEingangsrechnungBearbeiten.Location = new System.Drawing.Point(119, 3);
            this.btnEingangsrechnungBearbeiten.Name = "btnEingangsrechnungBearbeiten";
            this.btnEingangsrechnungBearbeiten.Size = new System.Drawing.Size(110, 23);
            this.btnEingangsrechnungBearbeiten.TabIndex = 1;
            this.btnEingangsrechnungBearbeiten.Text = "Bearbeiten";
            this.btnEingangsrechnungBearbeiten.UseVisualStyleBackColor = true;
            // 
            // btnEingangsrechnungLoeschen
            // 
            this.btnEingangsrechnungLoeschen.AutoSize = true;
            this.btnEingangsrechnungLoeschen.Location = new System.Drawing.Point(235, 3);
            this.btnEingangsrechnungLoeschen.Name = "btnEingangsrechnungLoeschen";
            this.btnEingangsrechnungLoeschen.Size = new System.Drawing.Size(110, 23);
            this.btnEingangsrechnungLoeschen.TabIndex = 2;
            this.btnEingangsrechnungLoeschen.Text = "Löschen";
            this.btnEingangsrechnungLoeschen.UseVisualStyleBackColor = true;
            // 
            // btnEingangsrechnungZusatzkosten
            // 
            this.btnEingangsrechnungZusatzkosten.AutoSize = true;
            this.btnEingangsrechnungZusatzkosten.Location = new System.Drawing.Point(351, 3);
            this.btnEingangsrechnungZusatzkosten.Name = "btnEingangsrechnungZusatzkosten";
            this.btnEingangsrechnungZusatzkosten.Size = new System.Drawing.Size(133, 23);
            this.btnEingangsrechnungZusatzkosten.TabIndex = 3;
            this.btnEingangsrechnungZusatzkosten.Text = "Zusatzkostenverwaltung";
            this.btnEingangsrechnungZusatzkosten.UseVisualStyleBackColor = true;
            // 
            // btnEingangsrechnungBezahlen
            // 
            this.btnEingangsrechnungBezahlen.AutoSize = true;
            this.btnEingangsrechnungBezahlen.Location = new System.Drawing.Point(490, 3);
            this.btnEingangsrechnungBezahlen.Name = "btnEingangsrechnungBezahlen";
            this.btnEingangsrechnungBezahlen.Size = new System.Drawing.Size(110, 23);
            this.btnEingangsrechnungBezahlen.TabIndex = 4;
            this.btnEingangsrechnungBezahlen.Text = "Bezahlen";
            this.btnEingangsrechnungBezahlen.UseVisualStyleBackColor = true;
            // 
            // tlpInfo
            // 
            this.tlpInfo.AutoSize = true;
            this.tlpInfo.ColumnCount = 1;
            this.tlpInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpInfo.Controls.Add(this.lblStatus, 0, 0);
            this.tlpInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpInfo.Location = new System.Drawing.Point(612, 3);
            this.tlpInfo.Name = "tlpInfo";
            this.tlpInfo.RowCount = 3;
            this.tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpInfo.Size = new System.Drawing.Size(405, 29);
            this.tlpInfo.TabIndex = 4;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatus.Location = new System.Drawing.Point(3, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(399, 13);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Info";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lvEingangsrechnung
            // 
            this.lvEingangsrechnung.AllowRearrangingDragAndDrop = false;
            this.lvEingangsrechnung.AllowSerialization = true;
            this.lvEingangsrechnung.AutoSelectAddedItem = true;
            this.lvEingangsrechnung.AutoSelectFirstItem = true;
            this.lvEingangsrechnung.AutoSelectNextItemAfterRemoval = true;
            this.lvEingangsrechnung.CheckBoxes = false;
            this.lvEingangsrechnung.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            this.lvEingangsrechnung.ContextMenuStrip = this.cmsEingangsrechnungListView;
            this.lvEingangsrechnung.DataMember = "";
            this.lvEingangsrechnung.DataSource = null;
            this.lvEingangsrechnung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvEingangsrechnung.EditCommand = null;
            this.lvEingangsrechnung.EmptyListMessage = "Keine Einträge vorhanden.";
            this.lvEingangsrechnung.Filter = null;
            this.lvEingangsrechnung.InfoText = null;
            this.lvEingangsrechnung.IsLoading = false;
            this.lvEingangsrechnung.Location = new System.Drawing.Point(3, 3);
            this.lvEingangsrechnung.MultiSelect = true;
            this.lvEingangsrechnung.Name = "lvEingangsrechnung";
            this.lvEingangsrechnung.RemoveCommand = null;
            this.lvEingangsrechnung.SelectedItem = null;
            this.lvEingangsrechnung.Size = new System.Drawing.Size(1020, 276);
            this.lvEingangsrechnung.TabIndex = 0;
            // 
            // cmsEingangsrechnungListView
            // 
            this.cmsEingangsrechnungListView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiEingangsrechnungBearbeiten,
            this.tsmiEingangsrechnungBezahlen,
            this.tsmiEingangsrechnungLoeschen});
            this.cmsEingangsrechnungListView.Name = "cmsEingangsrechnungListView";
            this.cmsEingangsrechnungListView.Size = new System.Drawing.Size(131, 70);
            // 
            // tsmiEingangsrechnungBearbeiten
            // 
            this.tsmiEingangsrechnungBearbeiten.Name = "tsmiEingangsrechnungBearbeiten";
            this.tsmiEingangsrechnungBearbeiten.Size = new System.Drawing.Size(130, 22);
            this.tsmiEingangsrechnungBearbeiten.Text = "&Bearbeiten";
            // 
            // tsmiEingangsrechnungBezahlen
            // 
            this.tsmiEingangsrechnungBezahlen.Name = "tsmiEingangsrechnungBezahlen";
            this.tsmiEingangsrechnungBezahlen.Size = new System.Drawing.Size(130, 22);
            this.tsmiEingangsrechnungBezahlen.Text = "Be&zahlen";
            // 
            // tsmiEingangsrechnungLoeschen
            // 
            this.tsmiEingangsrechnungLoeschen.Name = "tsmiEingangsrechnungLoeschen";
            this.tsmiEingangsrechnungLoeschen.Size = new System.Drawing.Size(130, 22);
            this.tsmiEingangsrechnungLoeschen.Text = "&Löschen";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox2, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1026, 126);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lvPositionen);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(507, 120);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Rechnungspositionen";
            // 
            // lvPositionen
            // 
            this.lvPositionen.AllowRearrangingDragAndDrop = false;
            this.lvPositionen.AutoSelectAddedItem = true;
            this.lvPositionen.AutoSelectFirstItem = true;
            this.lvPositionen.AutoSelectNextItemAfterRemoval = true;
            this.lvPositionen.CheckBoxes = false;
            this.lvPositionen.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            this.lvPositionen.ContextMenuStrip = this.cmsPositionListView;
            this.lvPositionen.DataMember = "";
            this.lvPositionen.DataSource = null;
            this.lvPositionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvPositionen.EditCommand = null;
            this.lvPositionen.EmptyListMessage = "Keine Einträge vorhanden.";
            this.lvPositionen.Filter = null;
            this.lvPositionen.InfoText = null;
            this.lvPositionen.IsLoading = false;
            this.lvPositionen.Location = new System.Drawing.Point(3, 16);
            this.lvPositionen.MultiSelect = true;
            this.lvPositionen.Name = "lvPositionen";
            this.lvPositionen.RemoveCommand = null;
            this.lvPositionen.SelectedItem = null;
            this.lvPositionen.Size = new System.Drawing.Size(501, 101);
            this.lvPositionen.TabIndex = 0;
            // 
            // cmsPositionListView
            // 
            this.cmsPositionListView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPositionArtikelOeffnen});
            this.cmsPositionListView.Name = "cmsPositionListView";
            this.cmsPositionListView.Size = new System.Drawing.Size(147, 26);
            // 
            // tsmiPositionArtikelOeffnen
            // 
            this.tsmiPositionArtikelOeffnen.Name = "tsmiPositionArtikelOeffnen";
            this.tsmiPositionArtikelOeffnen.Size = new System.Drawing.Size(146, 22);
            this.tsmiPositionArtikelOeffnen.Text = "Artikel &öffnen";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lvBestellungen);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(516, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(507, 120);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Enthaltene Bestellungen";
            // 
            // lvBestellungen
            // 
            this.lvBestellungen.AllowRearrangingDragAndDrop = false;
            this.lvBestellungen.AutoSelectAddedItem = true;
            this.lvBestellungen.AutoSelectFirstItem = true;
            this.lvBestellungen.AutoSelectNextItemAfterRemoval = true;
            this.lvBestellungen.CheckBoxes = false;
            this.lvBestellungen.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            this.lvBestellungen.ContextMenuStrip = this.cmsBestellungListView;
            this.lvBestellungen.DataMember = "";
            this.lvBestellungen.DataSource = null;
            this.lvBestellungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvBestellungen.EditCommand = null;
            this.lvBestellungen.EmptyListMessage = "Keine Einträge vorhanden.";
            this.lvBestellungen.Filter = null;
            this.lvBestellungen.InfoText = null;
            this.lvBestellungen.IsLoading = false;
            this.lvBestellungen.Location = new System.Drawing.Point(3, 16);
            this.lvBestellungen.MultiSelect = true;
            this.lvBestellungen.Name = "lvBestellungen";
            this.lvBestellungen.RemoveCommand = null;
            this.lvBestellungen.SelectedItem = null;
            this.lvBestellungen.Size = new System.Drawing.Size(501, 101);
            this.lvBestellungen.TabIndex = 0;
            // 
            // cmsBestellungListView
            // 
            this.cmsBestellungListView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiBestellungOeffnen});
            this.cmsBestellungListView.Name = "cmsBestellungListView";
            this.cmsBestellungListView.Size = new System.Drawing.Size(168, 26);
            // 
            // tsmiBestellungOeffnen
            // 
            this.tsmiBestellungOeffnen.Name = "tsmiBestellungOeffnen";
            this.tsmiBestellungOeffnen.Size = new System.Drawing.Size(167, 22);
            this.tsmiBestellungOeffnen.Text = "Bestellung &öffnen";
            // 
            // FilterControl
            // 
            this.FilterControl.AutoSize = true;
            this.FilterControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FilterControl.Location = new System.Drawing.Point(3, 3);
            this.FilterControl.Name = "FilterControl";
            this.FilterControl.Size = new System.Drawing.Size(1026, 54);
            this.FilterControl.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // EingangsrechnungsListeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Name = "EingangsrechnungsListeControl";
            this.Size = new System.Drawing.Size(1032, 519);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.spSplitter.Panel1.ResumeLayout(false);
            this.spSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spSplitter)).EndInit();
            this.spSplitter.ResumeLayout(false);
            this.tlpAngebote.ResumeLayout(false);
            this.tlpAngebote.PerformLayout();
            this.tlpButtons.ResumeLayout(false);
            this.tlpButtons.PerformLayout();
            this.flpButtons.ResumeLayout(false);
            this.flpButtons.PerformLayout();
            this.tlpInfo.ResumeLayout(false);
            this.tlpInfo.PerformLayout();
            this.cmsEingangsrechnungListView.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.cmsPositionListView.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.cmsBestellungListView.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private FilterControl FilterControl;
        private System.Windows.Forms.ContextMenuStrip cmsEingangsrechnungListView;
        private System.Windows.Forms.ContextMenuStrip cmsPositionListView;
        private System.Windows.Forms.ContextMenuStrip cmsBestellungListView;
        private System.Windows.Forms.ToolStripMenuItem tsmiEingangsrechnungBearbeiten;
        private System.Windows.Forms.ToolStripMenuItem tsmiEingangsrechnungLoeschen;
        private System.Windows.Forms.ToolStripMenuItem tsmiEingangsrechnungBezahlen;
        private System.Windows.Forms.ToolStripMenuItem tsmiPositionArtikelOeffnen;
        private System.Windows.Forms.ToolStripMenuItem tsmiBestellungOeffnen;
        private System.Windows.Forms.SplitContainer spSplitter;
        private System.Windows.Forms.TableLayoutPanel tlpAngebote;
        private System.Windows.Forms.TableLayoutPanel tlpButtons;
        private CYLATRO.Common.Forms.ListView.DataListView lvEingangsrechnung;
        private System.Windows.Forms.TableLayoutPanel tlpInfo;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.FlowLayoutPanel flpButtons;
        private System.Windows.Forms.Button btnEingangsrechnungAnlegen;
        private System.Windows.Forms.Button btnEingangsrechnungBearbeiten;
        private System.Windows.Forms.Button btnEingangsrechnungLoeschen;
        private System.Windows.Forms.Button btnEingangsrechnungZusatzkosten;
        private System.Windows.Forms.Button btnEingangsrechnungBezahlen;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.GroupBox groupBox1;
        private CYLATRO.Common.Forms.ListView.DataListView lvPositionen;
        private System.Windows.Forms.GroupBox groupBox2;
        private CYLATRO.Common.Forms.ListView.DataListView lvBestellungen;
    }
}
