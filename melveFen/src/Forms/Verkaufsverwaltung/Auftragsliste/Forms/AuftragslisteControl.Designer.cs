using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using talteNor;
using privaNix;

namespace melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Forms
{
    

    public partial class AuftragslisteControl : cylatroUserControl
    {
        private void InitializeComponent()
        {
            components = new Container();
            tlpMain = new TableLayoutPanel();
            FilterControl = new FilterControl();
            spSplitter = new SplitContainer();
            tlpAufträge = new TableLayoutPanel();
            tlpMenü = new TableLayoutPanel();
            flpButtons = new FlowLayoutPanel();
            btnAuftrag = new SplitButton(components);
            cmsAuftrag = new ContextMenuStrip(components);
            tsmiBearbeiten = new ToolStripMenuItem();
            tsmiRechnungsadresseBearbeiten = new ToolStripMenuItem();
            tsmiLieferadresseBearbeiten = new ToolStripMenuItem();
            auftragImSellerCentralÖffnenToolStripMenuItem = new ToolStripMenuItem();
            tsmiDuplizieren = new ToolStripMenuItem();
            tsmiDuplizierenAlsAngebot = new ToolStripMenuItem();
            tsmiDuplizierenAlsAuftrag = new ToolStripMenuItem();
            tsmiDuplizierenAlsAbonnement = new ToolStripMenuItem();
            tsmiBearbeiterWechseln = new ToolStripMenuItem();
            tsmiLöschen = new ToolStripMenuItem();
            tsmiRetoureErstellen = new ToolStripMenuItem();
            tsmiRetoureOeffnen = new ToolStripMenuItem();
            tsmiOhneVersandAbschließen = new ToolStripMenuItem();
            tsmiZurückhalten = new ToolStripMenuItem();
            cmsZurueckhalten = new melveFen.Forms.Versand.Rueckhaltegrund.Controls.RueckhaltegrundMenuStrip(components);
            tsmiPrioritaet = new ToolStripMenuItem();
            cmsPrioritaet = new melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Prioritaet.PrioritaetMenuStrip(components);
            tsmiWMSLieferoptionen = new ToolStripMenuItem();
            tsmiWMSSperren = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            tsmiWMSVorkommissionieren = new ToolStripMenuItem();
            tsmiWMSTeilliefern = new ToolStripMenuItem();
            tsmiWiederkehrenderAuftrag = new ToolStripMenuItem();
            tsmiFarbe = new ToolStripMenuItem();
            cmsFarbe = new ContextMenuStrip(components);
            tsmiFarbeEntfernen = new ToolStripMenuItem();
            auftragFürRechnungserstellungFreigebenToolStripMenuItem = new ToolStripMenuItem();
            tsmiSteuerschlüsselAktualisieren = new ToolStripMenuItem();
            tsmiAuftragSplitten = new ToolStripMenuItem();
            tsmiOffeneAuftragsmengeInNeuenAuftragTeilenOhneVersandposition = new ToolStripMenuItem();
            tsmiOffeneAuftragsmengeInNeuenAuftragTeilenMitVersandposition = new ToolStripMenuItem();
            tsmiOffeneAuftragsmengeInNeuenAuftragTeilenManuell = new ToolStripMenuItem();
            tsmiAuftragEckdatenBerechnen = new ToolStripMenuItem();
            tsmiListViewAuftrag = new ToolStripMenuItem();
            btnAusgabe = new melveFen.Forms.Ausgabe.Controls.AusgabeControl();
            btnMain = new SplitButton(components);
            splitButton1 = new SplitButton(components);
            btnKunde = new SplitButton(components);
            cmsKunde = new ContextMenuStrip(components);
            tsmiKundeÖffnen = new ToolStripMenuItem();
            tsmiLieferadresseKopieren = new ToolStripMenuItem();
            tsmiRechnungsadresseKopieren = new ToolStripMenuItem();
            tsmiAlleNachrichten = new ToolStripMenuItem();
            tsmiKundenstatistik = new ToolStripMenuItem();
            tsmiListViewKunde = new ToolStripMenuItem();
            btnRechnungErstellen = new SplitButton(components);
            cmsRechnungErstellen = new ContextMenuStrip(components);
            tsmiRechnungErstellenMitVorschau = new ToolStripMenuItem();
            tsmiRechnungErstellenOhneVorschau = new ToolStripMenuItem();
            tsmiRechnungErstellenMitAusgabe = new ToolStripMenuItem();
            tsmiRechnungErstellen = new ToolStripMenuItem();
            btnSofortauftrag = new Button();
            btnZusammenfassen = new Button();
            btnZahlung = new Button();
            btnAusliefern = new Button();
            btnSchnellversand = new SplitButton(components);
            btnVersandinfo = new Button();
            btnStorno = new SplitButton(components);
            cmsStorno = new ContextMenuStrip(components);
            tsmiStornieren = new ToolStripMenuItem();
            tsmiStornierenAusgangszahlung = new ToolStripMenuItem();
            tsmiStornoLöschen = new ToolStripMenuItem();
            tsmiStorno = new ToolStripMenuItem();
            btnNachrichtAnKundeSenden = new Button();
            btnAufEinkaufslisteSetzen = new SplitButton(components);
            cmsAufEinkaufslisteSetzen = new ContextMenuStrip(components);
            tsmiFehlbestandAufEinkaufslisteSetzenToolStripMenuItem = new ToolStripMenuItem();
            tsmiAuftragAufEinkaufslisteSetzenToolStripMenuItem = new ToolStripMenuItem();
            tsmiOffeneAuftragsmengeAufEinkaufsliste = new ToolStripMenuItem();
            aufEinkaufslisteSetzenToolStripMenuItem = new ToolStripMenuItem();
            btnGutscheineErneutAusgeben = new Button();
            btnWorkflow = new WorkflowSplitButtonAuftrag(components);
            cmsWorkflow = new ContextMenuStrip(components);
            tlpInfo = new TableLayoutPanel();
            lblStatus = new Label();
            lblSumme = new Label();
            splitContainer1 = new SplitContainer();
            lvAufträge = new CYLATRO.Common.Forms.ListView.DataListView();
            cmsAuftragListView = new ContextMenuStrip(components);
            tsmiListViewZusammenfassen = new ToolStripMenuItem();
            tsmiListViewZahlung = new ToolStripMenuItem();
            tsmiListViewAusliefern = new ToolStripMenuItem();
            tsmiListViewSchnellversand = new ToolStripMenuItem();
            tsmiVersandinfo = new ToolStripMenuItem();
            tsmiNachrichtSenden = new ToolStripMenuItem();
            tsmiGutscheineErneutAusgeben = new ToolStripMenuItem();
            tlpDetails = new TableLayoutPanel();
            ctrlHinweise = new AuftragHinweiseControl();
            tabControlPositionen = new TabControl();
            tabPagePositionen = new TabPage();
            tvPositionen = new CYLATRO.Common.Forms.ListView.DataTreeView();
            cmsPositionen = new ContextMenuStrip(components);
            tsmiArtikelÖffnen = new ToolStripMenuItem();
            tsmiArtikelAufEinkaufsliste = new ToolStripMenuItem();
            tabPageCustomerSql = new TabPage();
            elementHostCustomerSql = new System.Windows.Forms.Integration.ElementHost();
            this.tlpMain.SuspendLayout();
            ((ISupportInitialize)this.spSplitter).BeginInit();
            this.spSplitter.Panel1.SuspendLayout();
            this.spSplitter.Panel2.SuspendLayout();
            this.spSplitter.SuspendLayout();
            this.tlpAufträge.SuspendLayout();
            this.tlpMenü.SuspendLayout();
            this.flpButtons.SuspendLayout();
            this.cmsAuftrag.SuspendLayout();
            this.btnAusgabe.SuspendLayout();
            this.cmsKunde.SuspendLayout();
            this.cmsRechnungErstellen.SuspendLayout();
            this.cmsStorno.SuspendLayout();
            this.cmsAufEinkaufslisteSetzen.SuspendLayout();
            this.tlpInfo.SuspendLayout();
            ((ISupportInitialize)this.splitContainer1).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.cmsAuftragListView.SuspendLayout();
            this.tlpDetails.SuspendLayout();
            this.tabControlPositionen.SuspendLayout();
            this.tabPagePositionen.SuspendLayout();
            this.cmsPositionen.SuspendLayout();
            this.tabPageCustomerSql.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.FilterControl, 0, 0);
            this.tlpMain.Controls.Add(this.spSplitter, 0, 1);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Location = new Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new RowStyle());
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new RowStyle());
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpMain.Size = new Size(1063, 510);
            this.tlpMain.TabIndex = 0;
            // 
            // FilterControl
            // 
            this.FilterControl.AutoSize = true;
            this.FilterControl.Dock = DockStyle.Fill;
            this.FilterControl.Location = new Point(4, 4);
            this.FilterControl.Margin = new Padding(4);
            this.FilterControl.Name = "FilterControl";
            this.FilterControl.Size = new Size(1055, 56);
            this.FilterControl.TabIndex = 0;
            // 
            // spSplitter
            // 
            this.spSplitter.Dock = DockStyle.Fill;
            this.spSplitter.Location = new Point(3, 67);
            this.spSplitter.Name = "spSplitter";
            this.spSplitter.Orientation = Orientation.Horizontal;
            // 
            // spSplitter.Panel1
            // 
            this.spSplitter.Panel1.Controls.Add(this.tlpAufträge);
            // 
            // spSplitter.Panel2
            // 
            this.spSplitter.Panel2.Controls.Add(this.tabControlPositionen);
            this.spSplitter.Size = new Size(1057, 440);
            this.spSplitter.SplitterDistance = 365;
            this.spSplitter.TabIndex = 16;
            // 
            // tlpAufträge
            // 
            this.tlpAufträge.AutoSize = true;
            this.tlpAufträge.ColumnCount = 1;
            this.tlpAufträge.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpAufträge.Controls.Add(this.tlpMenü, 0, 1);
            this.tlpAufträge.Controls.Add(this.splitContainer1, 0, 0);
            this.tlpAufträge.Dock = DockStyle.Fill;
            this.tlpAufträge.Location = new Point(0, 0);
            this.tlpAufträge.Name = "tlpAufträge";
            this.tlpAufträge.RowCount = 2;
            this.tlpAufträge.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpAufträge.RowStyles.Add(new RowStyle());
            this.tlpAufträge.Size = new Size(1057, 365);
            this.tlpAufträge.TabIndex = 0;
            // 
            // tlpMenü
            // 
            this.tlpMenü.AutoSize = true;
            this.tlpMenü.ColumnCount = 2;
            this.tlpMenü.ColumnStyles.Add(new ColumnStyle());
            this.tlpMenü.ColumnStyles.Add(new ColumnStyle());
            this.tlpMenü.Controls.Add(this.flpButtons, 0, 0);
            this.tlpMenü.Controls.Add(this.tlpInfo, 1, 0);
            this.tlpMenü.Dock = DockStyle.Fill;
            this.tlpMenü.Location = new Point(3, 257);
            this.tlpMenü.Name = "tlpMenü";
            this.tlpMenü.RowCount = 1;
            this.tlpMenü.RowStyles.Add(new RowStyle());
            this.tlpMenü.Size = new Size(1051, 105);
            this.tlpMenü.TabIndex = 0;
            // 
            // flpButtons
            // 
            this.flpButtons.AutoSize = true;
            this.flpButtons.Controls.Add(this.btnAuftrag);
            this.flpButtons.Controls.Add(this.btnAusgabe);
            this.flpButtons.Controls.Add(this.btnKunde);
            this.flpButtons.Controls.Add(this.btnRechnungErstellen);
            this.flpButtons.Controls.Add(this.btnSofortauftrag);
            this.flpButtons.Controls.Add(this.btnZusammenfassen);
            this.flpButtons.Controls.Add(this.btnZahlung);
            this.flpButtons.Controls.Add(this.btnAusliefern);
            this.flpButtons.Controls.Add(this.btnSchnellversand);
            this.flpButtons.Controls.Add(this.btnVersandinfo);
            this.flpButtons.Controls.Add(this.btnStorno);
            this.flpButtons.Controls.Add(this.btnNachrichtAnKundeSenden);
            this.flpButtons.Controls.Add(this.btnAufEinkaufslisteSetzen);
            this.flpButtons.Controls.Add(this.btnGutscheineErneutAusgeben);
            this.flpButtons.Controls.Add(this.btnWorkflow);
            this.flpButtons.Dock = DockStyle.Fill;
            this.flpButtons.Location = new Point(3, 3);
            this.flpButtons.Name = "flpButtons";
            this.flpButtons.Size = new Size(991, 99);
            this.flpButtons.TabIndex = 0;
            // 
            // btnAuftrag
            // 
            this.btnAuftrag.AutoSize = true;
            this.btnAuftrag.ContextMenuStrip = this.cmsAuftrag;
            this.btnAuftrag.Location = new Point(3, 3);
            this.btnAuftrag.Name = "btnAuftrag";
            this.btnAuftrag.Size = new Size(95, 27);
            this.btnAuftrag.SplitMenuStrip = this.cmsAuftrag;
            this.btnAuftrag.TabIndex = 0;
            this.btnAuftrag.Text = "Auftrag";
            this.btnAuftrag.UseVisualStyleBackColor = true;
            // 
            // cmsAuftrag
            // 
            this.cmsAuftrag.ImageScalingSize = new Size(20, 20);
            this.cmsAuftrag.Items.AddRange(new ToolStripItem[]
            {
                this.tsmiBearbeiten,
                this.tsmiRechnungsadresseBearbeiten,
                this.tsmiLieferadresseBearbeiten,
                this.auftragImSellerCentralÖffnenToolStripMenuItem,
                this.tsmiDuplizieren,
                this.tsmiBearbeiterWechseln,
                this.tsmiLöschen,
                this.tsmiRetoureErstellen,
                this.tsmiRetoureOeffnen,
                this.tsmiOhneVersandAbschließen,
                this.tsmiZurückhalten,
                this.tsmiPrioritaet,
                this.tsmiWMSLieferoptionen,
                this.tsmiWiederkehrenderAuftrag,
                this.tsmiFarbe,
                this.tsmiFarbeEntfernen,
                this.auftragFürRechnungserstellungFreigebenToolStripMenuItem,
                this.tsmiSteuerschlüsselAktualisieren,
                this.tsmiAuftragSplitten,
                this.tsmiAuftragEckdatenBerechnen
            });
            this.cmsAuftrag.Name = "cmsAuftrag";
            this.cmsAuftrag.OwnerItem = this.tsmiListViewAuftrag;
            this.cmsAuftrag.Size = new Size(300, 466);
            this.cmsAuftrag.Text = "Wiederkehrender Auftrag...";
            this.cmsAuftrag.Opening += new System.ComponentModel.CancelEventHandler(this.cmsAuftrag_OpeningAsync);
            // 
            // tsmiBearbeiten
            // 
            this.tsmiBearbeiten.Name = "tsmiBearbeiten";
            this.tsmiBearbeiten.Size = new Size(299, 22);
            this.tsmiBearbeiten.Text = "Bearbeiten";
            // 
            // tsmiRechnungsadresseBearbeiten
            // 
            this.tsmiRechnungsadresseBearbeiten.Name = "tsmiRechnungsadresseBearbeiten";
            this.tsmiRechnungsadresseBearbeiten.Size = new Size(299, 22);
            this.tsmiRechnungsadresseBearbeiten.Text = "Rechnungsadresse bearbeiten";
            // 
            // tsmiLieferadresseBearbeiten
            // 
            this.tsmiLieferadresseBearbeiten.Name = "tsmiLieferadresseBearbeiten";
            this.tsmiLieferadresseBearbeiten.Size = new Size(299, 22);
            this.tsmiLieferadresseBearbeiten.Text = "Lieferadresse bearbeiten";
            // 
            // auftragImSellerCentralÖffnenToolStripMenuItem
            // 
            this.auftragImSellerCentralÖffnenToolStripMenuItem.Name = "auftragImSellerCentralÖffnenToolStripMenuItem";
            this.auftragImSellerCentralÖffnenToolStripMenuItem.Size = new Size(299, 22);
            this.auftragImSellerCentralÖffnenToolStripMenuItem.Text = "Auftrag im Seller Central öffnen";
            // 
            // tsmiDuplizieren
            // 
            this.tsmiDuplizieren.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.tsmiDuplizierenAlsAngebot,
                this.tsmiDuplizierenAlsAuftrag,
                this.tsmiDuplizierenAlsAbonnement
            });
            this.tsmiDuplizieren.Name = "tsmiDuplizieren";
            this.tsmiDuplizieren.Size = new Size(299, 22);
            this.tsmiDuplizieren.Text = "Duplizieren";
            // 
            // tsmiDuplizierenAlsAngebot
            // 
            this.tsmiDuplizierenAlsAngebot.Name = "tsmiDuplizierenAlsAngebot";
            this.tsmiDuplizierenAlsAngebot.Size = new Size(161, 22);
            this.tsmiDuplizierenAlsAngebot.Text = "als Angebot";
            // 
            // tsmiDuplizierenAlsAuftrag
            // 
            this.tsmiDuplizierenAlsAuftrag.Name = "tsmiDuplizierenAlsAuftrag";
            this.tsmiDuplizierenAlsAuftrag.Size = new Size(161, 22);
            this.tsmiDuplizierenAlsAuftrag.Text = "als Auftrag";
            // 
            // tsmiDuplizierenAlsAbonnement
            // 
            this.tsmiDuplizierenAlsAbonnement.Name = "tsmiDuplizierenAlsAbonnement";
            this.tsmiDuplizierenAlsAbonnement.Size = new Size(161, 22);
            this.tsmiDuplizierenAlsAbonnement.Text = "als Abonnement";
            // 
            // tsmiBearbeiterWechseln
            // 
            this.tsmiBearbeiterWechseln.Name = "tsmiBearbeiterWechseln";
            this.tsmiBearbeiterWechseln.Size = new Size(299, 22);
            this.tsmiBearbeiterWechseln.Text = "Bearbeiter wechseln...";
            // 
            // tsmiLöschen
            // 
            this.tsmiLöschen.Name = "tsmiLöschen";
            this.tsmiLöschen.Size = new Size(299, 22);
            this.tsmiLöschen.Text = "Löschen";
            // 
            // tsmiRetoureErstellen
            // 
            this.tsmiRetoureErstellen.Name = "tsmiRetoureErstellen";
            this.tsmiRetoureErstellen.Size = new Size(299, 22);
            this.tsmiRetoureErstellen.Text = "Retoure anlegen";
            // 
            // tsmiRetoureOeffnen
            // 
            this.tsmiRetoureOeffnen.Name = "tsmiRetoureOeffnen";
            this.tsmiRetoureOeffnen.Size = new Size(299, 22);
            this.tsmiRetoureOeffnen.Text = "Retoure öffnen";
            // 
            // tsmiOhneVersandAbschließen
            // 
            this.tsmiOhneVersandAbschließen.Name = "tsmiOhneVersandAbschließen";
            this.tsmiOhneVersandAbschließen.Size = new Size(299, 22);
            this.tsmiOhneVersandAbschließen.Text = "Ohne Versand abschließen";
            // 
            // tsmiZurückhalten
            // 
            this.tsmiZurückhalten.DropDown = this.cmsZurueckhalten;
            this.tsmiZurückhalten.Name = "tsmiZurückhalten";
            this.tsmiZurückhalten.Size = new Size(299, 22);
            this.tsmiZurückhalten.Text = "Auftrag zurückhalten";
            // 
            // cmsZurueckhalten
            // 
            this.cmsZurueckhalten.ImageScalingSize = new Size(20, 20);
            this.cmsZurueckhalten.Name = "cmsZurueckhalten";
            this.cmsZurueckhalten.OwnerItem = this.tsmiZurückhalten;
            this.cmsZurueckhalten.Size = new Size(61, 4);
            this.cmsZurueckhalten.Opening += new System.ComponentModel.CancelEventHandler(this.cmsZurückhalten_Opening);
            // 
            // tsmiPrioritaet
            // 
            this.tsmiPrioritaet.DropDown = this.cmsPrioritaet;
            this.tsmiPrioritaet.Name = "tsmiPrioritaet";
            this.tsmiPrioritaet.Size = new Size(299, 22);
            this.tsmiPrioritaet.Text = "Priorität ändern";
            // 
            // cmsPrioritaet
            // 
            this.cmsPrioritaet.ImageScalingSize = new Size(20, 20);
            this.cmsPrioritaet.Name = "cmsPrioritaet";
            this.cmsPrioritaet.OwnerItem = this.tsmiPrioritaet;
            this.cmsPrioritaet.Size = new Size(61, 4);
            this.cmsPrioritaet.Opening += new System.ComponentModel.CancelEventHandler(this.cmsPrioritaet_Opening);
            // 
            // tsmiWMSLieferoptionen
            // 
            this.tsmiWMSLieferoptionen.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.tsmiWMSSperren,
                this.toolStripSeparator1,
                this.tsmiWMSVorkommissionieren,
                this.tsmiWMSTeilliefern
            });
            this.tsmiWMSLieferoptionen.Name = "tsmiWMSLieferoptionen";
            this.tsmiWMSLieferoptionen.Size = new Size(299, 22);
            this.tsmiWMSLieferoptionen.Text = "WMS-Lieferoptionen";
            // 
            // tsmiWMSSperren
            // 
            this.tsmiWMSSperren.Name = "tsmiWMSSperren";
            this.tsmiWMSSperren.Size = new Size(182, 22);
            this.tsmiWMSSperren.Text = "Sperren";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(179, 6);
            // 
            // tsmiWMSVorkommissionieren
            // 
            this.tsmiWMSVorkommissionieren.Name = "tsmiWMSVorkommissionieren";
            this.tsmiWMSVorkommissionieren.Size = new Size(182, 22);
            this.tsmiWMSVorkommissionieren.Text = "&Vorkommissionieren";
            // 
            // tsmiWMSTeilliefern
            // 
            this.tsmiWMSTeilliefern.Name = "tsmiWMSTeilliefern";
            this.tsmiWMSTeilliefern.Size = new Size(182, 22);
            this.tsmiWMSTeilliefern.Text = "Teilliefern";
            // 
            // tsmiWiederkehrenderAuftrag
            // 
            this.tsmiWiederkehrenderAuftrag.Name = "tsmiWiederkehrenderAuftrag";
            this.tsmiWiederkehrenderAuftrag.Size = new Size(299, 22);
            this.tsmiWiederkehrenderAuftrag.Text = "Abonnement...";
            // 
            // tsmiFarbe
            // 
            this.tsmiFarbe.DropDown = this.cmsFarbe;
            this.tsmiFarbe.Name = "tsmiFarbe";
            this.tsmiFarbe.Size = new Size(299, 22);
            this.tsmiFarbe.Text = "Farbe setzen";
            // 
            // cmsFarbe
            // 
            this.cmsFarbe.ImageScalingSize = new Size(20, 20);
            this.cmsFarbe.Name = "cmsFarbe";
            this.cmsFarbe.OwnerItem = this.tsmiFarbe;
            this.cmsFarbe.Size = new Size(61, 4);
            this.cmsFarbe.Opening += new System.ComponentModel.CancelEventHandler(this.cmsFarbe_Opening);
            // 
            // tsmiFarbeEntfernen
            // 
            this.tsmiFarbeEntfernen.Name = "tsmiFarbeEntfernen";
            this.tsmiFarbeEntfernen.Size = new Size(299, 22);
            this.tsmiFarbeEntfernen.Text = "Farbe entfernen";
            this.tsmiFarbeEntfernen.Click += new EventHandler(this.tsmiFarbeEntfernen_Click);
            // 
            // auftragFürRechnungserstellungFreigebenToolStripMenuItem
            // 
            this.auftragFürRechnungserstellungFreigebenToolStripMenuItem.Name = "auftragFürRechnungserstellungFreigebenToolStripMenuItem";
            this.auftragFürRechnungserstellungFreigebenToolStripMenuItem.Size = new Size(299, 22);
            this.auftragFürRechnungserstellungFreigebenToolStripMenuItem.Text = "Auftrag für Rechnungserstellung freigeben";
            // 
            // tsmiSteuerschlüsselAktualisieren
            // 
            this.tsmiSteuerschlüsselAktualisieren.Name = "tsmiSteuerschlüsselAktualisieren";
            this.tsmiSteuerschlüsselAktualisieren.Size = new Size(299, 22);
            this.tsmiSteuerschlüsselAktualisieren.Text = "Steuerschlüssel aktualisieren";
            // 
            // tsmiAuftragSplitten
            // 
            this.tsmiAuftragSplitten.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.tsmiOffeneAuftragsmengeInNeuenAuftragTeilenOhneVersandposition,
                this.tsmiOffeneAuftragsmengeInNeuenAuftragTeilenMitVersandposition,
                this.tsmiOffeneAuftragsmengeInNeuenAuftragTeilenManuell
            });
            this.tsmiAuftragSplitten.Name = "tsmiAuftragSplitten";
            this.tsmiAuftragSplitten.Size = new Size(299, 22);
            this.tsmiAuftragSplitten.Text = "Auftrag splitten";
            // 
            // tsmiOffeneAuftragsmengeInNeuenAuftragTeilenOhneVersandposition
            // 
            this.tsmiOffeneAuftragsmengeInNeuenAuftragTeilenOhneVersandposition.Name = "tsmiOffeneAuftragsmengeInNeuenAuftragTeilenOhneVersandposition";
            this.tsmiOffeneAuftragsmengeInNeuenAuftragTeilenOhneVersandposition.Size = new Size(444, 22);
            this.tsmiOffeneAuftragsmengeInNeuenAuftragTeilenOhneVersandposition.Text = "Offene Auftragsmenge in neuen Auftrag teilen (ohne Versandposition)";
            // 
            // tsmiOffeneAuftragsmengeInNeuenAuftragTeilenMitVersandposition
            // 
            this.tsmiOffeneAuftragsmengeInNeuenAuftragTeilenMitVersandposition.Name = "tsmiOffeneAuftragsmengeInNeuenAuftragTeilenMitVersandposition";
            this.tsmiOffeneAuftragsmengeInNeuenAuftragTeilenMitVersandposition.Size = new Size(444, 22);
            this.tsmiOffeneAuftragsmengeInNeuenAuftragTeilenMitVersandposition.Text = "Offene Auftragsmenge in neuen Auftrag teilen (mit Versandposition)";
            // 
            // tsmiOffeneAuftragsmengeInNeuenAuftragTeilenManuell
            // 
            this.tsmiOffeneAuftragsmengeInNeuenAuftragTeilenManuell.Name = "tsmiOffeneAuftragsmengeInNeuenAuftragTeilenManuell";
            this.tsmiOffeneAuftragsmengeInNeuenAuftragTeilenManuell.Size = new Size(444, 22);
            this.tsmiOffeneAuftragsmengeInNeuenAuftragTeilenManuell.Text = "Manuell...";
            // 
            // tsmiAuftragEckdatenBerechnen
            // 
            this.tsmiAuftragEckdatenBerechnen.Name = "tsmiAuftragEckdatenBerechnen";
            this.tsmiAuftragEckdatenBerechnen.Size = new Size(299, 22);
            this.tsmiAuftragEckdatenBerechnen.Text = "Fehlerstatus aktualisieren";
            // 
            // tsmiListViewAuftrag
            // 
            this.tsmiListViewAuftrag.DropDown = this.cmsAuftrag;
            this.tsmiListViewAuftrag.Name = "tsmiListViewAuftrag";
            this.tsmiListViewAuftrag.Size = new Size(227, 22);
            this.tsmiListViewAuftrag.Text = "Auftrag";
            // 
            // btnAusgabe
            // 
            this.btnAusgabe.Controls.Add(this.btnMain);
            this.btnAusgabe.Controls.Add(this.splitButton1);
            this.btnAusgabe.DataSource = null;
            this.btnAusgabe.Location = new Point(104, 3);
            this.btnAusgabe.Name = "btnAusgabe";
            this.btnAusgabe.Size = new Size(82, 27);
            this.btnAusgabe.TabIndex = 1;
            this.btnAusgabe.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnMain
            // 
            this.btnMain.AutoSize = true;
            this.btnMain.Dock = DockStyle.Fill;
            this.btnMain.ImageAlign = ContentAlignment.MiddleRight;
            this.btnMain.ImageKey = "SplitButtonImage.gif";
            this.btnMain.Location = new Point(0, 0);
            this.btnMain.Name = "btnMain";
            this.btnMain.Size = new Size(82, 27);
            this.btnMain.TabIndex = 1;
            this.btnMain.Text = "&Ausgabe";
            this.btnMain.TextAlign = ContentAlignment.MiddleLeft;
            this.btnMain.UseVisualStyleBackColor = true;
            // 
            // splitButton1
            // 
            this.splitButton1.AutoSize = true;
            this.splitButton1.Dock = DockStyle.Fill;
            this.splitButton1.ImageAlign = ContentAlignment.MiddleRight;
            this.splitButton1.ImageKey = "SplitButtonImage.gif";
            this.splitButton1.Location = new Point(0, 0);
            this.splitButton1.Name = "splitButton1";
            this.splitButton1.Size = new Size(82, 27);
            this.splitButton1.TabIndex = 1;
            this.splitButton1.Text = "&Ausgabe";
            this.splitButton1.TextAlign = ContentAlignment.MiddleLeft;
            this.splitButton1.UseVisualStyleBackColor = true;
            // 
            // btnKunde
            // 
            this.btnKunde.AutoSize = true;
            this.btnKunde.ContextMenuStrip = this.cmsKunde;
            this.btnKunde.Location = new Point(192, 3);
            this.btnKunde.Name = "btnKunde";
            this.btnKunde.Size = new Size(92, 27);
            this.btnKunde.SplitMenuStrip = this.cmsKunde;
            this.btnKunde.TabIndex = 2;
            this.btnKunde.Text = "Kunde";
            this.btnKunde.UseVisualStyleBackColor = true;
            // 
            // cmsKunde
            // 
            this.cmsKunde.ImageScalingSize = new Size(20, 20);
            this.cmsKunde.Items.AddRange(new ToolStripItem[]
            {
                this.tsmiKundeÖffnen,
                this.tsmiLieferadresseKopieren,
                this.tsmiRechnungsadresseKopieren,
                this.tsmiAlleNachrichten,
                this.tsmiKundenstatistik
            });
            this.cmsKunde.Name = "cmsKunde";
            this.cmsKunde.OwnerItem = this.tsmiListViewKunde;
            this.cmsKunde.Size = new Size(323, 114);
            // 
            // tsmiKundeÖffnen
            // 
            this.tsmiKundeÖffnen.Name = "tsmiKundeÖffnen";
            this.tsmiKundeÖffnen.Size = new Size(322, 22);
            this.tsmiKundeÖffnen.Text = "Öffnen";
            // 
            // tsmiLieferadresseKopieren
            // 
            this.tsmiLieferadresseKopieren.Name = "tsmiLieferadresseKopieren";
            this.tsmiLieferadresseKopieren.Size = new Size(322, 22);
            this.tsmiLieferadresseKopieren.Text = "Lieferadresse in Zwischenablage kopieren";
            // 
            // tsmiRechnungsadresseKopieren
            // 
            this.tsmiRechnungsadresseKopieren.Name = "tsmiRechnungsadresseKopieren";
            this.tsmiRechnungsadresseKopieren.Size = new Size(322, 22);
            this.tsmiRechnungsadresseKopieren.Text = "Rechnungsadresse in Zwischenablage kopieren";
            // 
            // tsmiAlleNachrichten
            // 
            this.tsmiAlleNachrichten.Name = "tsmiAlleNachrichten";
            this.tsmiAlleNachrichten.Size = new Size(322, 22);
            this.tsmiAlleNachrichten.Text = "Alle Nachrichten";
            // 
            // tsmiKundenstatistik
            // 
            this.tsmiKundenstatistik.Name = "tsmiKundenstatistik";
            this.tsmiKundenstatistik.Size = new Size(322, 22);
            this.tsmiKundenstatistik.Text = "Kundenstatistik...";
            // 
            // tsmiListViewKunde
            // 
            this.tsmiListViewKunde.DropDown = this.cmsKunde;
            this.tsmiListViewKunde.Name = "tsmiListViewKunde";
            this.tsmiListViewKunde.Size = new Size(227, 22);
            this.tsmiListViewKunde.Text = "Kunde";
            // 
            // btnRechnungErstellen
            // 
            this.btnRechnungErstellen.AutoSize = true;
            this.btnRechnungErstellen.ContextMenuStrip = this.cmsRechnungErstellen;
            this.btnRechnungErstellen.Location = new Point(290, 3);
            this.btnRechnungErstellen.Name = "btnRechnungErstellen";
            this.btnRechnungErstellen.Size = new Size(167, 27);
            this.btnRechnungErstellen.SplitMenuStrip = this.cmsRechnungErstellen;
            this.btnRechnungErstellen.TabIndex = 3;
            this.btnRechnungErstellen.Text = "Rechnung erstellen";
            this.btnRechnungErstellen.UseVisualStyleBackColor = true;
            // 
            // cmsRechnungErstellen
            // 
            this.cmsRechnungErstellen.ImageScalingSize = new Size(20, 20);
            this.cmsRechnungErstellen.Items.AddRange(new ToolStripItem[]
            {
                this.tsmiRechnungErstellenMitVorschau,
                this.tsmiRechnungErstellenOhneVorschau,
                this.tsmiRechnungErstellenMitAusgabe
            });
            this.cmsRechnungErstellen.Name = "cmsRechnungErstellen";
            this.cmsRechnungErstellen.OwnerItem = this.tsmiRechnungErstellen;
            this.cmsRechnungErstellen.Size = new Size(225, 70);
            // 
            // tsmiRechnungErstellenMitVorschau
            // 
            this.tsmiRechnungErstellenMitVorschau.Name = "tsmiRechnungErstellenMitVorschau";
            this.tsmiRechnungErstellenMitVorschau.Size = new Size(224, 22);
            this.tsmiRechnungErstellenMitVorschau.Text = "Mit Vorschau";
            // 
            // tsmiRechnungErstellenOhneVorschau
            // 
            this.tsmiRechnungErstellenOhneVorschau.Name = "tsmiRechnungErstellenOhneVorschau";
            this.tsmiRechnungErstellenOhneVorschau.Size = new Size(224, 22);
            this.tsmiRechnungErstellenOhneVorschau.Text = "Ohne Vorschau";
            // 
            // tsmiRechnungErstellenMitAusgabe
            // 
            this.tsmiRechnungErstellenMitAusgabe.Name = "tsmiRechnungErstellenMitAusgabe";
            this.tsmiRechnungErstellenMitAusgabe.Size = new Size(224, 22);
            this.tsmiRechnungErstellenMitAusgabe.Text = "Ohne Vorschau mit Ausgabe";
            // 
            // tsmiRechnungErstellen
            // 
            this.tsmiRechnungErstellen.DropDown = this.cmsRechnungErstellen;
            this.tsmiRechnungErstellen.Name = "tsmiRechnungErstellen";
            this.tsmiRechnungErstellen.Size = new Size(227, 22);
            this.tsmiRechnungErstellen.Text = "Rechnung erstellen";
            // 
            // btnSofortauftrag
            // 
            this.btnSofortauftrag.AutoSize = true;
            this.btnSofortauftrag.Location = new Point(463, 3);
            this.btnSofortauftrag.Name = "btnSofortauftrag";
            this.btnSofortauftrag.Size = new Size(113, 27);
            this.btnSofortauftrag.TabIndex = 4;
            this.btnSofortauftrag.Text = "Sofortauftrag...";
            this.btnSofortauftrag.UseVisualStyleBackColor = true;
            // 
            // btnZusammenfassen
            // 
            this.btnZusammenfassen.AutoSize = true;
            this.btnZusammenfassen.Location = new Point(582, 3);
            this.btnZusammenfassen.Name = "btnZusammenfassen";
            this.btnZusammenfassen.Size = new Size(130, 27);
            this.btnZusammenfassen.TabIndex = 5;
            this.btnZusammenfassen.Text = "Zusammenfassen";
            this.btnZusammenfassen.UseVisualStyleBackColor = true;
            // 
            // btnZahlung
            // 
            this.btnZahlung.AutoSize = true;
            this.btnZahlung.Location = new Point(718, 3);
            this.btnZahlung.Name = "btnZahlung";
            this.btnZahlung.Size = new Size(82, 27);
            this.btnZahlung.TabIndex = 6;
            this.btnZahlung.Text = "Zahlung...";
            this.btnZahlung.UseVisualStyleBackColor = true;
            // 
            // btnAusliefern
            // 
            this.btnAusliefern.AutoSize = true;
            this.btnAusliefern.Location = new Point(806, 3);
            this.btnAusliefern.Name = "btnAusliefern";
            this.btnAusliefern.Size = new Size(93, 27);
            this.btnAusliefern.TabIndex = 7;
            this.btnAusliefern.Text = "Ausliefern...";
            this.btnAusliefern.UseVisualStyleBackColor = true;
            // 
            // btnSchnellversand
            // 
            this.btnSchnellversand.AutoSize = true;
            this.btnSchnellversand.ContextMenuStrip = this.cmsZurueckhalten;
            this.btnSchnellversand.Location = new Point(3, 36);
            this.btnSchnellversand.Name = "btnSchnellversand";
            this.btnSchnellversand.Size = new Size(141, 27);
            this.btnSchnellversand.SplitMenuStrip = this.cmsZurueckhalten;
            this.btnSchnellversand.TabIndex = 8;
            this.btnSchnellversand.Text = "Schnellversand";
            this.btnSchnellversand.UseVisualStyleBackColor = true;
            // 
            // btnVersandinfo
            // 
            this.btnVersandinfo.AutoSize = true;
            this.btnVersandinfo.Location = new Point(150, 36);
            this.btnVersandinfo.Name = "btnVersandinfo";
            this.btnVersandinfo.Size = new Size(106, 27);
            this.btnVersandinfo.TabIndex = 9;
            this.btnVersandinfo.Text = "Versandinfo...";
            this.btnVersandinfo.UseVisualStyleBackColor = true;
            // 
            // btnStorno
            // 
            this.btnStorno.AutoSize = true;
            this.btnStorno.ContextMenuStrip = this.cmsStorno;
            this.btnStorno.Location = new Point(262, 36);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new Size(92, 27);
            this.btnStorno.SplitMenuStrip = this.cmsStorno;
            this.btnStorno.TabIndex = 10;
            this.btnStorno.Text = "Storno";
            this.btnStorno.UseVisualStyleBackColor = true;
            // 
            // cmsStorno
            // 
            this.cmsStorno.ImageScalingSize = new Size(20, 20);
            this.cmsStorno.Items.AddRange(new ToolStripItem[]
            {
                this.tsmiStornieren,
                this.tsmiStornierenAusgangszahlung,
                this.tsmiStornoLöschen
            });
            this.cmsStorno.Name = "cmsStorno";
            this.cmsStorno.OwnerItem = this.tsmiStorno;
            this.cmsStorno.Size = new Size(247, 70);
            // 
            // tsmiStornieren
            // 
            this.tsmiStornieren.Name = "tsmiStornieren";
            this.tsmiStornieren.Size = new Size(246, 22);
            this.tsmiStornieren.Text = "Stornieren";
            // 
            // tsmiStornierenAusgangszahlung
            // 
            this.tsmiStornierenAusgangszahlung.Name = "tsmiStornierenAusgangszahlung";
            this.tsmiStornierenAusgangszahlung.Size = new Size(246, 22);
            this.tsmiStornierenAusgangszahlung.Text = "Stornieren mit Ausgangszahlung";
            // 
            // tsmiStornoLöschen
            // 
            this.tsmiStornoLöschen.Name = "tsmiStornoLöschen";
            this.tsmiStornoLöschen.Size = new Size(246, 22);
            this.tsmiStornoLöschen.Text = "Storno rückgängig";
            // 
            // tsmiStorno
            // 
            this.tsmiStorno.DropDown = this.cmsStorno;
            this.tsmiStorno.Name = "tsmiStorno";
            this.tsmiStorno.Size = new Size(227, 22);
            this.tsmiStorno.Text = "Storno";
            // 
            // btnNachrichtAnKundeSenden
            // 
            this.btnNachrichtAnKundeSenden.AutoSize = true;
            this.btnNachrichtAnKundeSenden.Location = new Point(360, 36);
            this.btnNachrichtAnKundeSenden.Name = "btnNachrichtAnKundeSenden";
            this.btnNachrichtAnKundeSenden.Size = new Size(155, 27);
            this.btnNachrichtAnKundeSenden.TabIndex = 11;
            this.btnNachrichtAnKundeSenden.Text = "Nachricht an Kunde...";
            this.btnNachrichtAnKundeSenden.UseVisualStyleBackColor = true;
            // 
            // btnAufEinkaufslisteSetzen
            // 
            this.btnAufEinkaufslisteSetzen.AutoSize = true;
            this.btnAufEinkaufslisteSetzen.ContextMenuStrip = this.cmsAufEinkaufslisteSetzen;
            this.btnAufEinkaufslisteSetzen.Location = new Point(521, 36);
            this.btnAufEinkaufslisteSetzen.Name = "btnAufEinkaufslisteSetzen";
            this.btnAufEinkaufslisteSetzen.Size = new Size(194, 27);
            this.btnAufEinkaufslisteSetzen.SplitMenuStrip = this.cmsAufEinkaufslisteSetzen;
            this.btnAufEinkaufslisteSetzen.TabIndex = 12;
            this.btnAufEinkaufslisteSetzen.Text = "Auf Einkaufsliste setzen";
            this.btnAufEinkaufslisteSetzen.UseVisualStyleBackColor = true;
            // 
            // cmsAufEinkaufslisteSetzen
            // 
            this.cmsAufEinkaufslisteSetzen.ImageScalingSize = new Size(20, 20);
            this.cmsAufEinkaufslisteSetzen.Items.AddRange(new ToolStripItem[]
            {
                this.tsmiFehlbestandAufEinkaufslisteSetzenToolStripMenuItem,
                this.tsmiAuftragAufEinkaufslisteSetzenToolStripMenuItem,
                this.tsmiOffeneAuftragsmengeAufEinkaufsliste
            });
            this.cmsAufEinkaufslisteSetzen.Name = "cmsAufEinkaufslisteSetzen";
            this.cmsAufEinkaufslisteSetzen.OwnerItem = this.aufEinkaufslisteSetzenToolStripMenuItem;
            this.cmsAufEinkaufslisteSetzen.Size = new Size(217, 70);
            // 
            // tsmiFehlbestandAufEinkaufslisteSetzenToolStripMenuItem
            // 
            this.tsmiFehlbestandAufEinkaufslisteSetzenToolStripMenuItem.Name = "tsmiFehlbestandAufEinkaufslisteSetzenToolStripMenuItem";
            this.tsmiFehlbestandAufEinkaufslisteSetzenToolStripMenuItem.Size = new Size(216, 22);
            this.tsmiFehlbestandAufEinkaufslisteSetzenToolStripMenuItem.Text = "Fehlbestand des Auftrags...";
            // 
            // tsmiAuftragAufEinkaufslisteSetzenToolStripMenuItem
            // 
            this.tsmiAuftragAufEinkaufslisteSetzenToolStripMenuItem.Name = "tsmiAuftragAufEinkaufslisteSetzenToolStripMenuItem";
            this.tsmiAuftragAufEinkaufslisteSetzenToolStripMenuItem.Size = new Size(216, 22);
            this.tsmiAuftragAufEinkaufslisteSetzenToolStripMenuItem.Text = "Auftragsmenge...";
            // 
            // tsmiOffeneAuftragsmengeAufEinkaufsliste
            // 
            this.tsmiOffeneAuftragsmengeAufEinkaufsliste.Name = "tsmiOffeneAuftragsmengeAufEinkaufsliste";
            this.tsmiOffeneAuftragsmengeAufEinkaufsliste.Size = new Size(216, 22);
            this.tsmiOffeneAuftragsmengeAufEinkaufsliste.Text = "Offene Auftragsmenge...";
            // 
            // aufEinkaufslisteSetzenToolStripMenuItem
            // 
            this.aufEinkaufslisteSetzenToolStripMenuItem.DropDown = this.cmsAufEinkaufslisteSetzen;
            this.aufEinkaufslisteSetzenToolStripMenuItem.Name = "aufEinkaufslisteSetzenToolStripMenuItem";
            this.aufEinkaufslisteSetzenToolStripMenuItem.Size = new Size(227, 22);
            this.aufEinkaufslisteSetzenToolStripMenuItem.Text = "Auf Einkaufsliste setzen";
            // 
            // btnGutscheineErneutAusgeben
            // 
            this.btnGutscheineErneutAusgeben.AutoSize = true;
            this.btnGutscheineErneutAusgeben.Location = new Point(721, 36);
            this.btnGutscheineErneutAusgeben.Name = "btnGutscheineErneutAusgeben";
            this.btnGutscheineErneutAusgeben.Size = new Size(202, 27);
            this.btnGutscheineErneutAusgeben.TabIndex = 13;
            this.btnGutscheineErneutAusgeben.Text = "Gutscheine erneut ausgeben";
            this.btnGutscheineErneutAusgeben.UseVisualStyleBackColor = true;
            // 
            // btnWorkflow
            // 
            this.btnWorkflow.AutoSize = true;
            this.btnWorkflow.ContextMenuStrip = this.cmsWorkflow;
            this.btnWorkflow.Location = new Point(3, 69);
            this.btnWorkflow.Name = "btnWorkflow";
            this.btnWorkflow.Size = new Size(221, 27);
            this.btnWorkflow.SplitMenuStrip = this.cmsWorkflow;
            this.btnWorkflow.TabIndex = 14;
            this.btnWorkflow.Text = "Workflow-Ereignis auslösen";
            this.btnWorkflow.UseVisualStyleBackColor = true;
            // 
            // cmsWorkflow
            // 
            this.cmsWorkflow.ImageScalingSize = new Size(20, 20);
            this.cmsWorkflow.Name = "cmsWorkflow";
            this.cmsWorkflow.Size = new Size(61, 4);
            // 
            // tlpInfo
            // 
            this.tlpInfo.AutoSize = true;
            this.tlpInfo.ColumnCount = 1;
            this.tlpInfo.ColumnStyles.Add(new ColumnStyle());
            this.tlpInfo.Controls.Add(this.lblStatus, 0, 0);
            this.tlpInfo.Controls.Add(this.lblSumme, 0, 1);
            this.tlpInfo.Dock = DockStyle.Fill;
            this.tlpInfo.Location = new Point(1000, 3);
            this.tlpInfo.Name = "tlpInfo";
            this.tlpInfo.RowCount = 3;
            this.tlpInfo.RowStyles.Add(new RowStyle());
            this.tlpInfo.RowStyles.Add(new RowStyle());
            this.tlpInfo.RowStyles.Add(new RowStyle());
            this.tlpInfo.Size = new Size(48, 99);
            this.tlpInfo.TabIndex = 1;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Dock = DockStyle.Fill;
            this.lblStatus.Location = new Point(3, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(42, 13);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Status";
            this.lblStatus.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblSumme
            // 
            this.lblSumme.AutoSize = true;
            this.lblSumme.Dock = DockStyle.Fill;
            this.lblSumme.Location = new Point(3, 16);
            this.lblSumme.Margin = new Padding(3, 3, 3, 0);
            this.lblSumme.Name = "lblSumme";
            this.lblSumme.Size = new Size(42, 13);
            this.lblSumme.TabIndex = 1;
            this.lblSumme.Text = "Summe";
            this.lblSumme.TextAlign = ContentAlignment.MiddleRight;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            //
            // splitContainer1.Panel1
            //
            this.splitContainer1.Panel1.Controls.Add(this.lvAufträge);
            //
            // splitContainer1.Panel2
            //
            this.splitContainer1.Panel2.Controls.Add(this.tlpDetails);
            this.splitContainer1.Size = new Size(1051, 248);
            this.splitContainer1.SplitterDistance = 138;
            this.splitContainer1.TabIndex = 5;
            // 
            // lvAufträge
            // 
            this.lvAufträge.AllowRearrangingDragAndDrop = false;
            this.lvAufträge.AllowSerialization = true;
            this.lvAufträge.AutoSelectAddedItem = true;
            this.lvAufträge.AutoSelectFirstItem = true;
            this.lvAufträge.AutoSelectNextItemAfterRemoval = true;
            this.lvAufträge.CheckBoxes = false;
            this.lvAufträge.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            this.lvAufträge.ContextMenuStrip = this.cmsAuftragListView;
            this.lvAufträge.DataMember = "";
            this.lvAufträge.DataSource = null;
            this.lvAufträge.Dock = DockStyle.Fill;
            this.lvAufträge.EditCommand = null;
            this.lvAufträge.EmptyListMessage = "Keine Einträge vorhanden.";
            this.lvAufträge.Filter = null;
            this.lvAufträge.InfoText = null;
            this.lvAufträge.IsLoading = false;
            this.lvAufträge.Location = new Point(0, 0);
            this.lvAufträge.Margin = new Padding(4);
            this.lvAufträge.MultiSelect = true;
            this.lvAufträge.Name = "lvAufträge";
            this.lvAufträge.RemoveCommand = null;
            this.lvAufträge.SelectedItem = null;
            this.lvAufträge.Size = new Size(1051, 138);
            this.lvAufträge.TabIndex = 0;
            // 
            // cmsAuftragListView
            // 
            this.cmsAuftragListView.ImageScalingSize = new Size(20, 20);
            this.cmsAuftragListView.Items.AddRange(new ToolStripItem[]
            {
                this.tsmiListViewAuftrag,
                this.tsmiListViewKunde,
                this.tsmiRechnungErstellen,
                this.tsmiListViewZusammenfassen,
                this.tsmiListViewZahlung,
                this.tsmiListViewAusliefern,
                this.tsmiListViewSchnellversand,
                this.tsmiVersandinfo,
                this.tsmiStorno,
                this.tsmiNachrichtSenden,
                this.aufEinkaufslisteSetzenToolStripMenuItem,
                this.tsmiGutscheineErneutAusgeben
            });
            this.cmsAuftragListView.Name = "cmsAuftragListView";
            this.cmsAuftragListView.Size = new Size(228, 268);
            this.cmsAuftragListView.Text = "Storno rückgängig";
            // 
            // tsmiListViewZusammenfassen
            // 
            this.tsmiListViewZusammenfassen.Name = "tsmiListViewZusammenfassen";
            this.tsmiListViewZusammenfassen.Size = new Size(227, 22);
            this.tsmiListViewZusammenfassen.Text = "Zusammenfassen";
            // 
            // tsmiListViewZahlung
            // 
            this.tsmiListViewZahlung.Name = "tsmiListViewZahlung";
            this.tsmiListViewZahlung.Size = new Size(227, 22);
            this.tsmiListViewZahlung.Text = "Zahlung...";
            // 
            // tsmiListViewAusliefern
            // 
            this.tsmiListViewAusliefern.Name = "tsmiListViewAusliefern";
            this.tsmiListViewAusliefern.Size = new Size(227, 22);
            this.tsmiListViewAusliefern.Text = "Ausliefern...";
            // 
            // tsmiListViewSchnellversand
            // 
            this.tsmiListViewSchnellversand.Name = "tsmiListViewSchnellversand";
            this.tsmiListViewSchnellversand.Size = new Size(227, 22);
            this.tsmiListViewSchnellversand.Text = "Schnellversand";
            // 
            // tsmiVersandinfo
            // 
            this.tsmiVersandinfo.Name = "tsmiVersandinfo";
            this.tsmiVersandinfo.Size = new Size(227, 22);
            this.tsmiVersandinfo.Text = "Versandinfo...";
            // 
            // tsmiNachrichtSenden
            // 
            this.tsmiNachrichtSenden.Name = "tsmiNachrichtSenden";
            this.tsmiNachrichtSenden.Size = new Size(227, 22);
            this.tsmiNachrichtSenden.Text = "Nachricht an Kunden senden";
            // 
            // tsmiGutscheineErneutAusgeben
            // 
            this.tsmiGutscheineErneutAusgeben.Name = "tsmiGutscheineErneutAusgeben";
            this.tsmiGutscheineErneutAusgeben.Size = new Size(227, 22);
            this.tsmiGutscheineErneutAusgeben.Text = "Gutscheine erneut ausgeben";
            // 
            // tlpDetails
            // 
            this.tlpDetails.ColumnCount = 2;
            this.tlpDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpDetails.ColumnStyles.Add(new ColumnStyle());
            this.tlpDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tlpDetails.Controls.Add(this.ctrlHinweise, 0, 0);
            this.tlpDetails.Dock = DockStyle.Fill;
            this.tlpDetails.Location = new Point(0, 0);
            this.tlpDetails.Name = "tlpDetails";
            this.tlpDetails.RowCount = 1;
            this.tlpDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpDetails.Size = new Size(1051, 106);
            this.tlpDetails.TabIndex = 0;
            // 
            // ctrlHinweise
            // 
            this.ctrlHinweise.DataSource = null;
            this.ctrlHinweise.Dock = DockStyle.Fill;
            this.ctrlHinweise.Location = new Point(4, 4);
            this.ctrlHinweise.Margin = new Padding(4);
            this.ctrlHinweise.Name = "ctrlHinweise";
            this.ctrlHinweise.Size = new Size(1043, 98);
            this.ctrlHinweise.TabIndex = 0;
            // 
            // tabControlPositionen
            // 
            this.tabControlPositionen.Controls.Add(this.tabPagePositionen);
            this.tabControlPositionen.Controls.Add(this.tabPageCustomerSql);
            this.tabControlPositionen.Dock = DockStyle.Fill;
            this.tabControlPositionen.Location = new Point(0, 0);
            this.tabControlPositionen.Name = "tabControlPositionen";
            this.tabControlPositionen.SelectedIndex = 0;
            this.tabControlPositionen.Size = new Size(1057, 71);
            this.tabControlPositionen.TabIndex = 0;
            // 
            // tabPagePositionen
            // 
            this.tabPagePositionen.Controls.Add(this.tvPositionen);
            this.tabPagePositionen.Location = new Point(4, 22);
            this.tabPagePositionen.Name = "tabPagePositionen";
            this.tabPagePositionen.Padding = new Padding(3);
            this.tabPagePositionen.Size = new Size(1049, 45);
            this.tabPagePositionen.TabIndex = 0;
            this.tabPagePositionen.Text = "tabPagePositionen";
            this.tabPagePositionen.UseVisualStyleBackColor = true;
            // 
            // tvPositionen
            // 
            this.tvPositionen.AllowRearrangingDragAndDrop = false;
            this.tvPositionen.AllowSerialization = true;
            this.tvPositionen.AutoSelectAddedItem = true;
            this.tvPositionen.AutoSelectFirstItem = true;
            this.tvPositionen.AutoSelectNextItemAfterRemoval = true;
            this.tvPositionen.CheckBoxes = false;
            this.tvPositionen.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            this.tvPositionen.ContextMenuStrip = this.cmsPositionen;
            this.tvPositionen.DataMember = "";
            this.tvPositionen.DataSource = null;
            this.tvPositionen.Dock = DockStyle.Fill;
            this.tvPositionen.EditCommand = null;
            this.tvPositionen.EmptyListMessage = "Keine Einträge vorhanden.";
            this.tvPositionen.Filter = null;
            this.tvPositionen.InfoText = null;
            this.tvPositionen.IsLoading = false;
            this.tvPositionen.Location = new Point(3, 3);
            this.tvPositionen.Margin = new Padding(4);
            this.tvPositionen.MultiSelect = true;
            this.tvPositionen.Name = "tvPositionen";
            this.tvPositionen.RemoveCommand = null;
            this.tvPositionen.SelectedItem = null;
            this.tvPositionen.Size = new Size(1043, 39);
            this.tvPositionen.TabIndex = 0;
            // 
            // cmsPositionen
            // 
            this.cmsPositionen.ImageScalingSize = new Size(20, 20);
            this.cmsPositionen.Items.AddRange(new ToolStripItem[]
            {
                this.tsmiArtikelÖffnen,
                this.tsmiArtikelAufEinkaufsliste
            });
            this.cmsPositionen.Name = "cmsPositionen";
            this.cmsPositionen.Size = new Size(233, 48);
            // 
            // tsmiArtikelÖffnen
            // 
            this.tsmiArtikelÖffnen.Name = "tsmiArtikelÖffnen";
            this.tsmiArtikelÖffnen.Size = new Size(232, 22);
            this.tsmiArtikelÖffnen.Text = "Artikel öffnen";
            // 
            // tsmiArtikelAufEinkaufsliste
            // 
            this.tsmiArtikelAufEinkaufsliste.Name = "tsmiArtikelAufEinkaufsliste";
            this.tsmiArtikelAufEinkaufsliste.Size = new Size(232, 22);
            this.tsmiArtikelAufEinkaufsliste.Text = "Artikel auf Einkaufsliste setzen";
            // 
            // tabPageCustomerSql
            // 
            this.tabPageCustomerSql.Controls.Add(this.elementHostCustomerSql);
            this.tabPageCustomerSql.Location = new Point(4, 22);
            this.tabPageCustomerSql.Name = "tabPageCustomerSql";
            this.tabPageCustomerSql.Padding = new Padding(3);
            this.tabPageCustomerSql.Size = new Size(1049, 49);
            this.tabPageCustomerSql.TabIndex = 1;
            this.tabPageCustomerSql.Text = "tabPageCustomerSql";
            this.tabPageCustomerSql.UseVisualStyleBackColor = true;
            // 
            // elementHostCustomerSql
            // 
            this.elementHostCustomerSql.Dock = DockStyle.Fill;
            this.elementHostCustomerSql.Location = new Point(3, 3);
            this.elementHostCustomerSql.Name = "elementHostCustomerSql";
            this.elementHostCustomerSql.Size = new Size(1043, 43);
            this.elementHostCustomerSql.TabIndex = 0;
            this.elementHostCustomerSql.Text = "elementHost1";
            this.elementHostCustomerSql.Child = null;
            // 
            // AuftragslisteControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Name = "AuftragslisteControl";
            this.Size = new Size(1063, 510);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.spSplitter.Panel1.ResumeLayout(false);
            this.spSplitter.Panel1.PerformLayout();
            this.spSplitter.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.spSplitter).EndInit();
            this.spSplitter.ResumeLayout(false);
            this.tlpAufträge.ResumeLayout(false);
            this.tlpAufträge.PerformLayout();
            this.tlpMenü.ResumeLayout(false);
            this.tlpMenü.PerformLayout();
            this.flpButtons.ResumeLayout(false);
            this.flpButtons.PerformLayout();
            this.cmsAuftrag.ResumeLayout(false);
            this.btnAusgabe.ResumeLayout(false);
            this.btnAusgabe.PerformLayout();
            this.cmsKunde.ResumeLayout(false);
            this.cmsRechnungErstellen.ResumeLayout(false);
            this.cmsStorno.ResumeLayout(false);
            this.cmsAufEinkaufslisteSetzen.ResumeLayout(false);
            this.tlpInfo.ResumeLayout(false);
            this.tlpInfo.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer1).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.cmsAuftragListView.ResumeLayout(false);
            this.tlpDetails.ResumeLayout(false);
            this.tabControlPositionen.ResumeLayout(false);
            this.tabPagePositionen.ResumeLayout(false);
            this.cmsPositionen.ResumeLayout(false);
            this.tabPageCustomerSql.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private IContainer components;
        private TableLayoutPanel tlpMain;
        private FilterControl FilterControl;
        private SplitContainer spSplitter;
        private TableLayoutPanel tlpAufträge;
        private TableLayoutPanel tlpMenü;
        private FlowLayoutPanel flpButtons;
        private SplitButton btnAuftrag;
        private ContextMenuStrip cmsAuftrag;
        private ToolStripMenuItem tsmiBearbeiten;
        private ToolStripMenuItem tsmiRechnungsadresseBearbeiten;
        private ToolStripMenuItem tsmiLieferadresseBearbeiten;
        private ToolStripMenuItem auftragImSellerCentralÖffnenToolStripMenuItem;
        private ToolStripMenuItem tsmiDuplizieren;
        private ToolStripMenuItem tsmiDuplizierenAlsAngebot;
        private ToolStripMenuItem tsmiDuplizierenAlsAuftrag;
        private ToolStripMenuItem tsmiDuplizierenAlsAbonnement;
        private ToolStripMenuItem tsmiBearbeiterWechseln;
        private ToolStripMenuItem tsmiLöschen;
        private ToolStripMenuItem tsmiRetoureErstellen;
        private ToolStripMenuItem tsmiRetoureOeffnen;
        private ToolStripMenuItem tsmiOhneVersandAbschließen;
        private ToolStripMenuItem tsmiZurückhalten;
        private melveFen.Forms.Versand.Rueckhaltegrund.Controls.RueckhaltegrundMenuStrip cmsZurueckhalten;
        private ToolStripMenuItem tsmiPrioritaet;
        private melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Prioritaet.PrioritaetMenuStrip cmsPrioritaet;
        private ToolStripMenuItem tsmiWMSLieferoptionen;
        private ToolStripMenuItem tsmiWMSSperren;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsmiWMSVorkommissionieren;
        private ToolStripMenuItem tsmiWMSTeilliefern;
        private ToolStripMenuItem tsmiWiederkehrenderAuftrag;
        private ToolStripMenuItem tsmiFarbe;
        private ContextMenuStrip cmsFarbe;
        private ToolStripMenuItem tsmiFarbeEntfernen;
        private ToolStripMenuItem auftragFürRechnungserstellungFreigebenToolStripMenuItem;
        private ToolStripMenuItem tsmiSteuerschlüsselAktualisieren;
        private ToolStripMenuItem tsmiAuftragSplitten;
        private ToolStripMenuItem tsmiOffeneAuftragsmengeInNeuenAuftragTeilenOhneVersandposition;
        private ToolStripMenuItem tsmiOffeneAuftragsmengeInNeuenAuftragTeilenMitVersandposition;
        private ToolStripMenuItem tsmiOffeneAuftragsmengeInNeuenAuftragTeilenManuell;
        private ToolStripMenuItem tsmiAuftragEckdatenBerechnen;
        private ToolStripMenuItem tsmiListViewAuftrag;
        private melveFen.Forms.Ausgabe.Controls.AusgabeControl btnAusgabe;
        private SplitButton btnMain;
        private SplitButton splitButton1;
        private SplitButton btnKunde;
        private ContextMenuStrip cmsKunde;
        private ToolStripMenuItem tsmiKundeÖffnen;
        private ToolStripMenuItem tsmiLieferadresseKopieren;
        private ToolStripMenuItem tsmiRechnungsadresseKopieren;
        private ToolStripMenuItem tsmiAlleNachrichten;
        private ToolStripMenuItem tsmiKundenstatistik;
        private ToolStripMenuItem tsmiListViewKunde;
        private SplitButton btnRechnungErstellen;
        private ContextMenuStrip cmsRechnungErstellen;
        private ToolStripMenuItem tsmiRechnungErstellenMitVorschau;
        private ToolStripMenuItem tsmiRechnungErstellenOhneVorschau;
        private ToolStripMenuItem tsmiRechnungErstellenMitAusgabe;
        private ToolStripMenuItem tsmiRechnungErstellen;
        private Button btnSofortauftrag;
        private Button btnZusammenfassen;
        private Button btnZahlung;
        private Button btnAusliefern;
        private SplitButton btnSchnellversand;
        private Button btnVersandinfo;
        private SplitButton btnStorno;
        private ContextMenuStrip cmsStorno;
        private ToolStripMenuItem tsmiStornieren;
        private ToolStripMenuItem tsmiStornierenAusgangszahlung;
        private ToolStripMenuItem tsmiStornoLöschen;
        private ToolStripMenuItem tsmiStorno;
        private Button btnNachrichtAnKundeSenden;
        private SplitButton btnAufEinkaufslisteSetzen;
        private ContextMenuStrip cmsAufEinkaufslisteSetzen;
        private ToolStripMenuItem tsmiFehlbestandAufEinkaufslisteSetzenToolStripMenuItem;
        private ToolStripMenuItem tsmiAuftragAufEinkaufslisteSetzenToolStripMenuItem;
        private ToolStripMenuItem tsmiOffeneAuftragsmengeAufEinkaufsliste;
        private ToolStripMenuItem aufEinkaufslisteSetzenToolStripMenuItem;
        private Button btnGutscheineErneutAusgeben;
        private WorkflowSplitButtonAuftrag btnWorkflow;
        private ContextMenuStrip cmsWorkflow;
        private TableLayoutPanel tlpInfo;
        private Label lblStatus;
        private Label lblSumme;
        private SplitContainer splitContainer1;
        private CYLATRO.Common.Forms.ListView.DataListView lvAufträge;
        private ContextMenuStrip cmsAuftragListView;
        private ToolStripMenuItem tsmiListViewZusammenfassen;
        private ToolStripMenuItem tsmiListViewZahlung;
        private ToolStripMenuItem tsmiListViewAusliefern;
        private ToolStripMenuItem tsmiListViewSchnellversand;
        private ToolStripMenuItem tsmiVersandinfo;
        private ToolStripMenuItem tsmiNachrichtSenden;
        private ToolStripMenuItem tsmiGutscheineErneutAusgeben;
        private TableLayoutPanel tlpDetails;
        private AuftragHinweiseControl ctrlHinweise;
        private TabControl tabControlPositionen;
        private TabPage tabPagePositionen;
        private CYLATRO.Common.Forms.ListView.DataTreeView tvPositionen;
        private ContextMenuStrip cmsPositionen;
        private ToolStripMenuItem tsmiArtikelÖffnen;
        private ToolStripMenuItem tsmiArtikelAufEinkaufsliste;
        private TabPage tabPageCustomerSql;
        private System.Windows.Forms.Integration.ElementHost elementHostCustomerSql;
    }
}
