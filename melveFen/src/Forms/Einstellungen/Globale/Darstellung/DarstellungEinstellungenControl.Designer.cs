using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using talteNor.Actions;

namespace melveFen.Forms.Einstellungen.Globale.Darstellung
{
    partial class DarstellungEinstellungenControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components = null;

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
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.DarstellungTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.gbAllgemein = new System.Windows.Forms.GroupBox();
            this.tlpAllgemein = new System.Windows.Forms.TableLayoutPanel();
            this.lblElementeMarktplatzansicht = new System.Windows.Forms.Label();
            this.cbMouseOverArtikelbilder = new System.Windows.Forms.CheckBox();
            this.lblAnzahlElementeVerkauf = new System.Windows.Forms.Label();
            this.lblElementeInVersandansicht = new System.Windows.Forms.Label();
            this.cbUseAlternatingRowColors = new System.Windows.Forms.CheckBox();
            this.nudElementeInVerkaufsansicht = new System.Windows.Forms.NumericUpDown();
            this.nudElementeInVersandansicht = new System.Windows.Forms.NumericUpDown();
            this.nudElementeInMarktplatzansicht = new System.Windows.Forms.NumericUpDown();
            this.nudElementeInZahlungsansicht = new System.Windows.Forms.NumericUpDown();
            this.lblElementeInZahlungsansicht = new System.Windows.Forms.Label();
            this.cbSerializeAllFilterPeriods = new System.Windows.Forms.CheckBox();
            this.gbMerkfunktionen = new System.Windows.Forms.GroupBox();
            this.MerkfunktionFlowlayout = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.cbMerkfunktionArtikelverwaltung = new System.Windows.Forms.CheckBox();
            this.cbMerkfunktionKundenverwaltung = new System.Windows.Forms.CheckBox();
            this.cbMerkfunktionAuftragsverwaltung = new System.Windows.Forms.CheckBox();
            this.cbMerkfunktionRechnungsverwaltung = new System.Windows.Forms.CheckBox();
            this.gbHtmlEditor = new System.Windows.Forms.GroupBox();
            this.HtmlOptionsTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.txtHtmlEditorCss1Url = new System.Windows.Forms.TextBox();
            this.lblCssUrl1 = new System.Windows.Forms.Label();
            this.txtHtmlEditorBaseUrl = new System.Windows.Forms.TextBox();
            this.lblBaseUrl = new System.Windows.Forms.Label();
            this.txtHtmlEditorCss2Url = new System.Windows.Forms.TextBox();
            this.lblCssUrl2 = new System.Windows.Forms.Label();
            this.gbHinweise = new System.Windows.Forms.GroupBox();
            this.tlpHinweise = new System.Windows.Forms.TableLayoutPanel();
            this.flpHinweiseButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnResetUserMessageBoxes = new System.Windows.Forms.Button();
            this.ToolTipProvider = new System.Windows.Forms.ToolTip(this.components);
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.DarstellungTableLayout.SuspendLayout();
            this.gbAllgemein.SuspendLayout();
            this.tlpAllgemein.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudElementeInVerkaufsansicht)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudElementeInVersandansicht)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudElementeInMarktplatzansicht)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudElementeInZahlungsansicht)).BeginInit();
            this.gbMerkfunktionen.SuspendLayout();
            this.MerkfunktionFlowlayout.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.gbHtmlEditor.SuspendLayout();
            this.HtmlOptionsTableLayout.SuspendLayout();
            this.gbHinweise.SuspendLayout();
            this.tlpHinweise.SuspendLayout();
            this.flpHinweiseButtons.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // DarstellungTableLayout
            // 
            this.DarstellungTableLayout.AutoScroll = true;
            this.DarstellungTableLayout.AutoSize = true;
            this.DarstellungTableLayout.ColumnCount = 2;
            this.DarstellungTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.DarstellungTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.DarstellungTableLayout.Controls.Add(this.gbAllgemein, 0, 0);
            this.DarstellungTableLayout.Controls.Add(this.gbMerkfunktionen, 1, 1);
            this.DarstellungTableLayout.Controls.Add(this.gbHtmlEditor, 0, 2);
            this.DarstellungTableLayout.Controls.Add(this.gbHinweise, 1, 0);
            this.DarstellungTableLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this.DarstellungTableLayout.Location = new System.Drawing.Point(0, 0);
            this.DarstellungTableLayout.Name = "DarstellungTableLayout";
            this.DarstellungTableLayout.RowCount = 3;
            this.DarstellungTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.DarstellungTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.DarstellungTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.DarstellungTableLayout.Size = new System.Drawing.Size(742, 361);
            this.DarstellungTableLayout.TabIndex = 0;
            // 
            // gbAllgemein
            // 
            this.gbAllgemein.AutoSize = true;
            this.gbAllgemein.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbAllgemein.Controls.Add(this.tlpAllgemein);
            this.gbAllgemein.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbAllgemein.Location = new System.Drawing.Point(3, 3);
            this.gbAllgemein.Name = "gbAllgemein";
            this.DarstellungTableLayout.SetRowSpan(this.gbAllgemein, 2);
            this.gbAllgemein.Size = new System.Drawing.Size(365, 189);
            this.gbAllgemein.TabIndex = 0;
            this.gbAllgemein.TabStop = false;
            this.gbAllgemein.Text = "Allgemeine Anzeigeeinstellungen";
            // 
            // tlpAllgemein
            // 
            this.tlpAllgemein.AutoSize = true;
            this.tlpAllgemein.ColumnCount = 2;
            this.tlpAllgemein.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpAllgemein.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpAllgemein.Controls.Add(this.flowLayoutPanel3, 0, 7);
            this.tlpAllgemein.Controls.Add(this.flowLayoutPanel2, 0, 7);
            this.tlpAllgemein.Controls.Add(this.flowLayoutPanel4, 0, 8);
            this.tlpAllgemein.Controls.Add(this.flowLayoutPanel5, 0, 9);
            this.tlpAllgemein.Controls.Add(this.cbMouseOverArtikelbilder, 0, 1);
            this.tlpAllgemein.Controls.Add(this.cbUseAlternatingRowColors, 0, 0);
            this.tlpAllgemein.Controls.Add(this.cbSerializeAllFilterPeriods, 0, 2);
            this.tlpAllgemein.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAllgemein.Location = new System.Drawing.Point(3, 16);
            this.tlpAllgemein.Name = "tlpAllgemein";
            this.tlpAllgemein.RowCount = 7;
            this.tlpAllgemein.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAllgemein.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAllgemein.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAllgemein.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAllgemein.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAllgemein.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAllgemein.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAllgemein.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAllgemein.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAllgemein.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAllgemein.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAllgemein.Size = new System.Drawing.Size(359, 170);
            this.tlpAllgemein.TabIndex = 0;
            // 
            // lblElementeMarktplatzansicht
            // 
            this.lblElementeMarktplatzansicht.AutoSize = true;
            this.lblElementeMarktplatzansicht.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblElementeMarktplatzansicht.Location = new System.Drawing.Point(74, 0);
            this.lblElementeMarktplatzansicht.Name = "lblElementeMarktplatzansicht";
            this.lblElementeMarktplatzansicht.Size = new System.Drawing.Size(194, 20);
            this.lblElementeMarktplatzansicht.TabIndex = 8;
            this.lblElementeMarktplatzansicht.Text = "Elemente in Marktplatzansicht anzeigen";
            this.lblElementeMarktplatzansicht.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbMouseOverArtikelbilder
            // 
            this.cbMouseOverArtikelbilder.AutoSize = true;
            this.tlpAllgemein.SetColumnSpan(this.cbMouseOverArtikelbilder, 2);
            this.cbMouseOverArtikelbilder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbMouseOverArtikelbilder.Location = new System.Drawing.Point(3, 26);
            this.cbMouseOverArtikelbilder.Name = "cbMouseOverArtikelbilder";
            this.cbMouseOverArtikelbilder.Size = new System.Drawing.Size(353, 17);
            this.cbMouseOverArtikelbilder.TabIndex = 1;
            this.cbMouseOverArtikelbilder.Text = "Bilder in Artikelverwaltung bei \"Mouse over\" anzeigen";
            this.cbMouseOverArtikelbilder.UseVisualStyleBackColor = true;
            // 
            // lblAnzahlElementeVerkauf
            // 
            this.lblAnzahlElementeVerkauf.AutoSize = true;
            this.lblAnzahlElementeVerkauf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAnzahlElementeVerkauf.Location = new System.Drawing.Point(74, 0);
            this.lblAnzahlElementeVerkauf.Name = "lblAnzahlElementeVerkauf";
            this.lblAnzahlElementeVerkauf.Size = new System.Drawing.Size(187, 20);
            this.lblAnzahlElementeVerkauf.TabIndex = 4;
            this.lblAnzahlElementeVerkauf.Text = "Elemente in Verkaufsansicht anzeigen";
            this.lblAnzahlElementeVerkauf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblElementeInVersandansicht
            // 
            this.lblElementeInVersandansicht.AutoSize = true;
            this.lblElementeInVersandansicht.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblElementeInVersandansicht.Location = new System.Drawing.Point(74, 0);
            this.lblElementeInVersandansicht.Name = "lblElementeInVersandansicht";
            this.lblElementeInVersandansicht.Size = new System.Drawing.Size(184, 20);
            this.lblElementeInVersandansicht.TabIndex = 6;
            this.lblElementeInVersandansicht.Text = "Elemente in Versandansicht anzeigen";
            this.lblElementeInVersandansicht.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbUseAlternatingRowColors
            // 
            this.cbUseAlternatingRowColors.AutoSize = true;
            this.tlpAllgemein.SetColumnSpan(this.cbUseAlternatingRowColors, 2);
            this.cbUseAlternatingRowColors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbUseAlternatingRowColors.Location = new System.Drawing.Point(3, 3);
            this.cbUseAlternatingRowColors.Name = "cbUseAlternatingRowColors";
            this.cbUseAlternatingRowColors.Size = new System.Drawing.Size(353, 17);
            this.cbUseAlternatingRowColors.TabIndex = 0;
            this.cbUseAlternatingRowColors.Text = "Alternierende Farben in Listenansichten verwenden";
            this.ToolTipProvider.SetToolTip(this.cbUseAlternatingRowColors, "Wenn das Häkchen gesetzt ist, werden in allen Listenansichten Zeilen in abwechselnden Farben zur Übersichtlichkeit dargestellt.");
            this.cbUseAlternatingRowColors.UseVisualStyleBackColor = true;
            // 
            // nudElementeInVerkaufsansicht
            // 
            this.nudElementeInVerkaufsansicht.AutoSize = true;
            this.nudElementeInVerkaufsansicht.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudElementeInVerkaufsansicht.Location = new System.Drawing.Point(0, 0);
            this.nudElementeInVerkaufsansicht.Margin = new System.Windows.Forms.Padding(0);
            this.nudElementeInVerkaufsansicht.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.nudElementeInVerkaufsansicht.Name = "nudElementeInVerkaufsansicht";
            this.nudElementeInVerkaufsansicht.Size = new System.Drawing.Size(71, 20);
            this.nudElementeInVerkaufsansicht.TabIndex = 3;
            // 
            // nudElementeInVersandansicht
            // 
            this.nudElementeInVersandansicht.AutoSize = true;
            this.nudElementeInVersandansicht.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudElementeInVersandansicht.Location = new System.Drawing.Point(0, 0);
            this.nudElementeInVersandansicht.Margin = new System.Windows.Forms.Padding(0);
            this.nudElementeInVersandansicht.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.nudElementeInVersandansicht.Name = "nudElementeInVersandansicht";
            this.nudElementeInVersandansicht.Size = new System.Drawing.Size(71, 20);
            this.nudElementeInVersandansicht.TabIndex = 5;
            // 
            // nudElementeInMarktplatzansicht
            // 
            this.nudElementeInMarktplatzansicht.AutoSize = true;
            this.nudElementeInMarktplatzansicht.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudElementeInMarktplatzansicht.Location = new System.Drawing.Point(0, 0);
            this.nudElementeInMarktplatzansicht.Margin = new System.Windows.Forms.Padding(0);
            this.nudElementeInMarktplatzansicht.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.nudElementeInMarktplatzansicht.Name = "nudElementeInMarktplatzansicht";
            this.nudElementeInMarktplatzansicht.Size = new System.Drawing.Size(71, 20);
            this.nudElementeInMarktplatzansicht.TabIndex = 7;
            // 
            // nudElementeInZahlungsansicht
            // 
            this.nudElementeInZahlungsansicht.AutoSize = true;
            this.nudElementeInZahlungsansicht.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudElementeInZahlungsansicht.Location = new System.Drawing.Point(0, 0);
            this.nudElementeInZahlungsansicht.Margin = new System.Windows.Forms.Padding(0);
            this.nudElementeInZahlungsansicht.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.nudElementeInZahlungsansicht.Name = "nudElementeInZahlungsansicht";
            this.nudElementeInZahlungsansicht.Size = new System.Drawing.Size(71, 20);
            this.nudElementeInZahlungsansicht.TabIndex = 9;
            // 
            // lblElementeInZahlungsansicht
            // 
            this.lblElementeInZahlungsansicht.AutoSize = true;
            this.lblElementeInZahlungsansicht.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblElementeInZahlungsansicht.Location = new System.Drawing.Point(74, 0);
            this.lblElementeInZahlungsansicht.Name = "lblElementeInZahlungsansicht";
            this.lblElementeInZahlungsansicht.Size = new System.Drawing.Size(189, 20);
            this.lblElementeInZahlungsansicht.TabIndex = 10;
            this.lblElementeInZahlungsansicht.Text = "Elemente in Zahlungsansicht anzeigen";
            this.lblElementeInZahlungsansicht.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSerializeAllFilterPeriods
            // 
            this.cbSerializeAllFilterPeriods.AutoSize = true;
            this.tlpAllgemein.SetColumnSpan(this.cbSerializeAllFilterPeriods, 2);
            this.cbSerializeAllFilterPeriods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbSerializeAllFilterPeriods.Location = new System.Drawing.Point(3, 49);
            this.cbSerializeAllFilterPeriods.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.cbSerializeAllFilterPeriods.Name = "cbSerializeAllFilterPeriods";
            this.cbSerializeAllFilterPeriods.Size = new System.Drawing.Size(353, 17);
            this.cbSerializeAllFilterPeriods.TabIndex = 2;
            this.cbSerializeAllFilterPeriods.Text = "Filtereinstellungen auch für Zeiträume von mehr als 90 Tagen merken";
            this.cbSerializeAllFilterPeriods.UseVisualStyleBackColor = true;
            // 
            // gbMerkfunktionen
            // 
            this.gbMerkfunktionen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbMerkfunktionen.AutoSize = true;
            this.gbMerkfunktionen.Controls.Add(this.MerkfunktionFlowlayout);
            this.gbMerkfunktionen.Location = new System.Drawing.Point(374, 88);
            this.gbMerkfunktionen.Name = "gbMerkfunktionen";
            this.gbMerkfunktionen.Size = new System.Drawing.Size(365, 48);
            this.gbMerkfunktionen.TabIndex = 2;
            this.gbMerkfunktionen.TabStop = false;
            this.gbMerkfunktionen.Text = "Merkfunktion in Übersichten aktivieren";
            this.gbMerkfunktionen.Visible = false;
            // 
            // MerkfunktionFlowlayout
            // 
            this.MerkfunktionFlowlayout.AutoSize = true;
            this.MerkfunktionFlowlayout.Controls.Add(this.flowLayoutPanel1);
            this.MerkfunktionFlowlayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MerkfunktionFlowlayout.Location = new System.Drawing.Point(3, 16);
            this.MerkfunktionFlowlayout.Name = "MerkfunktionFlowlayout";
            this.MerkfunktionFlowlayout.Size = new System.Drawing.Size(359, 29);
            this.MerkfunktionFlowlayout.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.cbMerkfunktionArtikelverwaltung);
            this.flowLayoutPanel1.Controls.Add(this.cbMerkfunktionKundenverwaltung);
            this.flowLayoutPanel1.Controls.Add(this.cbMerkfunktionAuftragsverwaltung);
            this.flowLayoutPanel1.Controls.Add(this.cbMerkfunktionRechnungsverwaltung);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(312, 23);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // cbMerkfunktionArtikelverwaltung
            // 
            this.cbMerkfunktionArtikelverwaltung.Location = new System.Drawing.Point(5, 3);
            this.cbMerkfunktionArtikelverwaltung.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.cbMerkfunktionArtikelverwaltung.Name = "cbMerkfunktionArtikelverwaltung";
            this.cbMerkfunktionArtikelverwaltung.Size = new System.Drawing.Size(55, 17);
            this.cbMerkfunktionArtikelverwaltung.TabIndex = 0;
            this.cbMerkfunktionArtikelverwaltung.Text = "Artikel";
            this.ToolTipProvider.SetToolTip(this.cbMerkfunktionArtikelverwaltung, "Die Auswahl in der Produktübersicht bleibt nach dem Wechsel der Maske erhalten.");
            this.cbMerkfunktionArtikelverwaltung.UseVisualStyleBackColor = true;
            // 
            // cbMerkfunktionKundenverwaltung
            // 
            this.cbMerkfunktionKundenverwaltung.Location = new System.Drawing.Point(70, 3);
            this.cbMerkfunktionKundenverwaltung.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.cbMerkfunktionKundenverwaltung.Name = "cbMerkfunktionKundenverwaltung";
            this.cbMerkfunktionKundenverwaltung.Size = new System.Drawing.Size(63, 17);
            this.cbMerkfunktionKundenverwaltung.TabIndex = 1;
            this.cbMerkfunktionKundenverwaltung.Text = "Kunden";
            this.ToolTipProvider.SetToolTip(this.cbMerkfunktionKundenverwaltung, "Die Auswahl in der Kundenübersicht bleibt nach dem Wechsel der Maske erhalten.");
            this.cbMerkfunktionKundenverwaltung.UseVisualStyleBackColor = true;
            // 
            // cbMerkfunktionAuftragsverwaltung
            // 
            this.cbMerkfunktionAuftragsverwaltung.Location = new System.Drawing.Point(143, 3);
            this.cbMerkfunktionAuftragsverwaltung.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.cbMerkfunktionAuftragsverwaltung.Name = "cbMerkfunktionAuftragsverwaltung";
            this.cbMerkfunktionAuftragsverwaltung.Size = new System.Drawing.Size(66, 17);
            this.cbMerkfunktionAuftragsverwaltung.TabIndex = 2;
            this.cbMerkfunktionAuftragsverwaltung.Text = "Aufträge";
            this.ToolTipProvider.SetToolTip(this.cbMerkfunktionAuftragsverwaltung, "Die Auswahl in der Auftragsübersicht bleibt nach dem Wechsel der Maske erhalten.");
            this.cbMerkfunktionAuftragsverwaltung.UseVisualStyleBackColor = true;
            // 
            // cbMerkfunktionRechnungsverwaltung
            // 
            this.cbMerkfunktionRechnungsverwaltung.Location = new System.Drawing.Point(219, 3);
            this.cbMerkfunktionRechnungsverwaltung.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.cbMerkfunktionRechnungsverwaltung.Name = "cbMerkfunktionRechnungsverwaltung";
            this.cbMerkfunktionRechnungsverwaltung.Size = new System.Drawing.Size(88, 17);
            this.cbMerkfunktionRechnungsverwaltung.TabIndex = 3;
            this.cbMerkfunktionRechnungsverwaltung.Text = "Rechnungen";
            this.ToolTipProvider.SetToolTip(this.cbMerkfunktionRechnungsverwaltung, "Die Auswahl in der Rechnungsübersicht bleibt nach dem Wechsel der Maske erhalten.");
            this.cbMerkfunktionRechnungsverwaltung.UseVisualStyleBackColor = true;
            // 
            // gbHtmlEditor
            // 
            this.gbHtmlEditor.AutoSize = true;
            this.gbHtmlEditor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DarstellungTableLayout.SetColumnSpan(this.gbHtmlEditor, 2);
            this.gbHtmlEditor.Controls.Add(this.HtmlOptionsTableLayout);
            this.gbHtmlEditor.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbHtmlEditor.Location = new System.Drawing.Point(3, 198);
            this.gbHtmlEditor.MinimumSize = new System.Drawing.Size(0, 157);
            this.gbHtmlEditor.Name = "gbHtmlEditor";
            this.gbHtmlEditor.Size = new System.Drawing.Size(736, 160);
            this.gbHtmlEditor.TabIndex = 3;
            this.gbHtmlEditor.TabStop = false;
            this.gbHtmlEditor.Text = "HTML-Editor";
            // 
            // HtmlOptionsTableLayout
            // 
            this.HtmlOptionsTableLayout.AutoSize = true;
            this.HtmlOptionsTableLayout.ColumnCount = 1;
            this.HtmlOptionsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.HtmlOptionsTableLayout.Controls.Add(this.txtHtmlEditorCss1Url, 0, 3);
            this.HtmlOptionsTableLayout.Controls.Add(this.lblCssUrl1, 0, 2);
            this.HtmlOptionsTableLayout.Controls.Add(this.txtHtmlEditorBaseUrl, 0, 1);
            this.HtmlOptionsTableLayout.Controls.Add(this.lblBaseUrl, 0, 0);
            this.HtmlOptionsTableLayout.Controls.Add(this.txtHtmlEditorCss2Url, 0, 5);
            this.HtmlOptionsTableLayout.Controls.Add(this.lblCssUrl2, 0, 4);
            this.HtmlOptionsTableLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this.HtmlOptionsTableLayout.Location = new System.Drawing.Point(3, 16);
            this.HtmlOptionsTableLayout.Name = "HtmlOptionsTableLayout";
            this.HtmlOptionsTableLayout.RowCount = 6;
            this.HtmlOptionsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.HtmlOptionsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.HtmlOptionsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.HtmlOptionsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.HtmlOptionsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.HtmlOptionsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.HtmlOptionsTableLayout.Size = new System.Drawing.Size(730, 141);
            this.HtmlOptionsTableLayout.TabIndex = 0;
            // 
            // txtHtmlEditorCss1Url
            // 
            this.txtHtmlEditorCss1Url.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHtmlEditorCss1Url.Location = new System.Drawing.Point(1, 59);
            this.txtHtmlEditorCss1Url.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.txtHtmlEditorCss1Url.Name = "txtHtmlEditorCss1Url";
            this.txtHtmlEditorCss1Url.Size = new System.Drawing.Size(728, 20);
            this.txtHtmlEditorCss1Url.TabIndex = 3;
            // 
            // lblCssUrl1
            // 
            this.lblCssUrl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCssUrl1.AutoSize = true;
            this.lblCssUrl1.Location = new System.Drawing.Point(3, 46);
            this.lblCssUrl1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblCssUrl1.Name = "lblCssUrl1";
            this.lblCssUrl1.Size = new System.Drawing.Size(62, 13);
            this.lblCssUrl1.TabIndex = 2;
            this.lblCssUrl1.Text = "CSS-URL1:";
            // 
            // txtHtmlEditorBaseUrl
            // 
            this.txtHtmlEditorBaseUrl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHtmlEditorBaseUrl.Location = new System.Drawing.Point(1, 19);
            this.txtHtmlEditorBaseUrl.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.txtHtmlEditorBaseUrl.Name = "txtHtmlEditorBaseUrl";
            this.txtHtmlEditorBaseUrl.Size = new System.Drawing.Size(728, 20);
            this.txtHtmlEditorBaseUrl.TabIndex = 1;
            // 
            // lblBaseUrl
            // 
            this.lblBaseUrl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBaseUrl.AutoSize = true;
            this.lblBaseUrl.Location = new System.Drawing.Point(3, 6);
            this.lblBaseUrl.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblBaseUrl.Name = "lblBaseUrl";
            this.lblBaseUrl.Size = new System.Drawing.Size(60, 13);
            this.lblBaseUrl.TabIndex = 0;
            this.lblBaseUrl.Text = "Basis-URL:";
            // 
            // txtHtmlEditorCss2Url
            // 
            this.txtHtmlEditorCss2Url.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHtmlEditorCss2Url.Location = new System.Drawing.Point(1, 99);
            this.txtHtmlEditorCss2Url.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.txtHtmlEditorCss2Url.Name = "txtHtmlEditorCss2Url";
            this.txtHtmlEditorCss2Url.Size = new System.Drawing.Size(728, 20);
            this.txtHtmlEditorCss2Url.TabIndex = 5;
            // 
            // lblCssUrl2
            // 
            this.lblCssUrl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCssUrl2.AutoSize = true;
            this.lblCssUrl2.Location = new System.Drawing.Point(3, 86);
            this.lblCssUrl2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblCssUrl2.Name = "lblCssUrl2";
            this.lblCssUrl2.Size = new System.Drawing.Size(62, 13);
            this.lblCssUrl2.TabIndex = 4;
            this.lblCssUrl2.Text = "CSS-URL2:";
            // 
            // gbHinweise
            // 
            this.gbHinweise.AutoSize = true;
            this.gbHinweise.Controls.Add(this.tlpHinweise);
            this.gbHinweise.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbHinweise.Location = new System.Drawing.Point(374, 3);
            this.gbHinweise.Name = "gbHinweise";
            this.gbHinweise.Size = new System.Drawing.Size(365, 79);
            this.gbHinweise.TabIndex = 1;
            this.gbHinweise.TabStop = false;
            this.gbHinweise.Text = "Hinweise";
            // 
            // tlpHinweise
            // 
            this.tlpHinweise.AutoSize = true;
            this.tlpHinweise.ColumnCount = 2;
            this.tlpHinweise.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpHinweise.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpHinweise.Controls.Add(this.flpHinweiseButtons, 0, 0);
            this.tlpHinweise.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpHinweise.Location = new System.Drawing.Point(3, 16);
            this.tlpHinweise.Name = "tlpHinweise";
            this.tlpHinweise.RowCount = 2;
            this.tlpHinweise.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpHinweise.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpHinweise.Size = new System.Drawing.Size(359, 60);
            this.tlpHinweise.TabIndex = 0;
            // 
            // flpHinweiseButtons
            // 
            this.flpHinweiseButtons.AutoSize = true;
            this.flpHinweiseButtons.Controls.Add(this.btnResetUserMessageBoxes);
            this.flpHinweiseButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpHinweiseButtons.Location = new System.Drawing.Point(3, 3);
            this.flpHinweiseButtons.Name = "flpHinweiseButtons";
            this.flpHinweiseButtons.Size = new System.Drawing.Size(280, 54);
            this.flpHinweiseButtons.TabIndex = 1;
            // 
            // btnResetUserMessageBoxes
            // 
            this.btnResetUserMessageBoxes.AutoSize = true;
            this.btnResetUserMessageBoxes.Location = new System.Drawing.Point(3, 3);
            this.btnResetUserMessageBoxes.Name = "btnResetUserMessageBoxes";
            this.btnResetUserMessageBoxes.Size = new System.Drawing.Size(274, 48);
            this.btnResetUserMessageBoxes.TabIndex = 0;
            this.btnResetUserMessageBoxes.Text = "Deaktivierte Meldungen wieder anzeigen";
            this.ToolTipProvider.SetToolTip(this.btnResetUserMessageBoxes, "Alle Meldungen, die über die Option \'Diese Meldung nicht mehr anzeigen\' bis zum K" +
        "lick auf diese Schaltfläche deaktiviert wurden, werden wieder angezeigt.");
            this.btnResetUserMessageBoxes.UseVisualStyleBackColor = true;
            // 
            // ToolTipProvider
            // 
            this.ToolTipProvider.AutoPopDelay = 5000;
            this.ToolTipProvider.InitialDelay = 200;
            this.ToolTipProvider.ReshowDelay = 100;
            this.ToolTipProvider.ShowAlways = true;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.tlpAllgemein.SetColumnSpan(this.flowLayoutPanel2, 2);
            this.flowLayoutPanel2.Controls.Add(this.nudElementeInVerkaufsansicht);
            this.flowLayoutPanel2.Controls.Add(this.lblAnzahlElementeVerkauf);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 95);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(353, 20);
            this.flowLayoutPanel2.TabIndex = 1;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AutoSize = true;
            this.tlpAllgemein.SetColumnSpan(this.flowLayoutPanel3, 2);
            this.flowLayoutPanel3.Controls.Add(this.nudElementeInVersandansicht);
            this.flowLayoutPanel3.Controls.Add(this.lblElementeInVersandansicht);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 69);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(353, 20);
            this.flowLayoutPanel3.TabIndex = 5;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.AutoSize = true;
            this.tlpAllgemein.SetColumnSpan(this.flowLayoutPanel4, 2);
            this.flowLayoutPanel4.Controls.Add(this.nudElementeInMarktplatzansicht);
            this.flowLayoutPanel4.Controls.Add(this.lblElementeMarktplatzansicht);
            this.flowLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel4.Location = new System.Drawing.Point(3, 121);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(353, 20);
            this.flowLayoutPanel4.TabIndex = 11;
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.AutoSize = true;
            this.tlpAllgemein.SetColumnSpan(this.flowLayoutPanel5, 2);
            this.flowLayoutPanel5.Controls.Add(this.nudElementeInZahlungsansicht);
            this.flowLayoutPanel5.Controls.Add(this.lblElementeInZahlungsansicht);
            this.flowLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel5.Location = new System.Drawing.Point(3, 147);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(353, 20);
            this.flowLayoutPanel5.TabIndex = 12;
            // 
            // DarstellungEinstellungenControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.Controls.Add(this.DarstellungTableLayout);
            this.Name = "DarstellungEinstellungenControl";
            this.Size = new System.Drawing.Size(742, 379);
            this.DarstellungTableLayout.ResumeLayout(false);
            this.DarstellungTableLayout.PerformLayout();
            this.gbAllgemein.ResumeLayout(false);
            this.gbAllgemein.PerformLayout();
            this.tlpAllgemein.ResumeLayout(false);
            this.tlpAllgemein.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudElementeInVerkaufsansicht)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudElementeInVersandansicht)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudElementeInMarktplatzansicht)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudElementeInZahlungsansicht)).EndInit();
            this.gbMerkfunktionen.ResumeLayout(false);
            this.gbMerkfunktionen.PerformLayout();
            this.MerkfunktionFlowlayout.ResumeLayout(false);
            this.MerkfunktionFlowlayout.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.gbHtmlEditor.ResumeLayout(false);
            this.gbHtmlEditor.PerformLayout();
            this.HtmlOptionsTableLayout.ResumeLayout(false);
            this.HtmlOptionsTableLayout.PerformLayout();
            this.gbHinweise.ResumeLayout(false);
            this.gbHinweise.PerformLayout();
            this.tlpHinweise.ResumeLayout(false);
            this.tlpHinweise.PerformLayout();
            this.flpHinweiseButtons.ResumeLayout(false);
            this.flpHinweiseButtons.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TableLayoutPanel DarstellungTableLayout;
        private GroupBox gbAllgemein;
        private CheckBox cbMouseOverArtikelbilder;
        private CheckBox cbUseAlternatingRowColors;
        private ToolTip ToolTipProvider;
        private GroupBox gbHtmlEditor;
        private TableLayoutPanel HtmlOptionsTableLayout;
        private TextBox txtHtmlEditorCss1Url;
        private Label lblCssUrl1;
        private TextBox txtHtmlEditorBaseUrl;
        private Label lblBaseUrl;
        private TextBox txtHtmlEditorCss2Url;
        private Label lblCssUrl2;
        private Label lblElementeMarktplatzansicht;
        private Label lblElementeInVersandansicht;
        private Label lblAnzahlElementeVerkauf;
        private TableLayoutPanel tlpAllgemein;
        private NumericUpDown nudElementeInVerkaufsansicht;
        private NumericUpDown nudElementeInVersandansicht;
        private NumericUpDown nudElementeInMarktplatzansicht;
        private NumericUpDown nudElementeInZahlungsansicht;
        private Label lblElementeInZahlungsansicht;
        private CheckBox cbSerializeAllFilterPeriods;
        private GroupBox gbHinweise;
        private TableLayoutPanel tlpHinweise;
        private FlowLayoutPanel flpHinweiseButtons;
        private Button btnResetUserMessageBoxes;
        private GroupBox gbMerkfunktionen;
        private FlowLayoutPanel MerkfunktionFlowlayout;
        private FlowLayoutPanel flowLayoutPanel1;
        private CheckBox cbMerkfunktionArtikelverwaltung;
        private CheckBox cbMerkfunktionKundenverwaltung;
        private CheckBox cbMerkfunktionAuftragsverwaltung;
        private CheckBox cbMerkfunktionRechnungsverwaltung;
        private FlowLayoutPanel flowLayoutPanel5;
        private FlowLayoutPanel flowLayoutPanel4;
        private FlowLayoutPanel flowLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel3;
        private readonly SimpleAction _resetUserMessageBoxesAction = new SimpleAction();
    }
}
