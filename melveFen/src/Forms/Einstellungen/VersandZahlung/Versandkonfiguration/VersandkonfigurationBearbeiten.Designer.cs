#nullable disable
using talteNor;
using talteNor.cylatroListViewEx;
using privaNix;

namespace melveFen.Forms.Einstellungen.VersandZahlung.Versandkonfiguration;

public partial class VersandkonfigurationBearbeiten : talteNor.cylatroForm.cylatroForm, CYLATRO.Wawi.Contracts.ILocalizable
{
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(VersandkonfigurationBearbeiten));
        this.pnlFooter = new cylatroDialogFooter();
        this.gbLaenderKonfiguration = new System.Windows.Forms.GroupBox();
        this.cbArtikelzustand = new System.Windows.Forms.CheckBox();
        this.cbEigeneFelder = new System.Windows.Forms.CheckBox();
        this.cbBenutzer = new System.Windows.Forms.CheckBox();
        this.cbKundengruppen = new System.Windows.Forms.CheckBox();
        this.cbVersandklassen = new System.Windows.Forms.CheckBox();
        this.cbZahlungsarten = new System.Windows.Forms.CheckBox();
        this.cbFirmen = new System.Windows.Forms.CheckBox();
        this.cbLieferländer = new System.Windows.Forms.CheckBox();
        this.cbVersandarten = new System.Windows.Forms.CheckBox();
        this.cbPlattformen = new System.Windows.Forms.CheckBox();
        this.cbWarengruppen = new System.Windows.Forms.CheckBox();
        this.tcEinschränkungen = new cylatroTabControl();
        this.tpWarengruppen = new System.Windows.Forms.TabPage();
        this.gb2 = new System.Windows.Forms.GroupBox();
        this.cbWarengruppen_OhneWarengruppe = new System.Windows.Forms.CheckBox();
        this.rbWarengruppe_Enthält = new System.Windows.Forms.RadioButton();
        this.rbWarengruppe_Besteht = new System.Windows.Forms.RadioButton();
        this.btWarengruppen_Leeren = new System.Windows.Forms.Button();
        this.lvWarengruppen = new cylatroListViewEx();
        this.tpPlattformen = new System.Windows.Forms.TabPage();
        this.gb4 = new System.Windows.Forms.GroupBox();
        this.btPlattformen_Leeren = new System.Windows.Forms.Button();
        this.lvPlattformen = new cylatroListViewEx();
        this.tpVersandarten = new System.Windows.Forms.TabPage();
        this.gb3 = new System.Windows.Forms.GroupBox();
        this.cbVersandarten_OhneVersandart = new System.Windows.Forms.CheckBox();
        this.btVersandarten_Leeren = new System.Windows.Forms.Button();
        this.lvVersandarten = new cylatroListViewEx();
        this.tpLieferländer = new System.Windows.Forms.TabPage();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.btLieferländer_Fremd = new System.Windows.Forms.Button();
        this.btLieferländer_EU = new System.Windows.Forms.Button();
        this.btLieferländer_Leeren = new System.Windows.Forms.Button();
        this.lvLaender = new cylatroListViewEx();
        this.tpFirmen = new System.Windows.Forms.TabPage();
        this.groupBox6 = new System.Windows.Forms.GroupBox();
        this.btFirmen_Leeren = new System.Windows.Forms.Button();
        this.lvFirmen = new cylatroListViewEx();
        this.tpZahlungsarten = new System.Windows.Forms.TabPage();
        this.groupBox3 = new System.Windows.Forms.GroupBox();
        this.cbZahlungsart_OhneZahlungsart = new System.Windows.Forms.CheckBox();
        this.btZahlungsart_Leeren = new System.Windows.Forms.Button();
        this.lvZahlungsart = new cylatroListViewEx();
        this.tpVersandklassen = new System.Windows.Forms.TabPage();
        this.groupBox4 = new System.Windows.Forms.GroupBox();
        this.label1 = new System.Windows.Forms.Label();
        this.btVersandklassen_Leeren = new System.Windows.Forms.Button();
        this.lvVersandklassen = new cylatroListViewEx();
        this.tpKundengruppen = new System.Windows.Forms.TabPage();
        this.gbKundengruppen = new System.Windows.Forms.GroupBox();
        this.btKundengruppen_Leeren = new System.Windows.Forms.Button();
        this.lvKundengruppen = new cylatroListViewEx();
        this.tpBenutzer = new System.Windows.Forms.TabPage();
        this.groupBox10 = new System.Windows.Forms.GroupBox();
        this.btBenutzerLeeren = new System.Windows.Forms.Button();
        this.lvBenutzer = new cylatroListViewEx();
        this.tpEigeneFelder = new System.Windows.Forms.TabPage();
        this.groupBox2 = new System.Windows.Forms.GroupBox();
        this.rbEigeneFelder_MinEinFeld = new System.Windows.Forms.RadioButton();
        this.rbEigeneFelder_AlleEigenenFelder = new System.Windows.Forms.RadioButton();
        this.lvEigeneFelder = new cylatroListViewEx();
        this.tpArtikelzustand = new System.Windows.Forms.TabPage();
        this.groupBox5 = new System.Windows.Forms.GroupBox();
        this.rbArtikelZustand_MinEinZustand = new System.Windows.Forms.RadioButton();
        this.rbArtikelzustand_AlleEigenenZustaende = new System.Windows.Forms.RadioButton();
        this.lvArtikelZustand = new cylatroListViewEx();
        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
        this.groupBox12 = new System.Windows.Forms.GroupBox();
        this.nudBisArtikelLaenge = new System.Windows.Forms.NumericUpDown();
        this.cbArtikelLaenge = new System.Windows.Forms.CheckBox();
        this.cylatroLabel9 = new cylatroLabel();
        this.nudVonArtikelLaenge = new System.Windows.Forms.NumericUpDown();
        this.cylatroLabel10 = new cylatroLabel();
        this.nudBisArtikelHoehe = new System.Windows.Forms.NumericUpDown();
        this.cbArtikelHoehe = new System.Windows.Forms.CheckBox();
        this.cylatroLabel3 = new cylatroLabel();
        this.nudVonArtikelHoehe = new System.Windows.Forms.NumericUpDown();
        this.cylatroLabel6 = new cylatroLabel();
        this.nudBisArtikelBreite = new System.Windows.Forms.NumericUpDown();
        this.cbArtikelBreite = new System.Windows.Forms.CheckBox();
        this.cylatroLabel7 = new cylatroLabel();
        this.nudVonArtikelBreite = new System.Windows.Forms.NumericUpDown();
        this.cylatroLabel8 = new cylatroLabel();
        this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
        this.tbName = new System.Windows.Forms.TextBox();
        this.cmbKonfigurationsart = new cylatroListViewExFilterComboBox();
        this.label2 = new System.Windows.Forms.Label();
        this.lblName = new System.Windows.Forms.Label();
        this.gbKonfigurationEinstellungen = new System.Windows.Forms.GroupBox();
        this.cmbDiffRechnungLiefAdress = new cylatroListViewExFilterComboBox();
        this.lblDiffRechnungLiefAdress = new System.Windows.Forms.Label();
        this.cmbTeillieferung = new cylatroListViewExFilterComboBox();
        this.lblTeillieferung = new System.Windows.Forms.Label();
        this.btHtml = new System.Windows.Forms.Button();
        this.cmbVorgang = new cylatroListViewExFilterComboBox();
        this.lVorgang = new System.Windows.Forms.Label();
        this.lAuftragsart = new System.Windows.Forms.Label();
        this.cbAuftragUmlag = new cylatroListViewExFilterComboBox();
        this.nudMaxGewicht = new System.Windows.Forms.NumericUpDown();
        this.cbGewicht = new System.Windows.Forms.CheckBox();
        this.cylatroLabel5 = new cylatroLabel();
        this.nudMinGewicht = new System.Windows.Forms.NumericUpDown();
        this.cylatroLabel4 = new cylatroLabel();
        this.label3 = new System.Windows.Forms.Label();
        this.nudWarenWertBis = new System.Windows.Forms.NumericUpDown();
        this.nudWarenWertVon = new System.Windows.Forms.NumericUpDown();
        this.lblWarenwert1 = new System.Windows.Forms.Label();
        this.cbWarenwertEinschraenken = new System.Windows.Forms.CheckBox();
        this.cbWarenlager = new System.Windows.Forms.CheckBox();
        this.tbFreitext = new MultilineTextBox();
        this.cmbWarenlager = new cylatroListViewExFilterComboBox();
        this.cmbFormular = new cylatroListViewExFilterComboBox();
        this.lblFreitext = new System.Windows.Forms.Label();
        this.lblAnzahlProPaket = new System.Windows.Forms.Label();
        this.lblDruckvorlage = new System.Windows.Forms.Label();
        this.cbAnzahlDokumenteProPaket = new System.Windows.Forms.CheckBox();
        this.nudAnzahlDukumente = new System.Windows.Forms.NumericUpDown();
        this.VersandkonfigurationHeader = new cylatroDialogHeader();
        this.gbLaenderKonfiguration.SuspendLayout();
        this.tcEinschränkungen.SuspendLayout();
        this.tpWarengruppen.SuspendLayout();
        this.gb2.SuspendLayout();
        this.tpPlattformen.SuspendLayout();
        this.gb4.SuspendLayout();
        this.tpVersandarten.SuspendLayout();
        this.gb3.SuspendLayout();
        this.tpLieferländer.SuspendLayout();
        this.groupBox1.SuspendLayout();
        this.tpFirmen.SuspendLayout();
        this.groupBox6.SuspendLayout();
        this.tpZahlungsarten.SuspendLayout();
        this.groupBox3.SuspendLayout();
        this.tpVersandklassen.SuspendLayout();
        this.groupBox4.SuspendLayout();
        this.tpKundengruppen.SuspendLayout();
        this.gbKundengruppen.SuspendLayout();
        this.tpBenutzer.SuspendLayout();
        this.groupBox10.SuspendLayout();
        this.tpEigeneFelder.SuspendLayout();
        this.groupBox2.SuspendLayout();
        this.tpArtikelzustand.SuspendLayout();
        this.groupBox5.SuspendLayout();
        this.tableLayoutPanel1.SuspendLayout();
        this.tableLayoutPanel2.SuspendLayout();
        this.groupBox12.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudBisArtikelLaenge)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudVonArtikelLaenge)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudBisArtikelHoehe)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudVonArtikelHoehe)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudBisArtikelBreite)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudVonArtikelBreite)).BeginInit();
        this.tableLayoutPanel3.SuspendLayout();
        this.gbKonfigurationEinstellungen.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudMaxGewicht)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudMinGewicht)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudWarenWertBis)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudWarenWertVon)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudAnzahlDukumente)).BeginInit();
        this.SuspendLayout();
        // 
        // pnlFooter
        // 
        this.pnlFooter.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.pnlFooter, "pnlFooter");
        this.pnlFooter.Name = "pnlFooter";
        this.pnlFooter.ClickedOK += pnlFooter_ClickedOK;
        this.pnlFooter.ClickedCancel += pnlFooter_ClickedCancel;
        // 
        // gbLaenderKonfiguration
        // 
        resources.ApplyResources(this.gbLaenderKonfiguration, "gbLaenderKonfiguration");
        this.gbLaenderKonfiguration.Controls.Add(this.cbArtikelzustand);
        this.gbLaenderKonfiguration.Controls.Add(this.cbEigeneFelder);
        this.gbLaenderKonfiguration.Controls.Add(this.cbBenutzer);
        this.gbLaenderKonfiguration.Controls.Add(this.cbKundengruppen);
        this.gbLaenderKonfiguration.Controls.Add(this.cbVersandklassen);
        this.gbLaenderKonfiguration.Controls.Add(this.cbZahlungsarten);
        this.gbLaenderKonfiguration.Controls.Add(this.cbFirmen);
        this.gbLaenderKonfiguration.Controls.Add(this.cbLieferländer);
        this.gbLaenderKonfiguration.Controls.Add(this.cbVersandarten);
        this.gbLaenderKonfiguration.Controls.Add(this.cbPlattformen);
        this.gbLaenderKonfiguration.Controls.Add(this.cbWarengruppen);
        this.gbLaenderKonfiguration.Controls.Add(this.tcEinschränkungen);
        this.gbLaenderKonfiguration.Name = "gbLaenderKonfiguration";
        this.gbLaenderKonfiguration.TabStop = false;
        // 
        // cbArtikelzustand
        // 
        resources.ApplyResources(this.cbArtikelzustand, "cbArtikelzustand");
        this.cbArtikelzustand.Name = "cbArtikelzustand";
        this.cbArtikelzustand.UseVisualStyleBackColor = true;
        this.cbArtikelzustand.CheckedChanged += cbArtikelzustand_CheckedChanged;
        // 
        // cbEigeneFelder
        // 
        resources.ApplyResources(this.cbEigeneFelder, "cbEigeneFelder");
        this.cbEigeneFelder.Name = "cbEigeneFelder";
        this.cbEigeneFelder.UseVisualStyleBackColor = true;
        this.cbEigeneFelder.CheckedChanged += cbEigeneFelder_CheckedChanged;
        // 
        // cbBenutzer
        // 
        resources.ApplyResources(this.cbBenutzer, "cbBenutzer");
        this.cbBenutzer.Name = "cbBenutzer";
        this.cbBenutzer.UseVisualStyleBackColor = true;
        this.cbBenutzer.CheckedChanged += cbBenutzer_CheckedChanged;
        // 
        // cbKundengruppen
        // 
        resources.ApplyResources(this.cbKundengruppen, "cbKundengruppen");
        this.cbKundengruppen.Name = "cbKundengruppen";
        this.cbKundengruppen.UseVisualStyleBackColor = true;
        this.cbKundengruppen.CheckedChanged += cbKundengruppen_CheckedChanged;
        // 
        // cbVersandklassen
        // 
        resources.ApplyResources(this.cbVersandklassen, "cbVersandklassen");
        this.cbVersandklassen.Name = "cbVersandklassen";
        this.cbVersandklassen.UseVisualStyleBackColor = true;
        this.cbVersandklassen.CheckedChanged += cbVersandklassen_CheckedChanged;
        // 
        // cbZahlungsarten
        // 
        resources.ApplyResources(this.cbZahlungsarten, "cbZahlungsarten");
        this.cbZahlungsarten.Name = "cbZahlungsarten";
        this.cbZahlungsarten.UseVisualStyleBackColor = true;
        this.cbZahlungsarten.CheckedChanged += cbZahlungsarten_CheckedChanged;
        // 
        // cbFirmen
        // 
        resources.ApplyResources(this.cbFirmen, "cbFirmen");
        this.cbFirmen.Name = "cbFirmen";
        this.cbFirmen.UseVisualStyleBackColor = true;
        this.cbFirmen.CheckedChanged += cbFirmen_CheckedChanged;
        // 
        // cbLieferländer
        // 
        resources.ApplyResources(this.cbLieferländer, "cbLieferländer");
        this.cbLieferländer.Name = "cbLieferländer";
        this.cbLieferländer.UseVisualStyleBackColor = true;
        this.cbLieferländer.CheckedChanged += cbLieferländer_CheckedChanged;
        // 
        // cbVersandarten
        // 
        resources.ApplyResources(this.cbVersandarten, "cbVersandarten");
        this.cbVersandarten.Name = "cbVersandarten";
        this.cbVersandarten.UseVisualStyleBackColor = true;
        this.cbVersandarten.CheckedChanged += cbVersandarten_CheckedChanged;
        // 
        // cbPlattformen
        // 
        resources.ApplyResources(this.cbPlattformen, "cbPlattformen");
        this.cbPlattformen.Name = "cbPlattformen";
        this.cbPlattformen.UseVisualStyleBackColor = true;
        this.cbPlattformen.CheckedChanged += cbPlattformen_CheckedChanged;
        // 
        // cbWarengruppen
        // 
        resources.ApplyResources(this.cbWarengruppen, "cbWarengruppen");
        this.cbWarengruppen.Name = "cbWarengruppen";
        this.cbWarengruppen.UseVisualStyleBackColor = true;
        this.cbWarengruppen.CheckedChanged += cbWarengruppen_CheckedChanged;
        // 
        // tcEinschränkungen
        // 
        this.tcEinschränkungen.Controls.Add(this.tpWarengruppen);
        this.tcEinschränkungen.Controls.Add(this.tpPlattformen);
        this.tcEinschränkungen.Controls.Add(this.tpVersandarten);
        this.tcEinschränkungen.Controls.Add(this.tpLieferländer);
        this.tcEinschränkungen.Controls.Add(this.tpFirmen);
        this.tcEinschränkungen.Controls.Add(this.tpZahlungsarten);
        this.tcEinschränkungen.Controls.Add(this.tpVersandklassen);
        this.tcEinschränkungen.Controls.Add(this.tpKundengruppen);
        this.tcEinschränkungen.Controls.Add(this.tpBenutzer);
        this.tcEinschränkungen.Controls.Add(this.tpEigeneFelder);
        this.tcEinschränkungen.Controls.Add(this.tpArtikelzustand);
        resources.ApplyResources(this.tcEinschränkungen, "tcEinschränkungen");
        this.tcEinschränkungen.HoverColor = System.Drawing.Color.FromArgb(224, 232, 246);
        this.tcEinschränkungen.Name = "tcEinschränkungen";
        this.tcEinschränkungen.SelectedColor = System.Drawing.Color.FromArgb(178, 201, 228);
        this.tcEinschränkungen.SelectedIndex = 0;
        this.tcEinschränkungen.TextColor = System.Drawing.Color.Black;
        this.tcEinschränkungen.TextHoverColor = System.Drawing.Color.Black;
        this.tcEinschränkungen.TextSelectedColor = System.Drawing.Color.Black;
        // 
        // tpWarengruppen
        // 
        this.tpWarengruppen.Controls.Add(this.gb2);
        resources.ApplyResources(this.tpWarengruppen, "tpWarengruppen");
        this.tpWarengruppen.Name = "tpWarengruppen";
        this.tpWarengruppen.UseVisualStyleBackColor = true;
        // 
        // gb2
        // 
        this.gb2.Controls.Add(this.cbWarengruppen_OhneWarengruppe);
        this.gb2.Controls.Add(this.rbWarengruppe_Enthält);
        this.gb2.Controls.Add(this.rbWarengruppe_Besteht);
        this.gb2.Controls.Add(this.btWarengruppen_Leeren);
        this.gb2.Controls.Add(this.lvWarengruppen);
        resources.ApplyResources(this.gb2, "gb2");
        this.gb2.Name = "gb2";
        this.gb2.TabStop = false;
        // 
        // cbWarengruppen_OhneWarengruppe
        // 
        resources.ApplyResources(this.cbWarengruppen_OhneWarengruppe, "cbWarengruppen_OhneWarengruppe");
        this.cbWarengruppen_OhneWarengruppe.Name = "cbWarengruppen_OhneWarengruppe";
        this.cbWarengruppen_OhneWarengruppe.UseVisualStyleBackColor = true;
        // 
        // rbWarengruppe_Enthält
        // 
        resources.ApplyResources(this.rbWarengruppe_Enthält, "rbWarengruppe_Enthält");
        this.rbWarengruppe_Enthält.Name = "rbWarengruppe_Enthält";
        this.rbWarengruppe_Enthält.TabStop = true;
        this.rbWarengruppe_Enthält.UseVisualStyleBackColor = true;
        // 
        // rbWarengruppe_Besteht
        // 
        resources.ApplyResources(this.rbWarengruppe_Besteht, "rbWarengruppe_Besteht");
        this.rbWarengruppe_Besteht.Name = "rbWarengruppe_Besteht";
        this.rbWarengruppe_Besteht.TabStop = true;
        this.rbWarengruppe_Besteht.UseVisualStyleBackColor = true;
        // 
        // btWarengruppen_Leeren
        // 
        resources.ApplyResources(this.btWarengruppen_Leeren, "btWarengruppen_Leeren");
        this.btWarengruppen_Leeren.Name = "btWarengruppen_Leeren";
        this.btWarengruppen_Leeren.UseVisualStyleBackColor = true;
        this.btWarengruppen_Leeren.Click += btWarengruppen_Leeren_Click;
        // 
        // lvWarengruppen
        // 
        this.lvWarengruppen.AllowColumnReorder = true;
        this.lvWarengruppen.AutoEvents = true;
        this.lvWarengruppen.AutoResizeLastColumn = false;
        this.lvWarengruppen.DataCountSummary = string.Empty;
        this.lvWarengruppen.DontMoveEditControl = false;
        this.lvWarengruppen.DontUseNotEditableRows = false;
        this.lvWarengruppen.EditableCellColor = System.Drawing.Color.LightPink;
        this.lvWarengruppen.FilterVerunden = true;
        this.lvWarengruppen.FullRowSelect = true;
        this.lvWarengruppen.GridLines = true;
        this.lvWarengruppen.HeaderImageWidth = 16;
        this.lvWarengruppen.HelpButton = null;
        this.lvWarengruppen.HelpURL = "http://wiki.vendor.example/";
        this.lvWarengruppen.HelpURLMulti = null;
        this.lvWarengruppen.HideSelection = false;
        this.lvWarengruppen.InitalCheckedStatus = true;
        this.lvWarengruppen.ItemHeight = 16;
        this.lvWarengruppen.CYLATROCheckBoxes = true;
        this.lvWarengruppen.cylatroListViewItems = [];
        this.lvWarengruppen.cylatroObjectType = null;
        this.lvWarengruppen.ListViewID = 0;
        resources.ApplyResources(this.lvWarengruppen, "lvWarengruppen");
        this.lvWarengruppen.Name = "lvWarengruppen";
        this.lvWarengruppen.RefreshAllowed = true;
        this.lvWarengruppen.SaveButton = null;
        this.lvWarengruppen.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.SortAsc;
        this.lvWarengruppen.ShowEditToolTip = false;
        this.lvWarengruppen.ShowEditToolTipDuration = 2000;
        this.lvWarengruppen.SQLFrame = null;
        this.lvWarengruppen.SummaryControl = null;
        this.lvWarengruppen.ToggleWhiteAndGray = false;
        this.lvWarengruppen.TopConstraintForSqlMode = 0;
        this.lvWarengruppen.UseCompatibleStateImageBehavior = false;
        this.lvWarengruppen.View = System.Windows.Forms.View.Details;
        this.lvWarengruppen.VirtualMode = true;
        this.lvWarengruppen.VisibleRows = 60;
        // 
        // tpPlattformen
        // 
        this.tpPlattformen.Controls.Add(this.gb4);
        resources.ApplyResources(this.tpPlattformen, "tpPlattformen");
        this.tpPlattformen.Name = "tpPlattformen";
        this.tpPlattformen.UseVisualStyleBackColor = true;
        // 
        // gb4
        // 
        resources.ApplyResources(this.gb4, "gb4");
        this.gb4.Controls.Add(this.btPlattformen_Leeren);
        this.gb4.Controls.Add(this.lvPlattformen);
        this.gb4.Name = "gb4";
        this.gb4.TabStop = false;
        // 
        // btPlattformen_Leeren
        // 
        resources.ApplyResources(this.btPlattformen_Leeren, "btPlattformen_Leeren");
        this.btPlattformen_Leeren.Name = "btPlattformen_Leeren";
        this.btPlattformen_Leeren.UseVisualStyleBackColor = true;
        this.btPlattformen_Leeren.Click += btPlattformen_Leeren_Click;
        // 
        // lvPlattformen
        // 
        this.lvPlattformen.AllowColumnReorder = true;
        this.lvPlattformen.AutoEvents = true;
        this.lvPlattformen.AutoResizeLastColumn = false;
        this.lvPlattformen.DataCountSummary = string.Empty;
        this.lvPlattformen.DontMoveEditControl = false;
        this.lvPlattformen.DontUseNotEditableRows = false;
        this.lvPlattformen.EditableCellColor = System.Drawing.Color.LightPink;
        this.lvPlattformen.FilterVerunden = true;
        this.lvPlattformen.FullRowSelect = true;
        this.lvPlattformen.GridLines = true;
        this.lvPlattformen.HeaderImageWidth = 16;
        this.lvPlattformen.HelpButton = null;
        this.lvPlattformen.HelpURL = "http://wiki.vendor.example/";
        this.lvPlattformen.HelpURLMulti = null;
        this.lvPlattformen.HideSelection = false;
        this.lvPlattformen.InitalCheckedStatus = true;
        this.lvPlattformen.ItemHeight = 16;
        this.lvPlattformen.CYLATROCheckBoxes = true;
        this.lvPlattformen.cylatroListViewItems = [];
        this.lvPlattformen.cylatroObjectType = null;
        this.lvPlattformen.ListViewID = 0;
        resources.ApplyResources(this.lvPlattformen, "lvPlattformen");
        this.lvPlattformen.Name = "lvPlattformen";
        this.lvPlattformen.RefreshAllowed = true;
        this.lvPlattformen.SaveButton = null;
        this.lvPlattformen.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.SortAsc;
        this.lvPlattformen.ShowEditToolTip = false;
        this.lvPlattformen.ShowEditToolTipDuration = 2000;
        this.lvPlattformen.SQLFrame = null;
        this.lvPlattformen.SummaryControl = null;
        this.lvPlattformen.ToggleWhiteAndGray = false;
        this.lvPlattformen.TopConstraintForSqlMode = 0;
        this.lvPlattformen.UseCompatibleStateImageBehavior = false;
        this.lvPlattformen.View = System.Windows.Forms.View.Details;
        this.lvPlattformen.VirtualMode = true;
        this.lvPlattformen.VisibleRows = 60;
        // 
        // tpVersandarten
        // 
        this.tpVersandarten.Controls.Add(this.gb3);
        resources.ApplyResources(this.tpVersandarten, "tpVersandarten");
        this.tpVersandarten.Name = "tpVersandarten";
        this.tpVersandarten.UseVisualStyleBackColor = true;
        // 
        // gb3
        // 
        this.gb3.Controls.Add(this.cbVersandarten_OhneVersandart);
        this.gb3.Controls.Add(this.btVersandarten_Leeren);
        this.gb3.Controls.Add(this.lvVersandarten);
        resources.ApplyResources(this.gb3, "gb3");
        this.gb3.Name = "gb3";
        this.gb3.TabStop = false;
        // 
        // cbVersandarten_OhneVersandart
        // 
        resources.ApplyResources(this.cbVersandarten_OhneVersandart, "cbVersandarten_OhneVersandart");
        this.cbVersandarten_OhneVersandart.Name = "cbVersandarten_OhneVersandart";
        this.cbVersandarten_OhneVersandart.UseVisualStyleBackColor = true;
        // 
        // btVersandarten_Leeren
        // 
        resources.ApplyResources(this.btVersandarten_Leeren, "btVersandarten_Leeren");
        this.btVersandarten_Leeren.Name = "btVersandarten_Leeren";
        this.btVersandarten_Leeren.UseVisualStyleBackColor = true;
        this.btVersandarten_Leeren.Click += btVersandarten_Leeren_Click;
        // 
        // lvVersandarten
        // 
        this.lvVersandarten.AllowColumnReorder = true;
        this.lvVersandarten.AutoEvents = true;
        this.lvVersandarten.AutoResizeLastColumn = false;
        this.lvVersandarten.DataCountSummary = string.Empty;
        this.lvVersandarten.DontMoveEditControl = false;
        this.lvVersandarten.DontUseNotEditableRows = false;
        this.lvVersandarten.EditableCellColor = System.Drawing.Color.LightPink;
        this.lvVersandarten.FilterVerunden = true;
        this.lvVersandarten.FullRowSelect = true;
        this.lvVersandarten.GridLines = true;
        this.lvVersandarten.HeaderImageWidth = 16;
        this.lvVersandarten.HelpButton = null;
        this.lvVersandarten.HelpURL = "http://wiki.vendor.example/";
        this.lvVersandarten.HelpURLMulti = null;
        this.lvVersandarten.HideSelection = false;
        this.lvVersandarten.InitalCheckedStatus = true;
        this.lvVersandarten.ItemHeight = 16;
        this.lvVersandarten.CYLATROCheckBoxes = true;
        this.lvVersandarten.cylatroListViewItems = [];
        this.lvVersandarten.cylatroObjectType = null;
        this.lvVersandarten.ListViewID = 0;
        resources.ApplyResources(this.lvVersandarten, "lvVersandarten");
        this.lvVersandarten.Name = "lvVersandarten";
        this.lvVersandarten.RefreshAllowed = true;
        this.lvVersandarten.SaveButton = null;
        this.lvVersandarten.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.SortAsc;
        this.lvVersandarten.ShowEditToolTip = false;
        this.lvVersandarten.ShowEditToolTipDuration = 2000;
        this.lvVersandarten.SQLFrame = null;
        this.lvVersandarten.SummaryControl = null;
        this.lvVersandarten.ToggleWhiteAndGray = false;
        this.lvVersandarten.TopConstraintForSqlMode = 0;
        this.lvVersandarten.UseCompatibleStateImageBehavior = false;
        this.lvVersandarten.View = System.Windows.Forms.View.Details;
        this.lvVersandarten.VirtualMode = true;
        this.lvVersandarten.VisibleRows = 60;
        // 
        // tpLieferländer
        // 
        this.tpLieferländer.Controls.Add(this.groupBox1);
        resources.ApplyResources(this.tpLieferländer, "tpLieferländer");
        this.tpLieferländer.Name = "tpLieferländer";
        this.tpLieferländer.UseVisualStyleBackColor = true;
        // 
        // groupBox1
        // 
        resources.ApplyResources(this.groupBox1, "groupBox1");
        this.groupBox1.Controls.Add(this.btLieferländer_Fremd);
        this.groupBox1.Controls.Add(this.btLieferländer_EU);
        this.groupBox1.Controls.Add(this.btLieferländer_Leeren);
        this.groupBox1.Controls.Add(this.lvLaender);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.TabStop = false;
        // 
        // btLieferländer_Fremd
        // 
        resources.ApplyResources(this.btLieferländer_Fremd, "btLieferländer_Fremd");
        this.btLieferländer_Fremd.Image = global::melveFen.Properties.Resources.non_euro;
        this.btLieferländer_Fremd.Name = "btLieferländer_Fremd";
        this.btLieferländer_Fremd.UseVisualStyleBackColor = true;
        this.btLieferländer_Fremd.Click += btLieferländer_Fremd_Click;
        // 
        // btLieferländer_EU
        // 
        resources.ApplyResources(this.btLieferländer_EU, "btLieferländer_EU");
        this.btLieferländer_EU.Image = global::melveFen.Properties.Resources.euro;
        this.btLieferländer_EU.Name = "btLieferländer_EU";
        this.btLieferländer_EU.UseVisualStyleBackColor = true;
        this.btLieferländer_EU.Click += btLieferländer_EU_Click;
        // 
        // btLieferländer_Leeren
        // 
        resources.ApplyResources(this.btLieferländer_Leeren, "btLieferländer_Leeren");
        this.btLieferländer_Leeren.Name = "btLieferländer_Leeren";
        this.btLieferländer_Leeren.UseVisualStyleBackColor = true;
        this.btLieferländer_Leeren.Click += btLieferländer_Leeren_Click;
        // 
        // lvLaender
        // 
        this.lvLaender.AllowColumnReorder = true;
        this.lvLaender.AutoEvents = true;
        this.lvLaender.AutoResizeLastColumn = false;
        this.lvLaender.DataCountSummary = string.Empty;
        this.lvLaender.DontMoveEditControl = false;
        this.lvLaender.DontUseNotEditableRows = false;
        this.lvLaender.EditableCellColor = System.Drawing.Color.LightPink;
        this.lvLaender.FilterVerunden = true;
        this.lvLaender.FullRowSelect = true;
        this.lvLaender.GridLines = true;
        this.lvLaender.HeaderImageWidth = 16;
        this.lvLaender.HelpButton = null;
        this.lvLaender.HelpURL = "http://wiki.vendor.example/";
        this.lvLaender.HelpURLMulti = null;
        this.lvLaender.HideSelection = false;
        this.lvLaender.InitalCheckedStatus = true;
        this.lvLaender.ItemHeight = 16;
        this.lvLaender.CYLATROCheckBoxes = false;
        this.lvLaender.cylatroListViewItems = [];
        this.lvLaender.cylatroObjectType = null;
        this.lvLaender.ListViewID = 0;
        resources.ApplyResources(this.lvLaender, "lvLaender");
        this.lvLaender.Name = "lvLaender";
        this.lvLaender.RefreshAllowed = true;
        this.lvLaender.SaveButton = null;
        this.lvLaender.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
        this.lvLaender.ShowEditToolTip = false;
        this.lvLaender.ShowEditToolTipDuration = 2000;
        this.lvLaender.SQLFrame = null;
        this.lvLaender.SummaryControl = null;
        this.lvLaender.ToggleWhiteAndGray = false;
        this.lvLaender.TopConstraintForSqlMode = 0;
        this.lvLaender.UseCompatibleStateImageBehavior = false;
        this.lvLaender.View = System.Windows.Forms.View.Details;
        this.lvLaender.VirtualMode = true;
        this.lvLaender.VisibleRows = 60;
        this.lvLaender.cylatroCheckedChangedEvent += lvLaender_cylatroCheckedChangedEvent;
        // 
        // tpFirmen
        // 
        this.tpFirmen.Controls.Add(this.groupBox6);
        resources.ApplyResources(this.tpFirmen, "tpFirmen");
        this.tpFirmen.Name = "tpFirmen";
        this.tpFirmen.UseVisualStyleBackColor = true;
        // 
        // groupBox6
        // 
        this.groupBox6.Controls.Add(this.btFirmen_Leeren);
        this.groupBox6.Controls.Add(this.lvFirmen);
        resources.ApplyResources(this.groupBox6, "groupBox6");
        this.groupBox6.Name = "groupBox6";
        this.groupBox6.TabStop = false;
        // 
        // btFirmen_Leeren
        // 
        resources.ApplyResources(this.btFirmen_Leeren, "btFirmen_Leeren");
        this.btFirmen_Leeren.Name = "btFirmen_Leeren";
        this.btFirmen_Leeren.UseVisualStyleBackColor = true;
        this.btFirmen_Leeren.Click += btFirmen_Leeren_Click;
        // 
        // lvFirmen
        // 
        this.lvFirmen.AllowColumnReorder = true;
        this.lvFirmen.AutoEvents = true;
        this.lvFirmen.AutoResizeLastColumn = false;
        this.lvFirmen.DataCountSummary = string.Empty;
        this.lvFirmen.DontMoveEditControl = false;
        this.lvFirmen.DontUseNotEditableRows = false;
        this.lvFirmen.EditableCellColor = System.Drawing.Color.LightPink;
        this.lvFirmen.FilterVerunden = true;
        this.lvFirmen.FullRowSelect = true;
        this.lvFirmen.GridLines = true;
        this.lvFirmen.HeaderImageWidth = 16;
        this.lvFirmen.HelpButton = null;
        this.lvFirmen.HelpURL = "http://wiki.vendor.example/";
        this.lvFirmen.HelpURLMulti = null;
        this.lvFirmen.HideSelection = false;
        this.lvFirmen.InitalCheckedStatus = true;
        this.lvFirmen.ItemHeight = 16;
        this.lvFirmen.CYLATROCheckBoxes = true;
        this.lvFirmen.cylatroListViewItems = [];
        this.lvFirmen.cylatroObjectType = null;
        this.lvFirmen.ListViewID = 0;
        resources.ApplyResources(this.lvFirmen, "lvFirmen");
        this.lvFirmen.Name = "lvFirmen";
        this.lvFirmen.RefreshAllowed = true;
        this.lvFirmen.SaveButton = null;
        this.lvFirmen.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.SortAsc;
        this.lvFirmen.ShowEditToolTip = false;
        this.lvFirmen.ShowEditToolTipDuration = 2000;
        this.lvFirmen.SQLFrame = null;
        this.lvFirmen.SummaryControl = null;
        this.lvFirmen.ToggleWhiteAndGray = false;
        this.lvFirmen.TopConstraintForSqlMode = 0;
        this.lvFirmen.UseCompatibleStateImageBehavior = false;
        this.lvFirmen.View = System.Windows.Forms.View.Details;
        this.lvFirmen.VirtualMode = true;
        this.lvFirmen.VisibleRows = 60;
        // 
        // tpZahlungsarten
        // 
        this.tpZahlungsarten.Controls.Add(this.groupBox3);
        resources.ApplyResources(this.tpZahlungsarten, "tpZahlungsarten");
        this.tpZahlungsarten.Name = "tpZahlungsarten";
        this.tpZahlungsarten.UseVisualStyleBackColor = true;
        // 
        // groupBox3
        // 
        this.groupBox3.Controls.Add(this.cbZahlungsart_OhneZahlungsart);
        this.groupBox3.Controls.Add(this.btZahlungsart_Leeren);
        this.groupBox3.Controls.Add(this.lvZahlungsart);
        resources.ApplyResources(this.groupBox3, "groupBox3");
        this.groupBox3.Name = "groupBox3";
        this.groupBox3.TabStop = false;
        // 
        // cbZahlungsart_OhneZahlungsart
        // 
        resources.ApplyResources(this.cbZahlungsart_OhneZahlungsart, "cbZahlungsart_OhneZahlungsart");
        this.cbZahlungsart_OhneZahlungsart.Name = "cbZahlungsart_OhneZahlungsart";
        this.cbZahlungsart_OhneZahlungsart.UseVisualStyleBackColor = true;
        // 
        // btZahlungsart_Leeren
        // 
        resources.ApplyResources(this.btZahlungsart_Leeren, "btZahlungsart_Leeren");
        this.btZahlungsart_Leeren.Name = "btZahlungsart_Leeren";
        this.btZahlungsart_Leeren.UseVisualStyleBackColor = true;
        this.btZahlungsart_Leeren.Click += btZahlungsart_Leeren_Click;
        // 
        // lvZahlungsart
        // 
        this.lvZahlungsart.AllowColumnReorder = true;
        this.lvZahlungsart.AutoEvents = true;
        this.lvZahlungsart.AutoResizeLastColumn = false;
        this.lvZahlungsart.DataCountSummary = string.Empty;
        this.lvZahlungsart.DontMoveEditControl = false;
        this.lvZahlungsart.DontUseNotEditableRows = false;
        this.lvZahlungsart.EditableCellColor = System.Drawing.Color.LightPink;
        this.lvZahlungsart.FilterVerunden = true;
        this.lvZahlungsart.FullRowSelect = true;
        this.lvZahlungsart.GridLines = true;
        this.lvZahlungsart.HeaderImageWidth = 16;
        this.lvZahlungsart.HelpButton = null;
        this.lvZahlungsart.HelpURL = "http://wiki.vendor.example/";
        this.lvZahlungsart.HelpURLMulti = null;
        this.lvZahlungsart.HideSelection = false;
        this.lvZahlungsart.InitalCheckedStatus = true;
        this.lvZahlungsart.ItemHeight = 16;
        this.lvZahlungsart.CYLATROCheckBoxes = true;
        this.lvZahlungsart.cylatroListViewItems = [];
        this.lvZahlungsart.cylatroObjectType = null;
        this.lvZahlungsart.ListViewID = 0;
        resources.ApplyResources(this.lvZahlungsart, "lvZahlungsart");
        this.lvZahlungsart.Name = "lvZahlungsart";
        this.lvZahlungsart.RefreshAllowed = true;
        this.lvZahlungsart.SaveButton = null;
        this.lvZahlungsart.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.SortAsc;
        this.lvZahlungsart.ShowEditToolTip = false;
        this.lvZahlungsart.ShowEditToolTipDuration = 2000;
        this.lvZahlungsart.SQLFrame = null;
        this.lvZahlungsart.SummaryControl = null;
        this.lvZahlungsart.ToggleWhiteAndGray = false;
        this.lvZahlungsart.TopConstraintForSqlMode = 0;
        this.lvZahlungsart.UseCompatibleStateImageBehavior = false;
        this.lvZahlungsart.View = System.Windows.Forms.View.Details;
        this.lvZahlungsart.VirtualMode = true;
        this.lvZahlungsart.VisibleRows = 60;
        // 
        // tpVersandklassen
        // 
        this.tpVersandklassen.Controls.Add(this.groupBox4);
        resources.ApplyResources(this.tpVersandklassen, "tpVersandklassen");
        this.tpVersandklassen.Name = "tpVersandklassen";
        this.tpVersandklassen.UseVisualStyleBackColor = true;
        // 
        // groupBox4
        // 
        this.groupBox4.Controls.Add(this.label1);
        this.groupBox4.Controls.Add(this.btVersandklassen_Leeren);
        this.groupBox4.Controls.Add(this.lvVersandklassen);
        resources.ApplyResources(this.groupBox4, "groupBox4");
        this.groupBox4.Name = "groupBox4";
        this.groupBox4.TabStop = false;
        // 
        // label1
        // 
        resources.ApplyResources(this.label1, "label1");
        this.label1.Name = "label1";
        // 
        // btVersandklassen_Leeren
        // 
        resources.ApplyResources(this.btVersandklassen_Leeren, "btVersandklassen_Leeren");
        this.btVersandklassen_Leeren.Name = "btVersandklassen_Leeren";
        this.btVersandklassen_Leeren.UseVisualStyleBackColor = true;
        this.btVersandklassen_Leeren.Click += btVersandklassen_Leeren_Click;
        // 
        // lvVersandklassen
        // 
        this.lvVersandklassen.AllowColumnReorder = true;
        this.lvVersandklassen.AutoEvents = true;
        this.lvVersandklassen.AutoResizeLastColumn = false;
        this.lvVersandklassen.DataCountSummary = string.Empty;
        this.lvVersandklassen.DontMoveEditControl = false;
        this.lvVersandklassen.DontUseNotEditableRows = false;
        this.lvVersandklassen.EditableCellColor = System.Drawing.Color.LightPink;
        this.lvVersandklassen.FilterVerunden = true;
        this.lvVersandklassen.FullRowSelect = true;
        this.lvVersandklassen.GridLines = true;
        this.lvVersandklassen.HeaderImageWidth = 16;
        this.lvVersandklassen.HelpButton = null;
        this.lvVersandklassen.HelpURL = "http://wiki.vendor.example/";
        this.lvVersandklassen.HelpURLMulti = null;
        this.lvVersandklassen.HideSelection = false;
        this.lvVersandklassen.InitalCheckedStatus = true;
        this.lvVersandklassen.ItemHeight = 16;
        this.lvVersandklassen.CYLATROCheckBoxes = true;
        this.lvVersandklassen.cylatroListViewItems = [];
        this.lvVersandklassen.cylatroObjectType = null;
        this.lvVersandklassen.ListViewID = 0;
        resources.ApplyResources(this.lvVersandklassen, "lvVersandklassen");
        this.lvVersandklassen.Name = "lvVersandklassen";
        this.lvVersandklassen.RefreshAllowed = true;
        this.lvVersandklassen.SaveButton = null;
        this.lvVersandklassen.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.SortAsc;
        this.lvVersandklassen.ShowEditToolTip = false;
        this.lvVersandklassen.ShowEditToolTipDuration = 2000;
        this.lvVersandklassen.SQLFrame = null;
        this.lvVersandklassen.SummaryControl = null;
        this.lvVersandklassen.ToggleWhiteAndGray = false;
        this.lvVersandklassen.TopConstraintForSqlMode = 0;
        this.lvVersandklassen.UseCompatibleStateImageBehavior = false;
        this.lvVersandklassen.View = System.Windows.Forms.View.Details;
        this.lvVersandklassen.VirtualMode = true;
        this.lvVersandklassen.VisibleRows = 60;
        // 
        // tpKundengruppen
        // 
        this.tpKundengruppen.Controls.Add(this.gbKundengruppen);
        resources.ApplyResources(this.tpKundengruppen, "tpKundengruppen");
        this.tpKundengruppen.Name = "tpKundengruppen";
        this.tpKundengruppen.UseVisualStyleBackColor = true;
        // 
        // gbKundengruppen
        // 
        this.gbKundengruppen.Controls.Add(this.btKundengruppen_Leeren);
        this.gbKundengruppen.Controls.Add(this.lvKundengruppen);
        resources.ApplyResources(this.gbKundengruppen, "gbKundengruppen");
        this.gbKundengruppen.Name = "gbKundengruppen";
        this.gbKundengruppen.TabStop = false;
        // 
        // btKundengruppen_Leeren
        // 
        resources.ApplyResources(this.btKundengruppen_Leeren, "btKundengruppen_Leeren");
        this.btKundengruppen_Leeren.Name = "btKundengruppen_Leeren";
        this.btKundengruppen_Leeren.UseVisualStyleBackColor = true;
        this.btKundengruppen_Leeren.Click += btKundengruppen_Leeren_Click;
        // 
        // lvKundengruppen
        // 
        this.lvKundengruppen.AllowColumnReorder = true;
        this.lvKundengruppen.AutoEvents = true;
        this.lvKundengruppen.AutoResizeLastColumn = false;
        this.lvKundengruppen.DataCountSummary = string.Empty;
        this.lvKundengruppen.DontMoveEditControl = false;
        this.lvKundengruppen.DontUseNotEditableRows = false;
        this.lvKundengruppen.EditableCellColor = System.Drawing.Color.LightPink;
        this.lvKundengruppen.FilterVerunden = true;
        this.lvKundengruppen.FullRowSelect = true;
        this.lvKundengruppen.GridLines = true;
        this.lvKundengruppen.HeaderImageWidth = 16;
        this.lvKundengruppen.HelpButton = null;
        this.lvKundengruppen.HelpURL = "http://wiki.vendor.example/";
        this.lvKundengruppen.HelpURLMulti = null;
        this.lvKundengruppen.HideSelection = false;
        this.lvKundengruppen.InitalCheckedStatus = true;
        this.lvKundengruppen.ItemHeight = 16;
        this.lvKundengruppen.CYLATROCheckBoxes = true;
        this.lvKundengruppen.cylatroListViewItems = [];
        this.lvKundengruppen.cylatroObjectType = null;
        this.lvKundengruppen.ListViewID = 0;
        resources.ApplyResources(this.lvKundengruppen, "lvKundengruppen");
        this.lvKundengruppen.Name = "lvKundengruppen";
        this.lvKundengruppen.RefreshAllowed = true;
        this.lvKundengruppen.SaveButton = null;
        this.lvKundengruppen.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.SortAsc;
        this.lvKundengruppen.ShowEditToolTip = false;
        this.lvKundengruppen.ShowEditToolTipDuration = 2000;
        this.lvKundengruppen.SQLFrame = null;
        this.lvKundengruppen.SummaryControl = null;
        this.lvKundengruppen.ToggleWhiteAndGray = false;
        this.lvKundengruppen.TopConstraintForSqlMode = 0;
        this.lvKundengruppen.UseCompatibleStateImageBehavior = false;
        this.lvKundengruppen.View = System.Windows.Forms.View.Details;
        this.lvKundengruppen.VirtualMode = true;
        this.lvKundengruppen.VisibleRows = 60;
        // 
        // tpBenutzer
        // 
        this.tpBenutzer.Controls.Add(this.groupBox10);
        resources.ApplyResources(this.tpBenutzer, "tpBenutzer");
        this.tpBenutzer.Name = "tpBenutzer";
        this.tpBenutzer.UseVisualStyleBackColor = true;
        // 
        // groupBox10
        // 
        this.groupBox10.Controls.Add(this.btBenutzerLeeren);
        this.groupBox10.Controls.Add(this.lvBenutzer);
        resources.ApplyResources(this.groupBox10, "groupBox10");
        this.groupBox10.Name = "groupBox10";
        this.groupBox10.TabStop = false;
        // 
        // btBenutzerLeeren
        // 
        resources.ApplyResources(this.btBenutzerLeeren, "btBenutzerLeeren");
        this.btBenutzerLeeren.Name = "btBenutzerLeeren";
        this.btBenutzerLeeren.UseVisualStyleBackColor = true;
        this.btBenutzerLeeren.Click += btBenutzerLeeren_Click;
        // 
        // lvBenutzer
        // 
        this.lvBenutzer.AllowColumnReorder = true;
        this.lvBenutzer.AutoEvents = true;
        this.lvBenutzer.AutoResizeLastColumn = false;
        this.lvBenutzer.DataCountSummary = string.Empty;
        this.lvBenutzer.DontMoveEditControl = false;
        this.lvBenutzer.DontUseNotEditableRows = false;
        this.lvBenutzer.EditableCellColor = System.Drawing.Color.LightPink;
        this.lvBenutzer.FilterVerunden = true;
        this.lvBenutzer.FullRowSelect = true;
        this.lvBenutzer.GridLines = true;
        this.lvBenutzer.HeaderImageWidth = 16;
        this.lvBenutzer.HelpButton = null;
        this.lvBenutzer.HelpURL = "http://wiki.vendor.example/";
        this.lvBenutzer.HelpURLMulti = null;
        this.lvBenutzer.HideSelection = false;
        this.lvBenutzer.InitalCheckedStatus = true;
        this.lvBenutzer.ItemHeight = 16;
        this.lvBenutzer.CYLATROCheckBoxes = true;
        this.lvBenutzer.cylatroListViewItems = [];
        this.lvBenutzer.cylatroObjectType = null;
        this.lvBenutzer.ListViewID = 0;
        resources.ApplyResources(this.lvBenutzer, "lvBenutzer");
        this.lvBenutzer.Name = "lvBenutzer";
        this.lvBenutzer.RefreshAllowed = true;
        this.lvBenutzer.SaveButton = null;
        this.lvBenutzer.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.SortAsc;
        this.lvBenutzer.ShowEditToolTip = false;
        this.lvBenutzer.ShowEditToolTipDuration = 2000;
        this.lvBenutzer.SQLFrame = null;
        this.lvBenutzer.SummaryControl = null;
        this.lvBenutzer.ToggleWhiteAndGray = false;
        this.lvBenutzer.TopConstraintForSqlMode = 0;
        this.lvBenutzer.UseCompatibleStateImageBehavior = false;
        this.lvBenutzer.View = System.Windows.Forms.View.Details;
        this.lvBenutzer.VirtualMode = true;
        this.lvBenutzer.VisibleRows = 60;
        // 
        // tpEigeneFelder
        // 
        this.tpEigeneFelder.Controls.Add(this.groupBox2);
        resources.ApplyResources(this.tpEigeneFelder, "tpEigeneFelder");
        this.tpEigeneFelder.Name = "tpEigeneFelder";
        this.tpEigeneFelder.UseVisualStyleBackColor = true;
        // 
        // groupBox2
        // 
        resources.ApplyResources(this.groupBox2, "groupBox2");
        this.groupBox2.Controls.Add(this.rbEigeneFelder_MinEinFeld);
        this.groupBox2.Controls.Add(this.rbEigeneFelder_AlleEigenenFelder);
        this.groupBox2.Controls.Add(this.lvEigeneFelder);
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.TabStop = false;
        // 
        // rbEigeneFelder_MinEinFeld
        // 
        resources.ApplyResources(this.rbEigeneFelder_MinEinFeld, "rbEigeneFelder_MinEinFeld");
        this.rbEigeneFelder_MinEinFeld.Name = "rbEigeneFelder_MinEinFeld";
        this.rbEigeneFelder_MinEinFeld.TabStop = true;
        this.rbEigeneFelder_MinEinFeld.UseVisualStyleBackColor = true;
        // 
        // rbEigeneFelder_AlleEigenenFelder
        // 
        resources.ApplyResources(this.rbEigeneFelder_AlleEigenenFelder, "rbEigeneFelder_AlleEigenenFelder");
        this.rbEigeneFelder_AlleEigenenFelder.Name = "rbEigeneFelder_AlleEigenenFelder";
        this.rbEigeneFelder_AlleEigenenFelder.TabStop = true;
        this.rbEigeneFelder_AlleEigenenFelder.UseVisualStyleBackColor = true;
        // 
        // lvEigeneFelder
        // 
        this.lvEigeneFelder.AllowColumnReorder = true;
        this.lvEigeneFelder.AutoEvents = true;
        this.lvEigeneFelder.AutoResizeLastColumn = false;
        this.lvEigeneFelder.DataCountSummary = string.Empty;
        this.lvEigeneFelder.DontMoveEditControl = false;
        this.lvEigeneFelder.DontUseNotEditableRows = false;
        this.lvEigeneFelder.EditableCellColor = System.Drawing.Color.LightPink;
        this.lvEigeneFelder.FilterVerunden = true;
        this.lvEigeneFelder.FullRowSelect = true;
        this.lvEigeneFelder.GridLines = true;
        this.lvEigeneFelder.HeaderImageWidth = 16;
        this.lvEigeneFelder.HelpButton = null;
        this.lvEigeneFelder.HelpURL = "http://wiki.vendor.example/";
        this.lvEigeneFelder.HelpURLMulti = null;
        this.lvEigeneFelder.HideSelection = false;
        this.lvEigeneFelder.InitalCheckedStatus = true;
        this.lvEigeneFelder.ItemHeight = 16;
        this.lvEigeneFelder.CYLATROCheckBoxes = true;
        this.lvEigeneFelder.cylatroListViewItems = [];
        this.lvEigeneFelder.cylatroObjectType = null;
        this.lvEigeneFelder.ListViewID = 0;
        resources.ApplyResources(this.lvEigeneFelder, "lvEigeneFelder");
        this.lvEigeneFelder.Name = "lvEigeneFelder";
        this.lvEigeneFelder.RefreshAllowed = true;
        this.lvEigeneFelder.SaveButton = null;
        this.lvEigeneFelder.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.SortAsc;
        this.lvEigeneFelder.ShowEditToolTip = false;
        this.lvEigeneFelder.ShowEditToolTipDuration = 2000;
        this.lvEigeneFelder.SQLFrame = null;
        this.lvEigeneFelder.SummaryControl = null;
        this.lvEigeneFelder.ToggleWhiteAndGray = false;
        this.lvEigeneFelder.TopConstraintForSqlMode = 0;
        this.lvEigeneFelder.UseCompatibleStateImageBehavior = false;
        this.lvEigeneFelder.View = System.Windows.Forms.View.Details;
        this.lvEigeneFelder.VirtualMode = true;
        this.lvEigeneFelder.VisibleRows = 60;
        // 
        // tpArtikelzustand
        // 
        this.tpArtikelzustand.Controls.Add(this.groupBox5);
        resources.ApplyResources(this.tpArtikelzustand, "tpArtikelzustand");
        this.tpArtikelzustand.Name = "tpArtikelzustand";
        this.tpArtikelzustand.UseVisualStyleBackColor = true;
        // 
        // groupBox5
        // 
        resources.ApplyResources(this.groupBox5, "groupBox5");
        this.groupBox5.Controls.Add(this.rbArtikelZustand_MinEinZustand);
        this.groupBox5.Controls.Add(this.rbArtikelzustand_AlleEigenenZustaende);
        this.groupBox5.Controls.Add(this.lvArtikelZustand);
        this.groupBox5.Name = "groupBox5";
        this.groupBox5.TabStop = false;
        // 
        // rbArtikelZustand_MinEinZustand
        // 
        resources.ApplyResources(this.rbArtikelZustand_MinEinZustand, "rbArtikelZustand_MinEinZustand");
        this.rbArtikelZustand_MinEinZustand.Name = "rbArtikelZustand_MinEinZustand";
        this.rbArtikelZustand_MinEinZustand.TabStop = true;
        this.rbArtikelZustand_MinEinZustand.UseVisualStyleBackColor = true;
        // 
        // rbArtikelzustand_AlleEigenenZustaende
        // 
        resources.ApplyResources(this.rbArtikelzustand_AlleEigenenZustaende, "rbArtikelzustand_AlleEigenenZustaende");
        this.rbArtikelzustand_AlleEigenenZustaende.Name = "rbArtikelzustand_AlleEigenenZustaende";
        this.rbArtikelzustand_AlleEigenenZustaende.TabStop = true;
        this.rbArtikelzustand_AlleEigenenZustaende.UseVisualStyleBackColor = true;
        // 
        // lvArtikelZustand
        // 
        this.lvArtikelZustand.AllowColumnReorder = true;
        this.lvArtikelZustand.AutoEvents = true;
        this.lvArtikelZustand.AutoResizeLastColumn = false;
        this.lvArtikelZustand.DataCountSummary = string.Empty;
        this.lvArtikelZustand.DontMoveEditControl = false;
        this.lvArtikelZustand.DontUseNotEditableRows = false;
        this.lvArtikelZustand.EditableCellColor = System.Drawing.Color.LightPink;
        this.lvArtikelZustand.FilterVerunden = true;
        this.lvArtikelZustand.FullRowSelect = true;
        this.lvArtikelZustand.GridLines = true;
        this.lvArtikelZustand.HeaderImageWidth = 16;
        this.lvArtikelZustand.HelpButton = null;
        this.lvArtikelZustand.HelpURL = "http://wiki.vendor.example/";
        this.lvArtikelZustand.HelpURLMulti = null;
        this.lvArtikelZustand.HideSelection = false;
        this.lvArtikelZustand.InitalCheckedStatus = true;
        this.lvArtikelZustand.ItemHeight = 16;
        this.lvArtikelZustand.CYLATROCheckBoxes = true;
        this.lvArtikelZustand.cylatroListViewItems = [];
        this.lvArtikelZustand.cylatroObjectType = null;
        this.lvArtikelZustand.ListViewID = 0;
        resources.ApplyResources(this.lvArtikelZustand, "lvArtikelZustand");
        this.lvArtikelZustand.Name = "lvArtikelZustand";
        this.lvArtikelZustand.RefreshAllowed = true;
        this.lvArtikelZustand.SaveButton = null;
        this.lvArtikelZustand.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.SortAsc;
        this.lvArtikelZustand.ShowEditToolTip = false;
        this.lvArtikelZustand.ShowEditToolTipDuration = 2000;
        this.lvArtikelZustand.SQLFrame = null;
        this.lvArtikelZustand.SummaryControl = null;
        this.lvArtikelZustand.ToggleWhiteAndGray = false;
        this.lvArtikelZustand.TopConstraintForSqlMode = 0;
        this.lvArtikelZustand.UseCompatibleStateImageBehavior = false;
        this.lvArtikelZustand.View = System.Windows.Forms.View.Details;
        this.lvArtikelZustand.VirtualMode = true;
        this.lvArtikelZustand.VisibleRows = 60;
        // 
        // tableLayoutPanel1
        // 
        resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
        this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
        this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.gbKonfigurationEinstellungen, 1, 1);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        // 
        // tableLayoutPanel2
        // 
        resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
        this.tableLayoutPanel2.Controls.Add(this.groupBox12, 0, 1);
        this.tableLayoutPanel2.Controls.Add(this.gbLaenderKonfiguration, 0, 0);
        this.tableLayoutPanel2.Name = "tableLayoutPanel2";
        this.tableLayoutPanel1.SetRowSpan(this.tableLayoutPanel2, 2);
        // 
        // groupBox12
        // 
        this.groupBox12.Controls.Add(this.nudBisArtikelLaenge);
        this.groupBox12.Controls.Add(this.cbArtikelLaenge);
        this.groupBox12.Controls.Add(this.cylatroLabel9);
        this.groupBox12.Controls.Add(this.nudVonArtikelLaenge);
        this.groupBox12.Controls.Add(this.cylatroLabel10);
        this.groupBox12.Controls.Add(this.nudBisArtikelHoehe);
        this.groupBox12.Controls.Add(this.cbArtikelHoehe);
        this.groupBox12.Controls.Add(this.cylatroLabel3);
        this.groupBox12.Controls.Add(this.nudVonArtikelHoehe);
        this.groupBox12.Controls.Add(this.cylatroLabel6);
        this.groupBox12.Controls.Add(this.nudBisArtikelBreite);
        this.groupBox12.Controls.Add(this.cbArtikelBreite);
        this.groupBox12.Controls.Add(this.cylatroLabel7);
        this.groupBox12.Controls.Add(this.nudVonArtikelBreite);
        this.groupBox12.Controls.Add(this.cylatroLabel8);
        resources.ApplyResources(this.groupBox12, "groupBox12");
        this.groupBox12.Name = "groupBox12";
        this.groupBox12.TabStop = false;
        // 
        // nudBisArtikelLaenge
        // 
        resources.ApplyResources(this.nudBisArtikelLaenge, "nudBisArtikelLaenge");
        this.nudBisArtikelLaenge.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
        this.nudBisArtikelLaenge.Name = "nudBisArtikelLaenge";
        // 
        // cbArtikelLaenge
        // 
        resources.ApplyResources(this.cbArtikelLaenge, "cbArtikelLaenge");
        this.cbArtikelLaenge.Name = "cbArtikelLaenge";
        this.cbArtikelLaenge.UseVisualStyleBackColor = true;
        this.cbArtikelLaenge.CheckedChanged += cbArtikelLaenge_CheckedChanged;
        // 
        // cylatroLabel9
        // 
        this.cylatroLabel9.BorderColor = System.Drawing.Color.Transparent;
        this.cylatroLabel9.BorderWidth = 0;
        this.cylatroLabel9.ForeColor = System.Drawing.Color.Black;
        this.cylatroLabel9.FromColor = System.Drawing.Color.Transparent;
        resources.ApplyResources(this.cylatroLabel9, "cylatroLabel9");
        this.cylatroLabel9.Name = "cylatroLabel9";
        this.cylatroLabel9.OrangeBox = false;
        this.cylatroLabel9.ToColor = System.Drawing.Color.Transparent;
        // 
        // nudVonArtikelLaenge
        // 
        resources.ApplyResources(this.nudVonArtikelLaenge, "nudVonArtikelLaenge");
        this.nudVonArtikelLaenge.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
        this.nudVonArtikelLaenge.Name = "nudVonArtikelLaenge";
        // 
        // cylatroLabel10
        // 
        this.cylatroLabel10.BorderColor = System.Drawing.Color.Transparent;
        this.cylatroLabel10.BorderWidth = 0;
        this.cylatroLabel10.ForeColor = System.Drawing.Color.Black;
        this.cylatroLabel10.FromColor = System.Drawing.Color.Transparent;
        resources.ApplyResources(this.cylatroLabel10, "cylatroLabel10");
        this.cylatroLabel10.Name = "cylatroLabel10";
        this.cylatroLabel10.OrangeBox = false;
        this.cylatroLabel10.ToColor = System.Drawing.Color.Transparent;
        // 
        // nudBisArtikelHoehe
        // 
        resources.ApplyResources(this.nudBisArtikelHoehe, "nudBisArtikelHoehe");
        this.nudBisArtikelHoehe.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
        this.nudBisArtikelHoehe.Name = "nudBisArtikelHoehe";
        // 
        // cbArtikelHoehe
        // 
        resources.ApplyResources(this.cbArtikelHoehe, "cbArtikelHoehe");
        this.cbArtikelHoehe.Name = "cbArtikelHoehe";
        this.cbArtikelHoehe.UseVisualStyleBackColor = true;
        this.cbArtikelHoehe.CheckedChanged += cbArtikelHoehe_CheckedChanged;
        // 
        // cylatroLabel3
        // 
        this.cylatroLabel3.BorderColor = System.Drawing.Color.Transparent;
        this.cylatroLabel3.BorderWidth = 0;
        this.cylatroLabel3.ForeColor = System.Drawing.Color.Black;
        this.cylatroLabel3.FromColor = System.Drawing.Color.Transparent;
        resources.ApplyResources(this.cylatroLabel3, "cylatroLabel3");
        this.cylatroLabel3.Name = "cylatroLabel3";
        this.cylatroLabel3.OrangeBox = false;
        this.cylatroLabel3.ToColor = System.Drawing.Color.Transparent;
        // 
        // nudVonArtikelHoehe
        // 
        resources.ApplyResources(this.nudVonArtikelHoehe, "nudVonArtikelHoehe");
        this.nudVonArtikelHoehe.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
        this.nudVonArtikelHoehe.Name = "nudVonArtikelHoehe";
        // 
        // cylatroLabel6
        // 
        this.cylatroLabel6.BorderColor = System.Drawing.Color.Transparent;
        this.cylatroLabel6.BorderWidth = 0;
        this.cylatroLabel6.ForeColor = System.Drawing.Color.Black;
        this.cylatroLabel6.FromColor = System.Drawing.Color.Transparent;
        resources.ApplyResources(this.cylatroLabel6, "cylatroLabel6");
        this.cylatroLabel6.Name = "cylatroLabel6";
        this.cylatroLabel6.OrangeBox = false;
        this.cylatroLabel6.ToColor = System.Drawing.Color.Transparent;
        // 
        // nudBisArtikelBreite
        // 
        resources.ApplyResources(this.nudBisArtikelBreite, "nudBisArtikelBreite");
        this.nudBisArtikelBreite.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
        this.nudBisArtikelBreite.Name = "nudBisArtikelBreite";
        // 
        // cbArtikelBreite
        // 
        resources.ApplyResources(this.cbArtikelBreite, "cbArtikelBreite");
        this.cbArtikelBreite.Name = "cbArtikelBreite";
        this.cbArtikelBreite.UseVisualStyleBackColor = true;
        this.cbArtikelBreite.CheckedChanged += cbArtikelBreite_CheckedChanged;
        // 
        // cylatroLabel7
        // 
        this.cylatroLabel7.BorderColor = System.Drawing.Color.Transparent;
        this.cylatroLabel7.BorderWidth = 0;
        this.cylatroLabel7.ForeColor = System.Drawing.Color.Black;
        this.cylatroLabel7.FromColor = System.Drawing.Color.Transparent;
        resources.ApplyResources(this.cylatroLabel7, "cylatroLabel7");
        this.cylatroLabel7.Name = "cylatroLabel7";
        this.cylatroLabel7.OrangeBox = false;
        this.cylatroLabel7.ToColor = System.Drawing.Color.Transparent;
        // 
        // nudVonArtikelBreite
        // 
        resources.ApplyResources(this.nudVonArtikelBreite, "nudVonArtikelBreite");
        this.nudVonArtikelBreite.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
        this.nudVonArtikelBreite.Name = "nudVonArtikelBreite";
        // 
        // cylatroLabel8
        // 
        this.cylatroLabel8.BorderColor = System.Drawing.Color.Transparent;
        this.cylatroLabel8.BorderWidth = 0;
        this.cylatroLabel8.ForeColor = System.Drawing.Color.Black;
        this.cylatroLabel8.FromColor = System.Drawing.Color.Transparent;
        resources.ApplyResources(this.cylatroLabel8, "cylatroLabel8");
        this.cylatroLabel8.Name = "cylatroLabel8";
        this.cylatroLabel8.OrangeBox = false;
        this.cylatroLabel8.ToColor = System.Drawing.Color.Transparent;
        // 
        // tableLayoutPanel3
        // 
        resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
        this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel3, 2);
        this.tableLayoutPanel3.Controls.Add(this.tbName, 1, 0);
        this.tableLayoutPanel3.Controls.Add(this.cmbKonfigurationsart, 3, 0);
        this.tableLayoutPanel3.Controls.Add(this.label2, 2, 0);
        this.tableLayoutPanel3.Controls.Add(this.lblName, 0, 0);
        this.tableLayoutPanel3.Name = "tableLayoutPanel3";
        // 
        // tbName
        // 
        resources.ApplyResources(this.tbName, "tbName");
        this.tbName.Name = "tbName";
        this.tbName.TextChanged += tbName_TextChanged;
        // 
        // cmbKonfigurationsart
        // 
        this.cmbKonfigurationsart.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        this.cmbKonfigurationsart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbKonfigurationsart.FormattingEnabled = true;
        this.cmbKonfigurationsart.ListViewEx = null;
        resources.ApplyResources(this.cmbKonfigurationsart, "cmbKonfigurationsart");
        this.cmbKonfigurationsart.Name = "cmbKonfigurationsart";
        this.cmbKonfigurationsart.ReloadActivated = false;
        this.cmbKonfigurationsart.SelectedIndexChanged += new System.EventHandler(this.cmbKonfigurationsart_SelectedIndexChanged);
        // 
        // label2
        // 
        resources.ApplyResources(this.label2, "label2");
        this.label2.Name = "label2";
        // 
        // lblName
        // 
        resources.ApplyResources(this.lblName, "lblName");
        this.lblName.Name = "lblName";
        // 
        // gbKonfigurationEinstellungen
        // 
        resources.ApplyResources(this.gbKonfigurationEinstellungen, "gbKonfigurationEinstellungen");
        this.gbKonfigurationEinstellungen.Controls.Add(this.cmbDiffRechnungLiefAdress);
        this.gbKonfigurationEinstellungen.Controls.Add(this.lblDiffRechnungLiefAdress);
        this.gbKonfigurationEinstellungen.Controls.Add(this.cmbTeillieferung);
        this.gbKonfigurationEinstellungen.Controls.Add(this.lblTeillieferung);
        this.gbKonfigurationEinstellungen.Controls.Add(this.btHtml);
        this.gbKonfigurationEinstellungen.Controls.Add(this.cmbVorgang);
        this.gbKonfigurationEinstellungen.Controls.Add(this.lVorgang);
        this.gbKonfigurationEinstellungen.Controls.Add(this.lAuftragsart);
        this.gbKonfigurationEinstellungen.Controls.Add(this.cbAuftragUmlag);
        this.gbKonfigurationEinstellungen.Controls.Add(this.nudMaxGewicht);
        this.gbKonfigurationEinstellungen.Controls.Add(this.cbGewicht);
        this.gbKonfigurationEinstellungen.Controls.Add(this.cylatroLabel5);
        this.gbKonfigurationEinstellungen.Controls.Add(this.nudMinGewicht);
        this.gbKonfigurationEinstellungen.Controls.Add(this.cylatroLabel4);
        this.gbKonfigurationEinstellungen.Controls.Add(this.label3);
        this.gbKonfigurationEinstellungen.Controls.Add(this.nudWarenWertBis);
        this.gbKonfigurationEinstellungen.Controls.Add(this.nudWarenWertVon);
        this.gbKonfigurationEinstellungen.Controls.Add(this.lblWarenwert1);
        this.gbKonfigurationEinstellungen.Controls.Add(this.cbWarenwertEinschraenken);
        this.gbKonfigurationEinstellungen.Controls.Add(this.cbWarenlager);
        this.gbKonfigurationEinstellungen.Controls.Add(this.tbFreitext);
        this.gbKonfigurationEinstellungen.Controls.Add(this.cmbWarenlager);
        this.gbKonfigurationEinstellungen.Controls.Add(this.cmbFormular);
        this.gbKonfigurationEinstellungen.Controls.Add(this.lblFreitext);
        this.gbKonfigurationEinstellungen.Controls.Add(this.lblAnzahlProPaket);
        this.gbKonfigurationEinstellungen.Controls.Add(this.lblDruckvorlage);
        this.gbKonfigurationEinstellungen.Controls.Add(this.cbAnzahlDokumenteProPaket);
        this.gbKonfigurationEinstellungen.Controls.Add(this.nudAnzahlDukumente);
        this.gbKonfigurationEinstellungen.Name = "gbKonfigurationEinstellungen";
        this.tableLayoutPanel1.SetRowSpan(this.gbKonfigurationEinstellungen, 2);
        this.gbKonfigurationEinstellungen.TabStop = false;
        // 
        // cmbDiffRechnungLiefAdress
        // 
        this.cmbDiffRechnungLiefAdress.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        this.cmbDiffRechnungLiefAdress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbDiffRechnungLiefAdress.FormattingEnabled = true;
        resources.ApplyResources(this.cmbDiffRechnungLiefAdress, "cmbDiffRechnungLiefAdress");
        this.cmbDiffRechnungLiefAdress.ListViewEx = null;
        this.cmbDiffRechnungLiefAdress.Name = "cmbDiffRechnungLiefAdress";
        this.cmbDiffRechnungLiefAdress.ReloadActivated = false;
        // 
        // lblDiffRechnungLiefAdress
        // 
        resources.ApplyResources(this.lblDiffRechnungLiefAdress, "lblDiffRechnungLiefAdress");
        this.lblDiffRechnungLiefAdress.Name = "lblDiffRechnungLiefAdress";
        // 
        // cmbTeillieferung
        // 
        this.cmbTeillieferung.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        this.cmbTeillieferung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbTeillieferung.FormattingEnabled = true;
        resources.ApplyResources(this.cmbTeillieferung, "cmbTeillieferung");
        this.cmbTeillieferung.ListViewEx = null;
        this.cmbTeillieferung.Name = "cmbTeillieferung";
        this.cmbTeillieferung.ReloadActivated = false;
        // 
        // lblTeillieferung
        // 
        resources.ApplyResources(this.lblTeillieferung, "lblTeillieferung");
        this.lblTeillieferung.Name = "lblTeillieferung";
        // 
        // btHtml
        // 
        resources.ApplyResources(this.btHtml, "btHtml");
        this.btHtml.Name = "btHtml";
        this.btHtml.UseVisualStyleBackColor = true;
        this.btHtml.Click += btHtml_Click;
        // 
        // cmbVorgang
        // 
        this.cmbVorgang.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        this.cmbVorgang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbVorgang.FormattingEnabled = true;
        resources.ApplyResources(this.cmbVorgang, "cmbVorgang");
        this.cmbVorgang.ListViewEx = null;
        this.cmbVorgang.Name = "cmbVorgang";
        this.cmbVorgang.ReloadActivated = false;
        // 
        // lVorgang
        // 
        resources.ApplyResources(this.lVorgang, "lVorgang");
        this.lVorgang.Name = "lVorgang";
        // 
        // lAuftragsart
        // 
        resources.ApplyResources(this.lAuftragsart, "lAuftragsart");
        this.lAuftragsart.Name = "lAuftragsart";
        // 
        // cbAuftragUmlag
        // 
        this.cbAuftragUmlag.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        this.cbAuftragUmlag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbAuftragUmlag.FormattingEnabled = true;
        resources.ApplyResources(this.cbAuftragUmlag, "cbAuftragUmlag");
        this.cbAuftragUmlag.ListViewEx = null;
        this.cbAuftragUmlag.Name = "cbAuftragUmlag";
        this.cbAuftragUmlag.ReloadActivated = false;
        // 
        // nudMaxGewicht
        // 
        this.nudMaxGewicht.DecimalPlaces = 2;
        resources.ApplyResources(this.nudMaxGewicht, "nudMaxGewicht");
        this.nudMaxGewicht.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
        this.nudMaxGewicht.Name = "nudMaxGewicht";
        this.nudMaxGewicht.ValueChanged += nudMaxGewicht_ValueChanged;
        // 
        // cbGewicht
        // 
        resources.ApplyResources(this.cbGewicht, "cbGewicht");
        this.cbGewicht.Name = "cbGewicht";
        this.cbGewicht.UseVisualStyleBackColor = true;
        this.cbGewicht.CheckedChanged += cbGewicht_CheckedChanged;
        // 
        // cylatroLabel5
        // 
        this.cylatroLabel5.BorderColor = System.Drawing.Color.Transparent;
        this.cylatroLabel5.BorderWidth = 0;
        this.cylatroLabel5.ForeColor = System.Drawing.Color.Black;
        this.cylatroLabel5.FromColor = System.Drawing.Color.Transparent;
        resources.ApplyResources(this.cylatroLabel5, "cylatroLabel5");
        this.cylatroLabel5.Name = "cylatroLabel5";
        this.cylatroLabel5.OrangeBox = false;
        this.cylatroLabel5.ToColor = System.Drawing.Color.Transparent;
        // 
        // nudMinGewicht
        // 
        this.nudMinGewicht.DecimalPlaces = 2;
        resources.ApplyResources(this.nudMinGewicht, "nudMinGewicht");
        this.nudMinGewicht.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
        this.nudMinGewicht.Name = "nudMinGewicht";
        this.nudMinGewicht.ValueChanged += nudMinGewicht_ValueChanged;
        // 
        // cylatroLabel4
        // 
        this.cylatroLabel4.BorderColor = System.Drawing.Color.Transparent;
        this.cylatroLabel4.BorderWidth = 0;
        this.cylatroLabel4.ForeColor = System.Drawing.Color.Black;
        this.cylatroLabel4.FromColor = System.Drawing.Color.Transparent;
        resources.ApplyResources(this.cylatroLabel4, "cylatroLabel4");
        this.cylatroLabel4.Name = "cylatroLabel4";
        this.cylatroLabel4.OrangeBox = false;
        this.cylatroLabel4.ToColor = System.Drawing.Color.Transparent;
        // 
        // label3
        // 
        resources.ApplyResources(this.label3, "label3");
        this.label3.Name = "label3";
        // 
        // nudWarenWertBis
        // 
        this.nudWarenWertBis.DecimalPlaces = 2;
        resources.ApplyResources(this.nudWarenWertBis, "nudWarenWertBis");
        this.nudWarenWertBis.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
        this.nudWarenWertBis.Name = "nudWarenWertBis";
        this.nudWarenWertBis.ValueChanged += nudWarenWertBis_ValueChanged;
        // 
        // nudWarenWertVon
        // 
        this.nudWarenWertVon.DecimalPlaces = 2;
        resources.ApplyResources(this.nudWarenWertVon, "nudWarenWertVon");
        this.nudWarenWertVon.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
        this.nudWarenWertVon.Name = "nudWarenWertVon";
        this.nudWarenWertVon.ValueChanged += nudWarenWertVon_ValueChanged;
        // 
        // lblWarenwert1
        // 
        resources.ApplyResources(this.lblWarenwert1, "lblWarenwert1");
        this.lblWarenwert1.Name = "lblWarenwert1";
        // 
        // cbWarenwertEinschraenken
        // 
        resources.ApplyResources(this.cbWarenwertEinschraenken, "cbWarenwertEinschraenken");
        this.cbWarenwertEinschraenken.Name = "cbWarenwertEinschraenken";
        this.cbWarenwertEinschraenken.UseVisualStyleBackColor = true;
        this.cbWarenwertEinschraenken.CheckedChanged += cbWarenwertEinschraenken_CheckedChanged;
        // 
        // cbWarenlager
        // 
        resources.ApplyResources(this.cbWarenlager, "cbWarenlager");
        this.cbWarenlager.Name = "cbWarenlager";
        this.cbWarenlager.UseVisualStyleBackColor = true;
        this.cbWarenlager.CheckedChanged += cbWarenlager_CheckedChanged;
        // 
        // tbFreitext
        // 
        resources.ApplyResources(this.tbFreitext, "tbFreitext");
        this.tbFreitext.Name = "tbFreitext";
        this.tbFreitext.TextChanged += tbFreitext_TextChanged;
        // 
        // cmbWarenlager
        // 
        this.cmbWarenlager.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        this.cmbWarenlager.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbWarenlager.FormattingEnabled = true;
        resources.ApplyResources(this.cmbWarenlager, "cmbWarenlager");
        this.cmbWarenlager.ListViewEx = null;
        this.cmbWarenlager.Name = "cmbWarenlager";
        this.cmbWarenlager.ReloadActivated = false;
        // 
        // cmbFormular
        // 
        this.cmbFormular.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        this.cmbFormular.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbFormular.FormattingEnabled = true;
        resources.ApplyResources(this.cmbFormular, "cmbFormular");
        this.cmbFormular.ListViewEx = null;
        this.cmbFormular.Name = "cmbFormular";
        this.cmbFormular.ReloadActivated = false;
        this.cmbFormular.SelectedIndexChanged += new System.EventHandler(this.cmbFormular_SelectedIndexChanged);
        // 
        // lblFreitext
        // 
        resources.ApplyResources(this.lblFreitext, "lblFreitext");
        this.lblFreitext.Name = "lblFreitext";
        // 
        // lblAnzahlProPaket
        // 
        resources.ApplyResources(this.lblAnzahlProPaket, "lblAnzahlProPaket");
        this.lblAnzahlProPaket.Name = "lblAnzahlProPaket";
        // 
        // lblDruckvorlage
        // 
        resources.ApplyResources(this.lblDruckvorlage, "lblDruckvorlage");
        this.lblDruckvorlage.Name = "lblDruckvorlage";
        // 
        // cbAnzahlDokumenteProPaket
        // 
        resources.ApplyResources(this.cbAnzahlDokumenteProPaket, "cbAnzahlDokumenteProPaket");
        this.cbAnzahlDokumenteProPaket.Name = "cbAnzahlDokumenteProPaket";
        this.cbAnzahlDokumenteProPaket.UseVisualStyleBackColor = true;
        // 
        // nudAnzahlDukumente
        // 
        resources.ApplyResources(this.nudAnzahlDukumente, "nudAnzahlDukumente");
        this.nudAnzahlDukumente.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
        this.nudAnzahlDukumente.Name = "nudAnzahlDukumente";
        this.nudAnzahlDukumente.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
        // 
        // VersandkonfigurationHeader
        // 
        this.VersandkonfigurationHeader.Description = "Hier können Sie automatisierte Ausgaben, wie Ausdrucke, E-Mails, Packhinweise usw. rund um Ihre Versandprozesse konfigurieren.";
        resources.ApplyResources(this.VersandkonfigurationHeader, "VersandkonfigurationHeader");
        this.VersandkonfigurationHeader.HelpText = "Dokumentation";
        this.VersandkonfigurationHeader.HelpUrl = "http://links.vendor.example/7cztl";
        this.VersandkonfigurationHeader.Name = "VersandkonfigurationHeader";
        // 
        // VersandkonfigurationBearbeiten
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tableLayoutPanel1);
        this.Controls.Add(this.VersandkonfigurationHeader);
        this.Controls.Add(this.pnlFooter);
        this.Name = "VersandkonfigurationBearbeiten";
        this.gbLaenderKonfiguration.ResumeLayout(false);
        this.gbLaenderKonfiguration.PerformLayout();
        this.tcEinschränkungen.ResumeLayout(false);
        this.tpWarengruppen.ResumeLayout(false);
        this.tpWarengruppen.PerformLayout();
        this.gb2.ResumeLayout(false);
        this.gb2.PerformLayout();
        this.tpPlattformen.ResumeLayout(false);
        this.tpPlattformen.PerformLayout();
        this.gb4.ResumeLayout(false);
        this.tpVersandarten.ResumeLayout(false);
        this.gb3.ResumeLayout(false);
        this.tpLieferländer.ResumeLayout(false);
        this.tpLieferländer.PerformLayout();
        this.groupBox1.ResumeLayout(false);
        this.tpFirmen.ResumeLayout(false);
        this.groupBox6.ResumeLayout(false);
        this.tpZahlungsarten.ResumeLayout(false);
        this.groupBox3.ResumeLayout(false);
        this.groupBox3.PerformLayout();
        this.tpVersandklassen.ResumeLayout(false);
        this.groupBox4.ResumeLayout(false);
        this.groupBox4.PerformLayout();
        this.tpKundengruppen.ResumeLayout(false);
        this.gbKundengruppen.ResumeLayout(false);
        this.tpBenutzer.ResumeLayout(false);
        this.groupBox10.ResumeLayout(false);
        this.tpEigeneFelder.ResumeLayout(false);
        this.tpEigeneFelder.PerformLayout();
        this.groupBox2.ResumeLayout(false);
        this.groupBox2.PerformLayout();
        this.tpArtikelzustand.ResumeLayout(false);
        this.tpArtikelzustand.PerformLayout();
        this.groupBox5.ResumeLayout(false);
        this.groupBox5.PerformLayout();
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel2.ResumeLayout(false);
        this.groupBox12.ResumeLayout(false);
        this.groupBox12.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudBisArtikelLaenge)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudVonArtikelLaenge)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudBisArtikelHoehe)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudVonArtikelHoehe)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudBisArtikelBreite)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudVonArtikelBreite)).EndInit();
        this.tableLayoutPanel3.ResumeLayout(false);
        this.tableLayoutPanel3.PerformLayout();
        this.gbKonfigurationEinstellungen.ResumeLayout(false);
        this.gbKonfigurationEinstellungen.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudMaxGewicht)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudMinGewicht)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudWarenWertBis)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudWarenWertVon)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudAnzahlDukumente)).EndInit();
        this.ResumeLayout(false);

    }

    // The controls that InitializeComponent creates and no part of the form declares.
    private System.ComponentModel.IContainer components;
    private cylatroDialogFooter pnlFooter;
    private System.Windows.Forms.GroupBox gbLaenderKonfiguration;
    private System.Windows.Forms.CheckBox cbArtikelzustand;
    private System.Windows.Forms.CheckBox cbEigeneFelder;
    private System.Windows.Forms.CheckBox cbLieferländer;
    private cylatroTabControl tcEinschränkungen;
    private System.Windows.Forms.TabPage tpWarengruppen;
    private System.Windows.Forms.GroupBox gb2;
    private System.Windows.Forms.RadioButton rbWarengruppe_Besteht;
    private System.Windows.Forms.Button btWarengruppen_Leeren;
    private System.Windows.Forms.TabPage tpPlattformen;
    private System.Windows.Forms.GroupBox gb4;
    private System.Windows.Forms.Button btPlattformen_Leeren;
    private System.Windows.Forms.TabPage tpVersandarten;
    private System.Windows.Forms.GroupBox gb3;
    private System.Windows.Forms.Button btVersandarten_Leeren;
    private System.Windows.Forms.TabPage tpLieferländer;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Button btLieferländer_Fremd;
    private System.Windows.Forms.Button btLieferländer_EU;
    private System.Windows.Forms.Button btLieferländer_Leeren;
    private System.Windows.Forms.TabPage tpFirmen;
    private System.Windows.Forms.GroupBox groupBox6;
    private System.Windows.Forms.Button btFirmen_Leeren;
    private System.Windows.Forms.TabPage tpZahlungsarten;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.Button btZahlungsart_Leeren;
    private System.Windows.Forms.TabPage tpVersandklassen;
    private System.Windows.Forms.GroupBox groupBox4;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Button btVersandklassen_Leeren;
    private System.Windows.Forms.TabPage tpKundengruppen;
    private System.Windows.Forms.GroupBox gbKundengruppen;
    private System.Windows.Forms.Button btKundengruppen_Leeren;
    private System.Windows.Forms.TabPage tpBenutzer;
    private System.Windows.Forms.GroupBox groupBox10;
    private System.Windows.Forms.Button btBenutzerLeeren;
    private System.Windows.Forms.TabPage tpEigeneFelder;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.RadioButton rbEigeneFelder_AlleEigenenFelder;
    private cylatroListViewEx lvEigeneFelder;
    private System.Windows.Forms.TabPage tpArtikelzustand;
    private System.Windows.Forms.GroupBox groupBox5;
    private System.Windows.Forms.RadioButton rbArtikelzustand_AlleEigenenZustaende;
    private cylatroListViewEx lvArtikelZustand;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private System.Windows.Forms.GroupBox groupBox12;
    private cylatroLabel cylatroLabel9;
    private cylatroLabel cylatroLabel10;
    private cylatroLabel cylatroLabel3;
    private cylatroLabel cylatroLabel6;
    private cylatroLabel cylatroLabel7;
    private cylatroLabel cylatroLabel8;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label lblName;
    private System.Windows.Forms.GroupBox gbKonfigurationEinstellungen;
    private System.Windows.Forms.Label lblDiffRechnungLiefAdress;
    private System.Windows.Forms.Label lblTeillieferung;
    private System.Windows.Forms.Button btHtml;
    private System.Windows.Forms.Label lVorgang;
    private System.Windows.Forms.Label lAuftragsart;
    private cylatroLabel cylatroLabel5;
    private cylatroLabel cylatroLabel4;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label lblWarenwert1;
    private System.Windows.Forms.Label lblFreitext;
    private System.Windows.Forms.Label lblAnzahlProPaket;
    private System.Windows.Forms.Label lblDruckvorlage;
    private cylatroDialogHeader VersandkonfigurationHeader;
}
