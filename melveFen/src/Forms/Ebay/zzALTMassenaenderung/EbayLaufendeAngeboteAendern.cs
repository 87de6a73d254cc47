using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using privaNix;
using talteNor;
using mellaRel;

namespace melveFen.Forms.Ebay.zzALTMassenaenderung
{
    public class EbayLaufendeAngeboteAendern : cylatroDialog
    {

        private string oArtikelID = null;
        private string cFilter = null;
        private string cLaufAngeboteInsert = null;
        private string cVarkombiInsert = null;
        private List<int> lInt = new List<int>();
        private int iAnsicht = 1;

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Die Dispose-Methode bereinigt alle verwendeten Ressourcen.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EbayLaufendeAngeboteAendern));
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbAnzeigeFilter = new System.Windows.Forms.ComboBox();
            this.lbFilter = new System.Windows.Forms.Label();
            this.tbFilter = new talteNor.cylatroTextBox();
            this.btUpdate = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.cylatroGroupBox2 = new privaNix.cylatroGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lvLaufendeAngebote = new talteNor.cylatroListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbSummary = new System.Windows.Forms.Label();
            this.cylatroGroupBox1 = new privaNix.cylatroGroupBox();
            this.lvVariationskombinationen = new talteNor.cylatroListView();
            this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.cylatroGroupBox2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.cylatroGroupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbAnzeigeFilter);
            this.panel1.Controls.Add(this.lbFilter);
            this.panel1.Controls.Add(this.tbFilter);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(829, 28);
            this.panel1.TabIndex = 1;
            // 
            // cbAnzeigeFilter
            // 
            this.cbAnzeigeFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbAnzeigeFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAnzeigeFilter.FormattingEnabled = true;
            this.cbAnzeigeFilter.Location = new System.Drawing.Point(629, 7);
            this.cbAnzeigeFilter.Name = "cbAnzeigeFilter";
            this.cbAnzeigeFilter.Size = new System.Drawing.Size(194, 21);
            this.cbAnzeigeFilter.TabIndex = 3;
            this.cbAnzeigeFilter.SelectionChangeCommitted += new System.EventHandler(this.cbAnzeigeFilter_SelectionChangeCommitted);
            // 
            // lbFilter
            // 
            this.lbFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbFilter.AutoSize = true;
            this.lbFilter.Location = new System.Drawing.Point(362, 10);
            this.lbFilter.Name = "lbFilter";
            this.lbFilter.Size = new System.Drawing.Size(29, 13);
            this.lbFilter.TabIndex = 2;
            this.lbFilter.Text = "Filter";
            // 
            // tbFilter
            // 
            this.tbFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFilter.Filter = null;
            this.tbFilter.ForeColor = System.Drawing.Color.Black;
            this.tbFilter.initialValue = null;
            this.tbFilter.cylatroListViewEx = null;
            this.tbFilter.Location = new System.Drawing.Point(395, 7);
            this.tbFilter.Name = "tbFilter";
            this.tbFilter.Numeric = false;
            this.tbFilter.Required = false;
            this.tbFilter.Size = new System.Drawing.Size(226, 20);
            this.tbFilter.TabIndex = 1;
            this.tbFilter.UseClearBox = false;
            this.tbFilter.Validation = 0;
            // 
            // btUpdate
            // 
            this.btUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btUpdate.Location = new System.Drawing.Point(599, 146);
            this.btUpdate.Name = "btUpdate";
            this.btUpdate.Size = new System.Drawing.Size(125, 24);
            this.btUpdate.TabIndex = 0;
            this.btUpdate.Text = "&Massenupdate";
            this.btUpdate.UseVisualStyleBackColor = true;
            this.btUpdate.Click += new System.EventHandler(this.btUpdate_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 37);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.cylatroGroupBox2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.cylatroGroupBox1);
            this.splitContainer1.Panel2.Controls.Add(this.btUpdate);
            this.splitContainer1.Panel2.Controls.Add(this.cylatroDialogFooter1);
            this.splitContainer1.Size = new System.Drawing.Size(829, 447);
            this.splitContainer1.SplitterDistance = 261;
            this.splitContainer1.TabIndex = 3;
            // 
            // cylatroGroupBox2
            // 
            this.cylatroGroupBox2.Controls.Add(this.tableLayoutPanel1);
            this.cylatroGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.cylatroGroupBox2.Name = "cylatroGroupBox2";
            this.cylatroGroupBox2.OverlayBackColor = System.Drawing.Color.Black;
            this.cylatroGroupBox2.OverlayOpacity = 50;
            this.cylatroGroupBox2.OverlayVisible = false;
            this.cylatroGroupBox2.Size = new System.Drawing.Size(829, 261);
            this.cylatroGroupBox2.TabIndex = 1;
            this.cylatroGroupBox2.TabStop = false;
            this.cylatroGroupBox2.Text = "Laufende Angebote";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lvLaufendeAngebote, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(823, 242);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // lvLaufendeAngebote
            // 
            this.lvLaufendeAngebote.AllowColumnReorder = true;
            this.lvLaufendeAngebote.AutoresizeLastColumn = false;
            this.lvLaufendeAngebote.ColorsAvailable = null;
            this.lvLaufendeAngebote.ColorsEnabled = null;
            this.lvLaufendeAngebote.ContextMenuStrip = this.contextMenuStrip1;
            this.lvLaufendeAngebote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLaufendeAngebote.DoubleClickActivation = false;
            this.lvLaufendeAngebote.EditierbareTextBoxOhneEvent = false;
            this.lvLaufendeAngebote.FullRowSelect = true;
            this.lvLaufendeAngebote.GridLines = true;
            this.lvLaufendeAngebote.HideSelection = false;
            this.lvLaufendeAngebote.ListViewID = 1;
            this.lvLaufendeAngebote.Location = new System.Drawing.Point(3, 3);
            this.lvLaufendeAngebote.Name = "lvLaufendeAngebote";
            this.lvLaufendeAngebote.OptSQL = null;
            this.lvLaufendeAngebote.SettingsColumnAvailable = ((StructsAndEnums.SettingsColumn)(0));
            this.lvLaufendeAngebote.Size = new System.Drawing.Size(817, 216);
            this.lvLaufendeAngebote.SQLFrame = null;
            this.lvLaufendeAngebote.SummaryControl = null;
            this.lvLaufendeAngebote.TabIndex = 0;
            this.lvLaufendeAngebote.URLtoHelp = "";
            this.lvLaufendeAngebote.UseCompatibleStateImageBehavior = false;
            this.lvLaufendeAngebote.UseCopyContextMenu = false;
            this.lvLaufendeAngebote.UseDatabase = true;
            this.lvLaufendeAngebote.View = System.Windows.Forms.View.Details;
            this.lvLaufendeAngebote.VirtualMode = true;
            this.lvLaufendeAngebote.VisibleRows = 60;
            this.lvLaufendeAngebote.SubItemClicked += new privaNix.SubItemEventHandler(this.lvLaufendeAngebote_SubItemClicked);
            this.lvLaufendeAngebote.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvLaufendeAngebote_ColumnClick);
            this.lvLaufendeAngebote.SelectedIndexChanged += new System.EventHandler(this.lvLaufendeAngebote_SelectedIndexChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStrip1.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuStrip1_Closed);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lbSummary);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 225);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(817, 14);
            this.panel2.TabIndex = 1;
            // 
            // lbSummary
            // 
            this.lbSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSummary.AutoSize = true;
            this.lbSummary.Location = new System.Drawing.Point(513, 0);
            this.lbSummary.MinimumSize = new System.Drawing.Size(300, 0);
            this.lbSummary.Name = "lbSummary";
            this.lbSummary.Size = new System.Drawing.Size(300, 13);
            this.lbSummary.TabIndex = 1;
            this.lbSummary.Text = "Keine Summe";
            this.lbSummary.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cylatroGroupBox1
            // 
            this.cylatroGroupBox1.Controls.Add(this.lvVariationskombinationen);
            this.cylatroGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.cylatroGroupBox1.Name = "cylatroGroupBox1";
            this.cylatroGroupBox1.OverlayBackColor = System.Drawing.Color.Black;
            this.cylatroGroupBox1.OverlayOpacity = 50;
            this.cylatroGroupBox1.OverlayVisible = false;
            this.cylatroGroupBox1.Size = new System.Drawing.Size(829, 135);
            this.cylatroGroupBox1.TabIndex = 5;
            this.cylatroGroupBox1.TabStop = false;
            this.cylatroGroupBox1.Text = "Variationskombinationen";
            // 
            // lvVariationskombinationen
            // 
            this.lvVariationskombinationen.AllowColumnReorder = true;
            this.lvVariationskombinationen.AutoresizeLastColumn = false;
            this.lvVariationskombinationen.ColorsAvailable = null;
            this.lvVariationskombinationen.ColorsEnabled = null;
            this.lvVariationskombinationen.ContextMenuStrip = this.contextMenuStrip1;
            this.lvVariationskombinationen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvVariationskombinationen.DoubleClickActivation = false;
            this.lvVariationskombinationen.EditierbareTextBoxOhneEvent = false;
            this.lvVariationskombinationen.FullRowSelect = true;
            this.lvVariationskombinationen.GridLines = true;
            this.lvVariationskombinationen.HideSelection = false;
            this.lvVariationskombinationen.ListViewID = 1;
            this.lvVariationskombinationen.Location = new System.Drawing.Point(3, 16);
            this.lvVariationskombinationen.Name = "lvVariationskombinationen";
            this.lvVariationskombinationen.OptSQL = null;
            this.lvVariationskombinationen.SettingsColumnAvailable = ((StructsAndEnums.SettingsColumn)(0));
            this.lvVariationskombinationen.Size = new System.Drawing.Size(823, 116);
            this.lvVariationskombinationen.SQLFrame = null;
            this.lvVariationskombinationen.SummaryControl = null;
            this.lvVariationskombinationen.TabIndex = 3;
            this.lvVariationskombinationen.URLtoHelp = "";
            this.lvVariationskombinationen.UseCompatibleStateImageBehavior = false;
            this.lvVariationskombinationen.UseCopyContextMenu = false;
            this.lvVariationskombinationen.UseDatabase = true;
            this.lvVariationskombinationen.View = System.Windows.Forms.View.Details;
            this.lvVariationskombinationen.VirtualMode = true;
            this.lvVariationskombinationen.VisibleRows = 60;
            this.lvVariationskombinationen.SubItemClicked += new privaNix.SubItemEventHandler(this.lvVariationskombinationen_SubItemClicked);
            // 
            // cylatroDialogFooter1
            // 
            this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroDialogFooter1.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("cylatroDialogFooter1.Buttons"))));
            this.cylatroDialogFooter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cylatroDialogFooter1.Location = new System.Drawing.Point(0, 135);
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.Size = new System.Drawing.Size(829, 47);
            this.cylatroDialogFooter1.TabIndex = 4;
            this.cylatroDialogFooter1.Text = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.ClickedAbort += new System.EventHandler(this.cylatroDialogFooter1_ClickedAbort);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.splitContainer1, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 50);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(835, 487);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // cylatroDialogHeader1
            // 
            this.cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
            this.cylatroDialogHeader1.Description = "Ändern Sie hier die bereits laufenden Ebay-Angebote. Alle Änderungen werden beim" +
                " nächsten Abgleich mit Ebay versendet.";
            this.cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cylatroDialogHeader1.HelpImage = ((System.Drawing.Image)(resources.GetObject("cylatroDialogHeader1.HelpImage")));
            this.cylatroDialogHeader1.HelpText = "Wiki";
            this.cylatroDialogHeader1.HelpUrl = "http://wiki.vendor.example/index.php?title=4_Angebotsverwaltung#Laufende_Ebay-A" +
                "ngebote_.C3.A4ndern";
            this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.Size = new System.Drawing.Size(835, 50);
            this.cylatroDialogHeader1.TabIndex = 5;
            this.cylatroDialogHeader1.Text = "Laufende Ebay-Angebote ändern";
            this.cylatroDialogHeader1.TextImage = ((System.Drawing.Image)(resources.GetObject("cylatroDialogHeader1.TextImage")));
            this.cylatroDialogHeader1.TextResourceName = "";
            // 
            // EbayLaufendeAngeboteAendern
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(835, 537);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.Name = "EbayLaufendeAngeboteAendern";
            this.Text = "Laufende Ebay-Angebote ändern";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.cylatroGroupBox2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.cylatroGroupBox1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private talteNor.cylatroListView lvLaufendeAngebote;
        private talteNor.cylatroTextBox tbFilter;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbFilter;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private talteNor.cylatroListView lvVariationskombinationen;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btUpdate;
        private privaNix.cylatroDialogHeader cylatroDialogHeader1;
        private privaNix.cylatroDialogFooter cylatroDialogFooter1;
        private cylatroGroupBox cylatroGroupBox1;
        private cylatroGroupBox cylatroGroupBox2;
        private ContextMenuStrip contextMenuStrip1;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel2;
        private Label lbSummary;
        private ComboBox cbAnzeigeFilter;

        public EbayLaufendeAngeboteAendern(int pFilter)
        {
            InitializeComponent();
            this.iAnsicht = pFilter;

            switch (pFilter)
            {
                case 1:
                    //Setzen der Filter für diese Liste
                    cFilter = "ebay_item.Type = 'L' " +
                                            "AND ebay_item.Status = 3 " +
                                            "AND ebay_item.Sent = 'Y' " +
                                            "AND ebay_item.kPlanung = 0 " +
                                            "AND ebay_item.ListingType = 'FixedPriceItem' " +
                                            "AND ebay_item.ItemID IS NOT NULL";
                    //Setzen der Updates für diese Liste
                    cLaufAngeboteInsert = @"
DELETE FROM ebay_geaenderte_laufende_angebote WHERE kItem = #ebay_item.kItem# 
INSERT INTO ebay_geaenderte_laufende_angebote (kItem) VALUES ('#ebay_item.kItem#')";
                    //Setzen der Updates für die Variationskombinationsliste
                    cVarkombiInsert = @"
DELETE FROM ebay_geaenderte_laufende_angebote WHERE kItem = #ebay_item2Kombi.kItem# 
INSERT INTO ebay_geaenderte_laufende_angebote (kItem) VALUES (#ebay_item2Kombi.kItem#)";
                    break;
                case 2:
                    cFilter = @"ebay_item.Type = 'V' AND ebay_item.Status != 88";
                    cLaufAngeboteInsert = string.Empty;
                    cVarkombiInsert = string.Empty;
                    this.cylatroDialogHeader1.Text = "Ebay-Angebotsvorlagen ändern";
                    this.cylatroDialogHeader1.Description = "Ändern Sie hier ihre Ebay-Angebotsvorlagen.";
                    this.Text = "Ebay-Angebotsvorlagen ändern";
                    this.cylatroGroupBox2.Text = "Angebotsvorlagen";
                    break;
            }


            mellaRel.StructsAndEnums.RoundHeader preis = new mellaRel.StructsAndEnums.RoundHeader();
            preis.Round = true;
            preis.AnzahlStellen = 2;

            fillAnzeigeFilter();

            //summenzeile setzen
            this.lvLaufendeAngebote.SummaryControl = this.lbSummary;
            List<talteNor.cylatroListViewSummary> lSum = new List<cylatroListViewSummary>();
            {
                lSum.Add(new talteNor.cylatroListViewSummary(1, "Anzahl Angebote", "ebay_item.kItem", "count(*)", true, false));
            }
            lvLaufendeAngebote.setListViewSummary(lSum);

            //SQL PK's
            this.lvLaufendeAngebote.addSQLPK("ebay_item.kItem");
            this.lvLaufendeAngebote.addSQLPK("ebay_item.nVariationenAktiv");

            //SQLFrame
            lvLaufendeAngebote.setSQLFrame(@"#SELECT# 
                                            FROM ebay_item
                                            LEFT JOIN tArtikel ON tArtikel.kArtikel = ebay_item.kArtikel
                                            LEFT JOIN (SELECT tartikel.kArtikel, verfuegbar = ISNULL(vLagerbestandEx.fVerfuegbar, 0)                                                            
                                                            FROM tArtikel LEFT JOIN vLagerbestandEx ON tArtikel.kArtikel = vLagerbestandEx.kArtikel
                                            ) jverfuegbar ON jverfuegbar.kArtikel=tartikel.kArtikel 
                                            LEFT JOIN (SELECT tartikel.kArtikel, eALauf = CASE
                                                            WHEN tArtikel.kVaterArtikel <> 0 THEN
                                                                ISNULL((select sum(eik.fAnzahl) from ebay_item2kombi eik INNER JOIN ebay_item ei ON ei.kItem = eik.kItem AND ei.Type='L' AND ei.Sent='Y' AND
                                                                ei.Status=3 AND ei.kPlanung=0 AND eik.kEigenschaftKombi = tArtikel.kEigenschaftKombi),0) +  ISNULL((SELECT SUM(Quantity) FROM ebay_item WHERE
                                                                Type='L' AND Sent='Y' AND Status=3 AND kPlanung=0 AND kArtikel=tArtikel.kArtikel),0) 
                                                            WHEN tArtikel.nIstvater > 0 THEN
                                                                (SELECT SUM(Quantity) FROM ebay_item WHERE Type='L' AND Sent='Y' AND Status=3 AND kPlanung=0 AND kArtikel=tArtikel.kArtikel)
                                                                +  ISNULL((select sum(eik.fAnzahl) from ebay_item2kombi eik 
                                                                INNER JOIN ebay_item ei ON ei.kItem = eik.kItem AND ei.Type='L' AND ei.Sent='Y' AND ei.Status=3 AND ei.kPlanung=0 AND
                                                                ei.kArtikel=tArtikel.kArtikel),0) 
                                                            ELSE 
                                                                (SELECT SUM(Quantity) FROM ebay_item WHERE Type='L' AND Sent='Y' AND Status=3 AND kPlanung=0 AND
                                                                kArtikel=tArtikel.kArtikel) 
                                                            END FROM tartikel
                                            ) jealaufend ON jealaufend.kArtikel=tartikel.kArtikel 
                                            LEFT JOIN (SELECT tartikel.kArtikel, myPrice = CASE 
                                                        WHEN tartikel.fEbayPreis > 0 THEN 
					                                      tartikel.fEbayPreis
					                                    ELSE
					                                      tartikel.fVKBrutto
                                                      END FROM tartikel
                                            )jmyprice ON jmyprice.kArtikel=tartikel.kArtikel
                                            #WHERE#
                                            #GROUPBY#");

            lvLaufendeAngebote.addFilter(new talteNor.cylatroFilter(cFilter));

            //Header aufsetzen
            List<talteNor.cylatroListViewHeader> header = new List<cylatroListViewHeader>();
            {
                header.Add(new talteNor.cylatroListViewHeader(1, 0, "Artikelnummer", "tArtikel.cArtNr", true, OrderBy.UP, false, true, 100, System.Windows.Forms.HorizontalAlignment.Right));
                header.Add(new talteNor.cylatroListViewHeader(2, 1, "Angebotstitel", "ebay_item.Title", true, OrderBy.SortierungNone, false, true, 300, System.Windows.Forms.HorizontalAlignment.Left));
                header.Add(new talteNor.cylatroListViewHeader(3, 2, "Vorlagenname", "ebay_item.Templatename", true, OrderBy.UP, false, true, 200, System.Windows.Forms.HorizontalAlignment.Left));
                header.Add(new talteNor.cylatroListViewHeader(4, 3, "Untertitel", "ebay_item.SubTitle", true, OrderBy.UP, false, true, 150, System.Windows.Forms.HorizontalAlignment.Left));
                header.Add(new talteNor.cylatroListViewHeader(5, 4, "Verfügbar", "jverfuegbar.verfuegbar AS Lagerbestand", true, OrderBy.UP, false, true, 80, System.Windows.Forms.HorizontalAlignment.Right));
                header.Add(new talteNor.cylatroListViewHeader(6, 5, "eA Laufend", "jealaufend.eALauf AS eALaufend", true, OrderBy.UP, false, true, 80, System.Windows.Forms.HorizontalAlignment.Right));
                talteNor.cylatroListViewEditableCell lvMenge = new talteNor.cylatroListViewEditableCellTextBox("varchar", "0+", 5, mellaRel.defines.STD_EDITABLE_CELL_COLOR);
                {
                    lvMenge.SQL.Add(string.Format(@"UPDATE ebay_item SET ebay_item.Quantity = CASE WHEN (#INPUT# < 0) THEN 0 ELSE #INPUT# END WHERE ebay_item.kItem = '#ebay_item.kItem#'; {0};", cLaufAngeboteInsert));
                }
                header.Add(new talteNor.cylatroListViewHeader(7, 6, "Menge", "ebay_item.Quantity as Quantity", true, OrderBy.UP, lvMenge) { TextAlign=HorizontalAlignment.Right });
                header.Add(new talteNor.cylatroListViewHeader(8, 7, "Artikelpreis", "jmyprice.myPrice AS myPrice", true, OrderBy.UP, false, true, 80, System.Windows.Forms.HorizontalAlignment.Right, preis));
                talteNor.cylatroListViewEditableCell lvPreis = new talteNor.cylatroListViewEditableCellTextBox("real", "++", 0, mellaRel.defines.STD_EDITABLE_CELL_COLOR);
                {
                    lvPreis.SQL.Add(string.Format(@"UPDATE ebay_item SET StartPrice = '#INPUT#' WHERE kItem = '#ebay_item.kItem#'; {0};", cLaufAngeboteInsert));
                }
                header.Add(new talteNor.cylatroListViewHeader(9, 8, "Preis", "ebay_item.StartPrice", true, OrderBy.UP, lvPreis, preis) { TextAlign = HorizontalAlignment.Right });
                header.Add(new talteNor.cylatroListViewHeader(10, 9, "Mindestpreis", "ebay_item.ReservePrice", true, OrderBy.UP, preis) { TextAlign = HorizontalAlignment.Right });
                header.Add(new talteNor.cylatroListViewHeader(11, 10, "Sofortkaufpreis", "ebay_item.BuyItNowPrice", true, OrderBy.UP, preis) { TextAlign = HorizontalAlignment.Right });
                header.Add(new talteNor.cylatroListViewHeader(12, 11, "Währung", "ebay_item.Currency", true, OrderBy.UP, preis) { TextAlign = HorizontalAlignment.Left });
                header.Add(new talteNor.cylatroListViewHeader(13, 12, "Artikelstandort", "ebay_item.Location", true, OrderBy.UP, false, true, 100, System.Windows.Forms.HorizontalAlignment.Left));
                header.Add(new talteNor.cylatroListViewHeader(14, 13, "PLZ", "ebay_item.PostalCode", true, OrderBy.UP, false, true, 80, System.Windows.Forms.HorizontalAlignment.Right));
                header.Add(new talteNor.cylatroListViewHeader(15, 14, "Land", "ebay_item.Country", true, OrderBy.UP, false, true, 100, System.Windows.Forms.HorizontalAlignment.Left));
                talteNor.cylatroListViewHeader laufzeit = new talteNor.cylatroListViewHeader(16, 15, "Angebotsdauer", "ebay_item.ListingDuration", true, OrderBy.UP, false, true, 80, System.Windows.Forms.HorizontalAlignment.Left);
                {
                    laufzeit.ValueMappings = new talteNor.cylatroListViewHeaderValueMapping();
                    {
                        laufzeit.ValueMappings.pushValue("Days_1", "1");
                        laufzeit.ValueMappings.pushValue("Days_3", "3");
                        laufzeit.ValueMappings.pushValue("Days_5", "5");
                        laufzeit.ValueMappings.pushValue("Days_7", "7");
                        laufzeit.ValueMappings.pushValue("Days_10", "10");
                        laufzeit.ValueMappings.pushValue("Days_30", "30");
                    }
                }
                header.Add(laufzeit);
                header.Add(new talteNor.cylatroListViewHeader(17, 16, "Int.Nr.", "ebay_item.kItem", true, OrderBy.SortierungNone, false, true, 80, System.Windows.Forms.HorizontalAlignment.Right));
            }

            //Farben
            List<talteNor.cylatroListViewColor> colors = new List<talteNor.cylatroListViewColor>();
            talteNor.cylatroListViewColor col = new talteNor.cylatroListViewColor(1, 7, this.lvLaufendeAngebote.ListViewID, "Farbe Menge", @"CASE
                                                     WHEN ebay_item.kItem IS NOT NULL AND (ebay_item.nVariationenAktiv = 0 OR ebay_item.nVariationenAktiv IS NULL) THEN 1                                                        
                                                END AS colPink1");
            {
                col.addColor(new talteNor.cylatroListViewSubColorObject(1, mellaRel.defines.STD_EDITABLE_CELL_COLOR, "1", "Änderbar"));
            }
            colors.Add(col);
            col = new talteNor.cylatroListViewColor(2, 9, this.lvLaufendeAngebote.ListViewID, "Farbe Preis", @"CASE
                                                     WHEN ebay_item.kItem IS NOT NULL AND (ebay_item.nVariationenAktiv = 0 OR ebay_item.nVariationenAktiv IS NULL) THEN 1                                                        
                                                END AS colPink2");
            {
                col.addColor(new talteNor.cylatroListViewSubColorObject(1, mellaRel.defines.STD_EDITABLE_CELL_COLOR, "1", "Änderbar"));
            }
            colors.Add(col);
            col = new talteNor.cylatroListViewColor(3, 0, this.lvLaufendeAngebote.ListViewID, "Farbe Variationen", @"CASE
                                                     WHEN ebay_item.nVariationenAktiv = 1 THEN 2                                                        
                                                END AS colVariationen");
            {
                col.addColor(new talteNor.cylatroListViewSubColorObject(1, System.Drawing.Color.Yellow, "2", "Variationen"));
            }
            colors.Add(col);

            this.lvLaufendeAngebote.setListViewColors(colors);

            //Ende der Einstellungen für LVE
            this.lvLaufendeAngebote.MultiSelect = false;
            this.lvLaufendeAngebote.ListViewID = 24;
            this.lvLaufendeAngebote.setListViewHeader(header, this.lvLaufendeAngebote.ListViewID);
            this.lvLaufendeAngebote.SettingsColumnAvailable = default(StructsAndEnums.SettingsColumn);
            this.lvLaufendeAngebote.generateEnabledHeaders();
            this.lvLaufendeAngebote.initSQLHandler();
            this.lvLaufendeAngebote.showHeaders();

            //Filterfelder
            this.tbFilter.initialValue = "Artikelnummer, Angebotstitel, Vorlagenname, Untertitel";
            this.tbFilter.TextChanged += (s, ev) => this.tbFilter_KeyDown(s, null);
            this.tbFilter.ClearClicked += new EventHandler(tbFilter_ClearClicked);
            this.tbFilter.UseClearBox = true;

            talteNor.cylatroFilter fi = new talteNor.cylatroFilter("Artikelnummer, Angebotstitel, Vorlagenname, Untertitel", "52", tbFilter);
            {
                fi.addWhereSQL("tArtikel.cArtNr");
                fi.addWhereSQL("ebay_item.Title");
                fi.addWhereSQL("ebay_item.Templatename");
                fi.addWhereSQL("ebay_item.SubTitle");
                fi.addWhereSQL("ebay_item.Quantity");
                fi.addWhereSQL("ebay_item.StartPrice");
                fi.addWhereSQL("ebay_item.Location");
                fi.addWhereSQL("ebay_item.PostalCode");
                fi.addWhereSQL("ebay_item.Site");
            }
            lvLaufendeAngebote.addFilter(fi);

            lvLaufendeAngebote.initSQLHandler();
            lvLaufendeAngebote.refreshData();


            /* #################################################################################
             * Variationskombinationsliste
             * #################################################################################*/

            //Variationskombinationsliste konfigurieren
            this.lvVariationskombinationen.addSQLPK("tartikel.kEigenschaftKombi");
            this.lvVariationskombinationen.addSQLPK("ebay_item2Kombi.kItem");

            //SQL
            this.lvVariationskombinationen.setSQLFrame(@"#SELECT# 
                FROM ebay_item2kombi 
                LEFT JOIN tartikel ON ebay_item2kombi.kEigenschaftKombi = tartikel.kEigenschaftKombi
                LEFT JOIN (SELECT tartikel.kArtikel, myPrice = CASE WHEN fEbayPreis > 0 THEN fEbayPreis ELSE fVKBrutto END from tArtikel) ArtPreis on ArtPreis.kArtikel = tArtikel.kArtikel
                LEFT JOIN (SELECT tartikel.kArtikel, fBestand = CASE  
                             WHEN tArtikel.nIstVater > 0 THEN
                                 ISNULL(( SELECT SUM(art.nLagerbestand) FROM tArtikel art WHERE art.kVaterArtikel=tArtikel.kArtikel AND art.cLagerAktiv='Y'),0)  
                             WHEN tArtikel.kStueckliste > 0 AND tArtikel.cTeilbar='Y'  THEN
                                 ISNULL( ( SELECT MIN(art.nLagerbestand / sl.fAnzahl) FROM tStueckliste sl JOIN tartikel art  ON art.kArtikel = sl.kArtikel AND 
                                 tArtikel.kStueckliste = sl.kStueckliste AND art.cLagerAktiv='Y' AND art.cLagerKleinerNull <> 'Y' AND sl.fAnzahl <> 0  ), 
                                 ISNULL( ( SELECT MIN(art.nLagerbestand / sl.fAnzahl) FROM tStueckliste sl JOIN tartikel art  ON art.kArtikel = sl.kArtikel AND
                                 tArtikel.kStueckliste = sl.kStueckliste AND art.cLagerAktiv='Y' AND sl.fAnzahl <> 0  ),0 )) 
                             WHEN  tArtikel.kStueckliste > 0 AND tArtikel.cTeilbar!='Y'  THEN
                                 ISNULL( ( SELECT FLOOR(MIN(art.nLagerbestand / sl.fAnzahl)) FROM tStueckliste sl JOIN tartikel art  ON art.kArtikel = sl.kArtikel AND
                                 tArtikel.kStueckliste = sl.kStueckliste AND art.cLagerAktiv='Y'  AND art.cLagerKleinerNull <> 'Y' AND sl.fAnzahl <> 0  ), 
                                 ISNULL( ( SELECT FLOOR(MIN(art.nLagerbestand / sl.fAnzahl)) FROM tStueckliste sl JOIN tartikel art  ON art.kArtikel = sl.kArtikel AND
                                 tArtikel.kStueckliste = sl.kStueckliste AND art.cLagerAktiv='Y' AND sl.fAnzahl <> 0  ),0)) 
                             ELSE
                                 tArtikel.nLagerbestand
                         END from tArtikel) lBestand on lBestand.kArtikel = tArtikel.kArtikel
                #WHERE#           
                #GROUPBY#");


            //Hinzufügen der Ansicht
            //headers
            header = new List<talteNor.cylatroListViewHeader>();
            header.Add(new talteNor.cylatroListViewHeader(1, 0, "Name", "tartikel.cName", true, OrderBy.UP, false, true, 150, System.Windows.Forms.HorizontalAlignment.Left));
            {
                header.Add(new talteNor.cylatroListViewHeader(2, 1, "Artikelpreis", "ArtPreis.myPrice as Artikelpreis", true, OrderBy.UP, preis) { TextAlign=HorizontalAlignment.Right});
                talteNor.cylatroListViewEditableCell editCell = new talteNor.cylatroListViewEditableCellTextBox("real", "++", 0, mellaRel.defines.STD_EDITABLE_CELL_COLOR);
                {
                    editCell.SQL.Add(string.Format(@"UPDATE ebay_item2kombi SET fPreis = #INPUT# WHERE kItem = #ebay_item2Kombi.kItem# AND kEigenschaftKombi = #tartikel.kEigenschaftKombi#; {0};", cVarkombiInsert));
                }
                header.Add(new talteNor.cylatroListViewHeader(3, 2, "Preis", "ebay_item2kombi.fPreis", true, OrderBy.UP, editCell, preis) { TextAlign=HorizontalAlignment.Right });
                header.Add(new talteNor.cylatroListViewHeader(4, 3, "Verfügbar", "lBestand.fBestand as Bestand", true, OrderBy.UP, preis) { TextAlign=HorizontalAlignment.Right });
                editCell = new talteNor.cylatroListViewEditableCellTextBox("varchar", "0+", 5, mellaRel.defines.STD_EDITABLE_CELL_COLOR);
                {
                    editCell.SQL.Add(string.Format(@"UPDATE ebay_item2kombi 
                                        SET fAnzahl = CASE
				                            WHEN (#INPUT# < 0) THEN 0 
				                            ELSE #INPUT# 
			                                END
                                        WHERE ebay_item2kombi.kItem = #ebay_item2Kombi.kItem# 
                                        AND kEigenschaftKombi = #tartikel.kEigenschaftKombi#; {0};", cVarkombiInsert));
                }
                header.Add(new talteNor.cylatroListViewHeader(5, 4, "Menge", "ebay_item2kombi.fAnzahl as Quantity", true, OrderBy.UP, editCell) { TextAlign=HorizontalAlignment.Right });
            }

            //Farben
            colors = new List<talteNor.cylatroListViewColor>();
            col = new talteNor.cylatroListViewColor(1, 3, this.lvVariationskombinationen.ListViewID, "Variationskombinationsfarbe Preis", @"CASE
                                                     WHEN ebay_item2kombi.kItem IS NOT NULL THEN 1                                                        
                                                END AS colPink1");
            {
                col.addColor(new talteNor.cylatroListViewSubColorObject(1, mellaRel.defines.STD_EDITABLE_CELL_COLOR, "1", "Änderbar"));
            }
            colors.Add(col);
            col = new talteNor.cylatroListViewColor(2, 5, this.lvVariationskombinationen.ListViewID, "Variationskombinationsfarbe Anzahl", @"CASE
                                                     WHEN ebay_item2kombi.kItem IS NOT NULL THEN 1                                                        
                                                END AS colPink2");
            {
                col.addColor(new talteNor.cylatroListViewSubColorObject(1, mellaRel.defines.STD_EDITABLE_CELL_COLOR, "1", "Änderbar"));
            }
            colors.Add(col);

            this.lvVariationskombinationen.setListViewColors(colors);

            //Ende der Einstellungen für LVE
            this.lvVariationskombinationen.MultiSelect = false;
            this.lvVariationskombinationen.ListViewID = 25;
            this.lvVariationskombinationen.setListViewHeader(header, this.lvVariationskombinationen.ListViewID);
            this.lvVariationskombinationen.SettingsColumnAvailable = default(StructsAndEnums.SettingsColumn);
            this.lvVariationskombinationen.generateEnabledHeaders();
            this.lvVariationskombinationen.showHeaders();
        }


        private void fillAnzeigeFilter()
        {
            List<talteNor.cylatroFilterComboBoxItem> lAnzeigen = new List<cylatroFilterComboBoxItem>();
            lAnzeigen.Add(new cylatroFilterComboBoxItem("Alle Bestände", "-1"));
            lAnzeigen.Add(new cylatroFilterComboBoxItem("Wawi verfügbar >= eALaufend", ""));
            lAnzeigen[lAnzeigen.Count - 1].AddSQLWhere("jverfuegbar.verfuegbar >= jealaufend.eALauf");
            lAnzeigen.Add(new cylatroFilterComboBoxItem("Wawi verfügbar <= eALaufend", ""));
            lAnzeigen[lAnzeigen.Count - 1].AddSQLWhere("jverfuegbar.verfuegbar <= jealaufend.eALauf");
            foreach (talteNor.cylatroFilterComboBoxItem item in lAnzeigen)
            {
                this.cbAnzeigeFilter.Items.Add(item);
            }
            this.cbAnzeigeFilter.SelectedIndex = 0;
            this.lvLaufendeAngebote.addFilter(new talteNor.cylatroFilter(this.cbAnzeigeFilter));
        }

        #region events

        /// <summary>
        /// geklickt auf den ClearButton
        /// </summary>
        void tbFilter_ClearClicked(object sender, EventArgs e)
        {
            this.lvLaufendeAngebote.refreshData();
            this.lvVariationskombinationen.refreshData();

        }

        /// <summary>
        /// FILTER
        /// </summary>
        private void tbFilter_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            this.lvLaufendeAngebote.refreshData();
            //dadurch werden Variationskombinationen gelöscht
            this.lvVariationskombinationen.deleteAllFilters();
            this.lvVariationskombinationen.addFilter(new talteNor.cylatroFilter("ebay_item2kombi.kItem = -1"));
            this.lvVariationskombinationen.refreshData();
        }

        /// <summary>
        /// laufende Angebote
        /// </summary>
        private void lvLaufendeAngebote_SubItemClicked(object sender, privaNix.SubItemEventArgs e)
        {
            //get Variationswert
            Dictionary<string, string> d = this.lvLaufendeAngebote.getDataRow(e.Item.Index).getDictPK();
            if (d["ebay_item.nVariationenAktiv"] == "1")
            {
                this.lvLaufendeAngebote.setEditing(false);
                return;
            }

            privaNix.SubItemEndEditingEventArgs se = new privaNix.SubItemEndEditingEventArgs(e.Item, e.SubItem, this.lvLaufendeAngebote.ToString(), false);
            this.lvLaufendeAngebote.setSaveSubItemEventArgsWhileEditing(se);
            this.lvLaufendeAngebote.SubItemClickedInOurForm(sender, e, this);
        }

        private void lvLaufendeAngebote_SelectedIndexChanged(object sender, EventArgs e)
        {
            List<talteNor.cylatroDataRow> lSelectedRows = this.lvLaufendeAngebote.getSelectedRows();

            if (lSelectedRows.Count > 0)
            {
                int selindex = ((talteNor.cylatroListView)sender).SelectedIndices[0];
                lInt.Clear();

                for (int i = selindex - 5; i < selindex + 5; i++)
                {
                    if (i >= 0)
                    {
                        ListViewItem item = this.lvLaufendeAngebote.getLVI(i);
                        talteNor.cylatroDataRow row = this.lvLaufendeAngebote.getDataRow(i);
                        if(row != null && row.getPK("ebay_item.nVariationenAktiv") == "1")
                        {
                            lInt.Add(i);
                        }
                    }
                }

                this.lvLaufendeAngebote.ListNotEditableItems = lInt;
                //Artikel ID setzen
                this.oArtikelID = lSelectedRows[0].getPK();

                //Activating
                this.lvVariationskombinationen.deleteAllFilters();
                this.lvVariationskombinationen.addFilter(new talteNor.cylatroFilter(string.Format("ebay_item2kombi.kItem = '{0}'", lSelectedRows[0].getPK())));
                this.lvVariationskombinationen.refreshData();
            }
        }

        private void lvLaufendeAngebote_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            lInt.Clear();
            this.lvLaufendeAngebote.ListNotEditableItems = lInt;
        }

        //Variationskombiliste
        private void lvVariationskombinationen_SubItemClicked(object sender, privaNix.SubItemEventArgs e)
        {
            privaNix.SubItemEndEditingEventArgs se = new privaNix.SubItemEndEditingEventArgs(e.Item, e.SubItem, this.lvVariationskombinationen.ToString(), false);
            this.lvVariationskombinationen.setSaveSubItemEventArgsWhileEditing(se);
            this.lvVariationskombinationen.SubItemClickedInOurForm(sender, e, this);
        }
        #endregion


        private void btUpdate_Click(object sender, EventArgs e)
        {
            using (EbayLaufendeAngeboteAendernMassenupdate frm = new EbayLaufendeAngeboteAendernMassenupdate(iAnsicht))
            {
                DialogResult res = frm.ShowDialog(this);
            }
        }

        private void cylatroDialogFooter1_ClickedAbort(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cbAnzeigeFilter_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.lvLaufendeAngebote.addFilter(new talteNor.cylatroFilter(this.cbAnzeigeFilter));
            this.lvLaufendeAngebote.refreshData();
        }

        private void contextMenuStrip1_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            //das Kopierfeld muss immer als letztes entfernt werden
            if (contextMenuStrip1.Items[contextMenuStrip1.Items.Count - 1].Text.Contains("kopieren"))
            {
                contextMenuStrip1.Items.RemoveAt(contextMenuStrip1.Items.Count - 1); //entf den letzten Eintrag einmalig
            }
        }

        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == contextMenuStrip1.Items[contextMenuStrip1.Items.Count - 1])
            {
                //Kopieren
                if ((string)e.ClickedItem.Tag != string.Empty && (string)e.ClickedItem.Tag != null)
                {
                    try
                    {
                        Clipboard.SetText((string)e.ClickedItem.Tag);
                    }
                    catch (System.Runtime.InteropServices.ExternalException)
                    {
                    }
                }
            }
        }

        
    }
}
