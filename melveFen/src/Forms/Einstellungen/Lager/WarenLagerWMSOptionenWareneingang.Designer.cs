namespace melveFen.Forms.Einstellungen.Lager
{
    partial class WarenLagerWMSOptionenWareneingang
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarenLagerWMSOptionenWareneingang));
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.cmbWePlatzSortierung = new System.Windows.Forms.ComboBox();
            this.rbScannerImWe_Ja = new System.Windows.Forms.RadioButton();
            this.lblBesondereWePlaetze = new System.Windows.Forms.Label();
            this.cmbBesondereWePlaetze = new System.Windows.Forms.ComboBox();
            this.cmbWarenlagerPlatzEingang = new System.Windows.Forms.ComboBox();
            this.lbStandardPlatz = new System.Windows.Forms.Label();
            this.lWePlatzSortierung = new System.Windows.Forms.Label();
            this.cbWEAufVorgabeplatz = new System.Windows.Forms.CheckBox();
            this.rbScannerImWe_Nein = new System.Windows.Forms.RadioButton();
            this.cbIstKeineLiefNachfrage = new System.Windows.Forms.CheckBox();
            this.WEMengeInArtikelFeld = new System.Windows.Forms.CheckBox();
            this.cbWEOffeneBestellungsmengenZeigen = new System.Windows.Forms.CheckBox();
            this.cmbFreierWeEKUnbekanntHandling = new System.Windows.Forms.ComboBox();
            this.cbWEAusFremdenLaegern = new System.Windows.Forms.CheckBox();
            this.cbAbgelaufenesMHDNichtEinbuchen = new System.Windows.Forms.CheckBox();
            this.rbUeberlieferungNO = new System.Windows.Forms.RadioButton();
            this.rbUeberlieferungQuestion = new System.Windows.Forms.RadioButton();
            this.rbUeberlieferungOK = new System.Windows.Forms.RadioButton();
            this.cbLieferantenArtikelAutoZuordnung = new System.Windows.Forms.CheckBox();
            this.cbWENeuenArtikelAnlegen = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.lblKategorieNeueArtikel = new System.Windows.Forms.Label();
            this.tbKategorie = new System.Windows.Forms.TextBox();
            this.btKategorie = new System.Windows.Forms.Button();
            this.oErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.cbMHDChargeAnywhere = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.cmbLiefNachfrage = new System.Windows.Forms.ComboBox();
            this.lblEinkaufpreise = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.gbÜberlieberung = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.cbWESortByAngelegt = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.cbRetourenAufVorgabeplatz = new System.Windows.Forms.CheckBox();
            this.toolTipWarenLagerWMSOptionenWareneingang = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox4.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oErrorProvider)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.gbÜberlieberung.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tableLayoutPanel6);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.cmbWePlatzSortierung, 1, 5);
            this.tableLayoutPanel6.Controls.Add(this.rbScannerImWe_Ja, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.lblBesondereWePlaetze, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.cmbBesondereWePlaetze, 2, 2);
            this.tableLayoutPanel6.Controls.Add(this.cmbWarenlagerPlatzEingang, 2, 1);
            this.tableLayoutPanel6.Controls.Add(this.lbStandardPlatz, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.lWePlatzSortierung, 0, 5);
            this.tableLayoutPanel6.Controls.Add(this.cbWEAufVorgabeplatz, 0, 7);
            this.tableLayoutPanel6.Controls.Add(this.rbScannerImWe_Nein, 0, 3);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // cmbWePlatzSortierung
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.cmbWePlatzSortierung, 3);
            resources.ApplyResources(this.cmbWePlatzSortierung, "cmbWePlatzSortierung");
            this.cmbWePlatzSortierung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWePlatzSortierung.FormattingEnabled = true;
            this.cmbWePlatzSortierung.Name = "cmbWePlatzSortierung";
            // 
            // rbScannerImWe_Ja
            // 
            resources.ApplyResources(this.rbScannerImWe_Ja, "rbScannerImWe_Ja");
            this.tableLayoutPanel6.SetColumnSpan(this.rbScannerImWe_Ja, 4);
            this.rbScannerImWe_Ja.Name = "rbScannerImWe_Ja";
            this.rbScannerImWe_Ja.TabStop = true;
            this.toolTipWarenLagerWMSOptionenWareneingang.SetToolTip(this.rbScannerImWe_Ja, resources.GetString("rbScannerImWe_Ja.ToolTip"));
            this.rbScannerImWe_Ja.UseVisualStyleBackColor = true;
            // 
            // lblBesondereWePlaetze
            // 
            resources.ApplyResources(this.lblBesondereWePlaetze, "lblBesondereWePlaetze");
            this.tableLayoutPanel6.SetColumnSpan(this.lblBesondereWePlaetze, 2);
            this.lblBesondereWePlaetze.Name = "lblBesondereWePlaetze";
            this.toolTipWarenLagerWMSOptionenWareneingang.SetToolTip(this.lblBesondereWePlaetze, resources.GetString("lblBesondereWePlaetze.ToolTip"));
            // 
            // cmbBesondereWePlaetze
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.cmbBesondereWePlaetze, 2);
            resources.ApplyResources(this.cmbBesondereWePlaetze, "cmbBesondereWePlaetze");
            this.cmbBesondereWePlaetze.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBesondereWePlaetze.FormattingEnabled = true;
            this.cmbBesondereWePlaetze.Name = "cmbBesondereWePlaetze";
            // 
            // cmbWarenlagerPlatzEingang
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.cmbWarenlagerPlatzEingang, 2);
            resources.ApplyResources(this.cmbWarenlagerPlatzEingang, "cmbWarenlagerPlatzEingang");
            this.cmbWarenlagerPlatzEingang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWarenlagerPlatzEingang.FormattingEnabled = true;
            this.cmbWarenlagerPlatzEingang.Name = "cmbWarenlagerPlatzEingang";
            // 
            // lbStandardPlatz
            // 
            resources.ApplyResources(this.lbStandardPlatz, "lbStandardPlatz");
            this.tableLayoutPanel6.SetColumnSpan(this.lbStandardPlatz, 2);
            this.lbStandardPlatz.Name = "lbStandardPlatz";
            this.toolTipWarenLagerWMSOptionenWareneingang.SetToolTip(this.lbStandardPlatz, resources.GetString("lbStandardPlatz.ToolTip"));
            // 
            // lWePlatzSortierung
            // 
            resources.ApplyResources(this.lWePlatzSortierung, "lWePlatzSortierung");
            this.lWePlatzSortierung.Name = "lWePlatzSortierung";
            this.toolTipWarenLagerWMSOptionenWareneingang.SetToolTip(this.lWePlatzSortierung, resources.GetString("lWePlatzSortierung.ToolTip"));
            // 
            // cbWEAufVorgabeplatz
            // 
            resources.ApplyResources(this.cbWEAufVorgabeplatz, "cbWEAufVorgabeplatz");
            this.tableLayoutPanel6.SetColumnSpan(this.cbWEAufVorgabeplatz, 4);
            this.cbWEAufVorgabeplatz.Name = "cbWEAufVorgabeplatz";
            this.toolTipWarenLagerWMSOptionenWareneingang.SetToolTip(this.cbWEAufVorgabeplatz, resources.GetString("cbWEAufVorgabeplatz.ToolTip"));
            this.cbWEAufVorgabeplatz.UseVisualStyleBackColor = true;
            // 
            // rbScannerImWe_Nein
            // 
            resources.ApplyResources(this.rbScannerImWe_Nein, "rbScannerImWe_Nein");
            this.tableLayoutPanel6.SetColumnSpan(this.rbScannerImWe_Nein, 4);
            this.rbScannerImWe_Nein.Name = "rbScannerImWe_Nein";
            this.rbScannerImWe_Nein.TabStop = true;
            this.toolTipWarenLagerWMSOptionenWareneingang.SetToolTip(this.rbScannerImWe_Nein, resources.GetString("rbScannerImWe_Nein.ToolTip"));
            this.rbScannerImWe_Nein.UseVisualStyleBackColor = true;
            // 
            // cbIstKeineLiefNachfrage
            // 
            resources.ApplyResources(this.cbIstKeineLiefNachfrage, "cbIstKeineLiefNachfrage");
            this.cbIstKeineLiefNachfrage.Name = "cbIstKeineLiefNachfrage";
            this.toolTipWarenLagerWMSOptionenWareneingang.SetToolTip(this.cbIstKeineLiefNachfrage, resources.GetString("cbIstKeineLiefNachfrage.ToolTip"));
            this.cbIstKeineLiefNachfrage.UseVisualStyleBackColor = true;
            this.cbIstKeineLiefNachfrage.CheckedChanged += new System.EventHandler(this.cbIstKeineLiefNachfrage_CheckedChanged);
            // 
            // WEMengeInArtikelFeld
            // 
            resources.ApplyResources(this.WEMengeInArtikelFeld, "WEMengeInArtikelFeld");
            this.WEMengeInArtikelFeld.Name = "WEMengeInArtikelFeld";
            this.toolTipWarenLagerWMSOptionenWareneingang.SetToolTip(this.WEMengeInArtikelFeld, resources.GetString("WEMengeInArtikelFeld.ToolTip"));
            this.WEMengeInArtikelFeld.UseVisualStyleBackColor = true;
            // 
            // cbWEOffeneBestellungsmengenZeigen
            // 
            resources.ApplyResources(this.cbWEOffeneBestellungsmengenZeigen, "cbWEOffeneBestellungsmengenZeigen");
            this.cbWEOffeneBestellungsmengenZeigen.Name = "cbWEOffeneBestellungsmengenZeigen";
            this.toolTipWarenLagerWMSOptionenWareneingang.SetToolTip(this.cbWEOffeneBestellungsmengenZeigen, resources.GetString("cbWEOffeneBestellungsmengenZeigen.ToolTip"));
            this.cbWEOffeneBestellungsmengenZeigen.UseVisualStyleBackColor = true;
            // 
            // cmbFreierWeEKUnbekanntHandling
            // 
            this.cmbFreierWeEKUnbekanntHandling.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFreierWeEKUnbekanntHandling.FormattingEnabled = true;
            resources.ApplyResources(this.cmbFreierWeEKUnbekanntHandling, "cmbFreierWeEKUnbekanntHandling");
            this.cmbFreierWeEKUnbekanntHandling.Name = "cmbFreierWeEKUnbekanntHandling";
            // 
            // cbWEAusFremdenLaegern
            // 
            resources.ApplyResources(this.cbWEAusFremdenLaegern, "cbWEAusFremdenLaegern");
            this.cbWEAusFremdenLaegern.Name = "cbWEAusFremdenLaegern";
            this.toolTipWarenLagerWMSOptionenWareneingang.SetToolTip(this.cbWEAusFremdenLaegern, resources.GetString("cbWEAusFremdenLaegern.ToolTip"));
            this.cbWEAusFremdenLaegern.UseVisualStyleBackColor = true;
            // 
            // cbAbgelaufenesMHDNichtEinbuchen
            // 
            resources.ApplyResources(this.cbAbgelaufenesMHDNichtEinbuchen, "cbAbgelaufenesMHDNichtEinbuchen");
            this.cbAbgelaufenesMHDNichtEinbuchen.Name = "cbAbgelaufenesMHDNichtEinbuchen";
            this.toolTipWarenLagerWMSOptionenWareneingang.SetToolTip(this.cbAbgelaufenesMHDNichtEinbuchen, resources.GetString("cbAbgelaufenesMHDNichtEinbuchen.ToolTip"));
            this.cbAbgelaufenesMHDNichtEinbuchen.UseVisualStyleBackColor = true;
            // 
            // rbUeberlieferungNO
            // 
            resources.ApplyResources(this.rbUeberlieferungNO, "rbUeberlieferungNO");
            this.rbUeberlieferungNO.Name = "rbUeberlieferungNO";
            this.rbUeberlieferungNO.TabStop = true;
            this.toolTipWarenLagerWMSOptionenWareneingang.SetToolTip(this.rbUeberlieferungNO, resources.GetString("rbUeberlieferungNO.ToolTip"));
            this.rbUeberlieferungNO.UseVisualStyleBackColor = true;
            // 
            // rbUeberlieferungQuestion
            // 
            resources.ApplyResources(this.rbUeberlieferungQuestion, "rbUeberlieferungQuestion");
            this.rbUeberlieferungQuestion.Name = "rbUeberlieferungQuestion";
            this.rbUeberlieferungQuestion.TabStop = true;
            this.toolTipWarenLagerWMSOptionenWareneingang.SetToolTip(this.rbUeberlieferungQuestion, resources.GetString("rbUeberlieferungQuestion.ToolTip"));
            this.rbUeberlieferungQuestion.UseVisualStyleBackColor = true;
            // 
            // rbUeberlieferungOK
            // 
            resources.ApplyResources(this.rbUeberlieferungOK, "rbUeberlieferungOK");
            this.rbUeberlieferungOK.Name = "rbUeberlieferungOK";
            this.rbUeberlieferungOK.TabStop = true;
            this.toolTipWarenLagerWMSOptionenWareneingang.SetToolTip(this.rbUeberlieferungOK, resources.GetString("rbUeberlieferungOK.ToolTip"));
            this.rbUeberlieferungOK.UseVisualStyleBackColor = true;
            // 
            // cbLieferantenArtikelAutoZuordnung
            // 
            resources.ApplyResources(this.cbLieferantenArtikelAutoZuordnung, "cbLieferantenArtikelAutoZuordnung");
            this.cbLieferantenArtikelAutoZuordnung.Name = "cbLieferantenArtikelAutoZuordnung";
            this.toolTipWarenLagerWMSOptionenWareneingang.SetToolTip(this.cbLieferantenArtikelAutoZuordnung, resources.GetString("cbLieferantenArtikelAutoZuordnung.ToolTip"));
            this.cbLieferantenArtikelAutoZuordnung.UseVisualStyleBackColor = true;
            // 
            // cbWENeuenArtikelAnlegen
            // 
            resources.ApplyResources(this.cbWENeuenArtikelAnlegen, "cbWENeuenArtikelAnlegen");
            this.cbWENeuenArtikelAnlegen.Name = "cbWENeuenArtikelAnlegen";
            this.toolTipWarenLagerWMSOptionenWareneingang.SetToolTip(this.cbWENeuenArtikelAnlegen, resources.GetString("cbWENeuenArtikelAnlegen.ToolTip"));
            this.cbWENeuenArtikelAnlegen.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.lblKategorieNeueArtikel, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.tbKategorie, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.btKategorie, 2, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // lblKategorieNeueArtikel
            // 
            resources.ApplyResources(this.lblKategorieNeueArtikel, "lblKategorieNeueArtikel");
            this.lblKategorieNeueArtikel.Name = "lblKategorieNeueArtikel";
            this.toolTipWarenLagerWMSOptionenWareneingang.SetToolTip(this.lblKategorieNeueArtikel, resources.GetString("lblKategorieNeueArtikel.ToolTip"));
            // 
            // tbKategorie
            // 
            resources.ApplyResources(this.tbKategorie, "tbKategorie");
            this.tbKategorie.Name = "tbKategorie";
            this.tbKategorie.ReadOnly = true;
            // 
            // btKategorie
            // 
            resources.ApplyResources(this.btKategorie, "btKategorie");
            this.btKategorie.Name = "btKategorie";
            this.btKategorie.UseVisualStyleBackColor = true;
            // 
            // oErrorProvider
            // 
            this.oErrorProvider.ContainerControl = this;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.flowLayoutPanel2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.cbAbgelaufenesMHDNichtEinbuchen);
            this.flowLayoutPanel2.Controls.Add(this.cbMHDChargeAnywhere);
            this.flowLayoutPanel2.Controls.Add(this.WEMengeInArtikelFeld);
            this.flowLayoutPanel2.Controls.Add(this.cbIstKeineLiefNachfrage);
            this.flowLayoutPanel2.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // cbMHDChargeAnywhere
            // 
            resources.ApplyResources(this.cbMHDChargeAnywhere, "cbMHDChargeAnywhere");
            this.cbMHDChargeAnywhere.Name = "cbMHDChargeAnywhere";
            this.toolTipWarenLagerWMSOptionenWareneingang.SetToolTip(this.cbMHDChargeAnywhere, resources.GetString("cbMHDChargeAnywhere.ToolTip"));
            this.cbMHDChargeAnywhere.UseVisualStyleBackColor = true;
            this.cbMHDChargeAnywhere.CheckedChanged += new System.EventHandler(this.nMHDChargeAlternativ_CheckedChanged);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.cmbLiefNachfrage, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.cmbFreierWeEKUnbekanntHandling, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblEinkaufpreise, 0, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // cmbLiefNachfrage
            // 
            this.cmbLiefNachfrage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLiefNachfrage.FormattingEnabled = true;
            resources.ApplyResources(this.cmbLiefNachfrage, "cmbLiefNachfrage");
            this.cmbLiefNachfrage.Name = "cmbLiefNachfrage";
            this.cmbLiefNachfrage.DropDown += new System.EventHandler(this.cmbLiefNachfrage_DropDown);
            // 
            // lblEinkaufpreise
            // 
            resources.ApplyResources(this.lblEinkaufpreise, "lblEinkaufpreise");
            this.lblEinkaufpreise.Name = "lblEinkaufpreise";
            this.toolTipWarenLagerWMSOptionenWareneingang.SetToolTip(this.lblEinkaufpreise, resources.GetString("lblEinkaufpreise.ToolTip"));
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.flowLayoutPanel3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // flowLayoutPanel3
            // 
            resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
            this.flowLayoutPanel3.Controls.Add(this.cbWEAusFremdenLaegern);
            this.flowLayoutPanel3.Controls.Add(this.gbÜberlieberung);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // gbÜberlieberung
            // 
            this.gbÜberlieberung.Controls.Add(this.rbUeberlieferungOK);
            this.gbÜberlieberung.Controls.Add(this.rbUeberlieferungQuestion);
            this.gbÜberlieberung.Controls.Add(this.rbUeberlieferungNO);
            resources.ApplyResources(this.gbÜberlieberung, "gbÜberlieberung");
            this.gbÜberlieberung.Name = "gbÜberlieberung";
            this.gbÜberlieberung.TabStop = false;
            this.toolTipWarenLagerWMSOptionenWareneingang.SetToolTip(this.gbÜberlieberung, resources.GetString("gbÜberlieberung.ToolTip"));
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.flowLayoutPanel4);
            this.flowLayoutPanel6.SetFlowBreak(this.groupBox3, true);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.cbWENeuenArtikelAnlegen);
            this.flowLayoutPanel4.Controls.Add(this.tableLayoutPanel4);
            this.flowLayoutPanel4.Controls.Add(this.cbLieferantenArtikelAutoZuordnung);
            resources.ApplyResources(this.flowLayoutPanel4, "flowLayoutPanel4");
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.Controls.Add(this.groupBox1);
            this.flowLayoutPanel6.Controls.Add(this.groupBox2);
            this.flowLayoutPanel6.Controls.Add(this.groupBox3);
            this.flowLayoutPanel6.Controls.Add(this.groupBox4);
            this.flowLayoutPanel6.Controls.Add(this.groupBox7);
            this.flowLayoutPanel6.Controls.Add(this.groupBox6);
            resources.ApplyResources(this.flowLayoutPanel6, "flowLayoutPanel6");
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.flowLayoutPanel1);
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.cbWEOffeneBestellungsmengenZeigen);
            this.flowLayoutPanel1.Controls.Add(this.cbWESortByAngelegt);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // cbWESortByAngelegt
            // 
            resources.ApplyResources(this.cbWESortByAngelegt, "cbWESortByAngelegt");
            this.cbWESortByAngelegt.Name = "cbWESortByAngelegt";
            this.toolTipWarenLagerWMSOptionenWareneingang.SetToolTip(this.cbWESortByAngelegt, resources.GetString("cbWESortByAngelegt.ToolTip"));
            this.cbWESortByAngelegt.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Controls.Add(this.tableLayoutPanel10);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // tableLayoutPanel10
            // 
            resources.ApplyResources(this.tableLayoutPanel10, "tableLayoutPanel10");
            this.tableLayoutPanel10.Controls.Add(this.cbRetourenAufVorgabeplatz, 0, 0);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            // 
            // cbRetourenAufVorgabeplatz
            // 
            resources.ApplyResources(this.cbRetourenAufVorgabeplatz, "cbRetourenAufVorgabeplatz");
            this.cbRetourenAufVorgabeplatz.Name = "cbRetourenAufVorgabeplatz";
            this.toolTipWarenLagerWMSOptionenWareneingang.SetToolTip(this.cbRetourenAufVorgabeplatz, resources.GetString("cbRetourenAufVorgabeplatz.ToolTip"));
            this.cbRetourenAufVorgabeplatz.UseVisualStyleBackColor = true;
            // 
            // toolTipWarenLagerWMSOptionenWareneingang
            // 
            this.toolTipWarenLagerWMSOptionenWareneingang.AutoPopDelay = 10000;
            this.toolTipWarenLagerWMSOptionenWareneingang.InitialDelay = 200;
            this.toolTipWarenLagerWMSOptionenWareneingang.ReshowDelay = 500;
            this.toolTipWarenLagerWMSOptionenWareneingang.ShowAlways = true;
            // 
            // WarenLagerWMSOptionenWareneingang
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel6);
            this.Name = "WarenLagerWMSOptionenWareneingang";
            this.groupBox4.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oErrorProvider)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.gbÜberlieberung.ResumeLayout(false);
            this.gbÜberlieberung.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.flowLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.CheckBox cbMHDChargeAnywhere;
        private System.Windows.Forms.CheckBox cbWEOffeneBestellungsmengenZeigen;
        private System.Windows.Forms.CheckBox cbAbgelaufenesMHDNichtEinbuchen;
        private System.Windows.Forms.CheckBox WEMengeInArtikelFeld;
        private System.Windows.Forms.RadioButton rbUeberlieferungNO;
        private System.Windows.Forms.RadioButton rbUeberlieferungQuestion;
        private System.Windows.Forms.RadioButton rbUeberlieferungOK;
        private System.Windows.Forms.ErrorProvider oErrorProvider;
        private System.Windows.Forms.CheckBox cbIstKeineLiefNachfrage;
        private System.Windows.Forms.CheckBox cbWEAusFremdenLaegern;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label lblBesondereWePlaetze;
        private System.Windows.Forms.ComboBox cmbBesondereWePlaetze;
        private System.Windows.Forms.ComboBox cmbWarenlagerPlatzEingang;
        private System.Windows.Forms.Label lbStandardPlatz;
        private System.Windows.Forms.CheckBox cbWENeuenArtikelAnlegen;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Button btKategorie;
        private System.Windows.Forms.RadioButton rbScannerImWe_Ja;
        private System.Windows.Forms.RadioButton rbScannerImWe_Nein;
        private System.Windows.Forms.Label lWePlatzSortierung;
        private System.Windows.Forms.ComboBox cmbWePlatzSortierung;
        private System.Windows.Forms.CheckBox cbLieferantenArtikelAutoZuordnung;
        private System.Windows.Forms.ComboBox cmbFreierWeEKUnbekanntHandling;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblKategorieNeueArtikel;
        private System.Windows.Forms.TextBox tbKategorie;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label lblEinkaufpreise;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.CheckBox cbRetourenAufVorgabeplatz;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.CheckBox cbWEAufVorgabeplatz;
        private System.Windows.Forms.CheckBox cbWESortByAngelegt;
        private System.Windows.Forms.GroupBox gbÜberlieberung;
        private System.Windows.Forms.ToolTip toolTipWarenLagerWMSOptionenWareneingang;
        private System.Windows.Forms.ComboBox cmbLiefNachfrage;
    }
}
