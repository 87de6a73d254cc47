using System.Windows.Forms;
using CYLATRO.Wawi.Contracts;
using talteNor;
using talteNor.cylatroForm;
using privaNix;
using mellaRel.StructsAndEnums;

namespace melveFen.Forms.Beschaffung;

public partial class LieferantenBestellungManuellEx : cylatroForm, ILocalizable
{
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        label9 = new System.Windows.Forms.Label();
        cmsAusgabeStarten = new System.Windows.Forms.ContextMenuStrip(components);
        tsmiVorlageManuell = new System.Windows.Forms.ToolStripMenuItem();
        tsmiVorschau = new System.Windows.Forms.ToolStripMenuItem();
        tsmiPDF = new System.Windows.Forms.ToolStripMenuItem();
        label16 = new System.Windows.Forms.Label();
        tbLiefOrt = new System.Windows.Forms.TextBox();
        tbLiefTel = new System.Windows.Forms.TextBox();
        label10 = new System.Windows.Forms.Label();
        label11 = new System.Windows.Forms.Label();
        tbLiefFax = new System.Windows.Forms.TextBox();
        label12 = new System.Windows.Forms.Label();
        tbLiefBundesland = new System.Windows.Forms.TextBox();
        label18 = new System.Windows.Forms.Label();
        label17 = new System.Windows.Forms.Label();
        label28 = new System.Windows.Forms.Label();
        label19 = new System.Windows.Forms.Label();
        tbLiefEmail = new System.Windows.Forms.TextBox();
        label26 = new System.Windows.Forms.Label();
        label20 = new System.Windows.Forms.Label();
        tbLiefPLZ = new System.Windows.Forms.TextBox();
        gbRechnungsadresse = new System.Windows.Forms.GroupBox();
        tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
        cbFirma = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
        btnLARA = new System.Windows.Forms.Button();
        label25 = new System.Windows.Forms.Label();
        tbLiefAnrede = new System.Windows.Forms.TextBox();
        panel6 = new System.Windows.Forms.Panel();
        tbLiefName = new System.Windows.Forms.TextBox();
        tbLiefFirmaZusatz = new System.Windows.Forms.TextBox();
        label21 = new System.Windows.Forms.Label();
        tbLiefFirma = new System.Windows.Forms.TextBox();
        tbLiefMobil = new System.Windows.Forms.TextBox();
        panel7 = new System.Windows.Forms.Panel();
        label29 = new System.Windows.Forms.Label();
        cmbLieferland = new System.Windows.Forms.ComboBox();
        label27 = new System.Windows.Forms.Label();
        tbLiefTitel = new System.Windows.Forms.TextBox();
        lblEKGesamt = new System.Windows.Forms.Label();
        lblArtikelGewicht = new System.Windows.Forms.Label();
        lblWaehrung = new System.Windows.Forms.Label();
        gbLieferdetails = new System.Windows.Forms.GroupBox();
        lblVersandfreiAb = new System.Windows.Forms.Label();
        tbDruckAnmerkungen = new talteNor.MultilineTextBox();
        tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        tbInternerKommentar = new talteNor.MultilineTextBox();
        btnDelete = new System.Windows.Forms.Button();
        btnDown = new System.Windows.Forms.Button();
        btnUp = new System.Windows.Forms.Button();
        label31 = new System.Windows.Forms.Label();
        btnFreiposition = new System.Windows.Forms.Button();
        tbArtNr = new talteNor.cylatroTextBox();
        btnAddArticle = new System.Windows.Forms.Button();
        cbAutoVersand = new System.Windows.Forms.CheckBox();
        cbFreigabe = new System.Windows.Forms.CheckBox();
        tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
        tbLiefAdresszusatz = new System.Windows.Forms.TextBox();
        tbLiefStrasse = new System.Windows.Forms.TextBox();
        tbKundenNr = new System.Windows.Forms.TextBox();
        label32 = new System.Windows.Forms.Label();
        tbLiefVorname = new System.Windows.Forms.TextBox();
        tbLiefBezugsAuftragsNummer = new System.Windows.Forms.TextBox();
        gbLieferadresse = new System.Windows.Forms.GroupBox();
        tbKunde = new System.Windows.Forms.TextBox();
        label30 = new System.Windows.Forms.Label();
        gbLieferant = new System.Windows.Forms.GroupBox();
        tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
        tbEmail = new System.Windows.Forms.TextBox();
        label15 = new System.Windows.Forms.Label();
        cmbMailAn = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
        lblAnsprechpartner = new System.Windows.Forms.Label();
        tbMobil = new System.Windows.Forms.TextBox();
        label1 = new System.Windows.Forms.Label();
        label22 = new System.Windows.Forms.Label();
        label13 = new System.Windows.Forms.Label();
        label14 = new System.Windows.Forms.Label();
        label2 = new System.Windows.Forms.Label();
        tbFax = new System.Windows.Forms.TextBox();
        tbBundesland = new System.Windows.Forms.TextBox();
        tbTel = new System.Windows.Forms.TextBox();
        label3 = new System.Windows.Forms.Label();
        label8 = new System.Windows.Forms.Label();
        tbOrt = new System.Windows.Forms.TextBox();
        label6 = new System.Windows.Forms.Label();
        label7 = new System.Windows.Forms.Label();
        tbAZusatz = new System.Windows.Forms.TextBox();
        label4 = new System.Windows.Forms.Label();
        tbPLZ = new System.Windows.Forms.TextBox();
        cbLieferant = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
        label24 = new System.Windows.Forms.Label();
        tbDatum = new System.Windows.Forms.TextBox();
        tbFirma = new System.Windows.Forms.TextBox();
        tbLiefKdNr = new System.Windows.Forms.TextBox();
        tbStrasse = new System.Windows.Forms.TextBox();
        cmbLand = new System.Windows.Forms.ComboBox();
        label23 = new System.Windows.Forms.Label();
        label5 = new System.Windows.Forms.Label();
        btnKundeNeu = new System.Windows.Forms.Button();
        gbLieferung = new System.Windows.Forms.GroupBox();
        tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
        tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
        gbKundeLieferAdresse = new System.Windows.Forms.GroupBox();
        tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
        cbKundenAdresse = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
        rbLager = new System.Windows.Forms.RadioButton();
        cbWarenLager = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
        rbKunde = new System.Windows.Forms.RadioButton();
        btnAbbrechen = new System.Windows.Forms.Button();
        gbAusgabe = new System.Windows.Forms.GroupBox();
        cmbFormular = new System.Windows.Forms.ComboBox();
        cbDruck = new System.Windows.Forms.CheckBox();
        cbFax = new System.Windows.Forms.CheckBox();
        cbEmail = new System.Windows.Forms.CheckBox();
        tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
        tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
        btnBestellen = new System.Windows.Forms.Button();
        cmsLvPositionen = new System.Windows.Forms.ContextMenuStrip(components);
        tsiDelete = new System.Windows.Forms.ToolStripMenuItem();
        tsiUp = new System.Windows.Forms.ToolStripMenuItem();
        tsiDown = new System.Windows.Forms.ToolStripMenuItem();
        tsmiOpenArtikel = new System.Windows.Forms.ToolStripMenuItem();
        tsmiCancel = new System.Windows.Forms.ToolStripMenuItem();
        ttToolTip = new System.Windows.Forms.ToolTip(components);
        cbArtikelAutomatischZuordnen = new privaNix.cylatroCheckBox();
        errorProvider1 = new System.Windows.Forms.ErrorProvider(components);
        tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
        rootPanel = new System.Windows.Forms.TableLayoutPanel();
        lvBestellPos = new talteNor.cylatroListViewEx.cylatroListViewEx();
        tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
        gbLieferdatum = new System.Windows.Forms.GroupBox();
        dtpLieferdatum = new System.Windows.Forms.DateTimePicker();
        gbStatus = new System.Windows.Forms.GroupBox();
        tbStatus = new System.Windows.Forms.TextBox();
        gbFremdbelegnummer = new System.Windows.Forms.GroupBox();
        txtFremdbelegnummer = new System.Windows.Forms.TextBox();
        gbBestellNummer = new System.Windows.Forms.GroupBox();
        tbEigeneBestellnummer = new System.Windows.Forms.TextBox();
        groupBox1 = new System.Windows.Forms.GroupBox();
        tbArtNrSearch = new talteNor.cylatroTextBox();
        tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
        panel1 = new System.Windows.Forms.Panel();
        dialogHeader1 = new melveFen.WPF.DialogHeader.DialogHeader();
        cmsAusgabeStarten.SuspendLayout();
        gbRechnungsadresse.SuspendLayout();
        tableLayoutPanel11.SuspendLayout();
        gbLieferdetails.SuspendLayout();
        tableLayoutPanel1.SuspendLayout();
        tableLayoutPanel5.SuspendLayout();
        gbLieferadresse.SuspendLayout();
        gbLieferant.SuspendLayout();
        tableLayoutPanel6.SuspendLayout();
        gbLieferung.SuspendLayout();
        tableLayoutPanel4.SuspendLayout();
        tableLayoutPanel8.SuspendLayout();
        gbKundeLieferAdresse.SuspendLayout();
        tableLayoutPanel9.SuspendLayout();
        gbAusgabe.SuspendLayout();
        tableLayoutPanel3.SuspendLayout();
        tableLayoutPanel10.SuspendLayout();
        cmsLvPositionen.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
        tableLayoutPanel2.SuspendLayout();
        rootPanel.SuspendLayout();
        tableLayoutPanel12.SuspendLayout();
        gbLieferdatum.SuspendLayout();
        gbStatus.SuspendLayout();
        gbFremdbelegnummer.SuspendLayout();
        gbBestellNummer.SuspendLayout();
        groupBox1.SuspendLayout();
        tableLayoutPanel7.SuspendLayout();
        panel1.SuspendLayout();
        SuspendLayout();
        // 
        // label9
        // 
        label9.AutoSize = true;
        label9.Dock = System.Windows.Forms.DockStyle.Fill;
        label9.Location = new System.Drawing.Point(3, 0);
        label9.Name = "label9";
        label9.Size = new System.Drawing.Size(65, 26);
        label9.TabIndex = 0;
        label9.Text = "Anrede:";
        label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // cmsAusgabeStarten
        // 
        cmsAusgabeStarten.ImageScalingSize = new System.Drawing.Size(20, 20);
        cmsAusgabeStarten.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmiVorlageManuell, tsmiVorschau, tsmiPDF });
        cmsAusgabeStarten.Name = "contextMenuStrip1";
        cmsAusgabeStarten.Size = new System.Drawing.Size(232, 70);
        // 
        // tsmiVorlageManuell
        // 
        tsmiVorlageManuell.Name = "tsmiVorlageManuell";
        tsmiVorlageManuell.Size = new System.Drawing.Size(231, 22);
        tsmiVorlageManuell.Text = "Druckvorlage manuell wählen";
        // 
        // tsmiVorschau
        // 
        tsmiVorschau.Name = "tsmiVorschau";
        tsmiVorschau.Size = new System.Drawing.Size(231, 22);
        tsmiVorschau.Text = "Vorschau";
        // 
        // tsmiPDF
        // 
        tsmiPDF.Name = "tsmiPDF";
        tsmiPDF.Size = new System.Drawing.Size(231, 22);
        tsmiPDF.Text = "PDF erstellen und speichern";
        // 
        // label16
        // 
        label16.AutoSize = true;
        label16.Dock = System.Windows.Forms.DockStyle.Fill;
        label16.Location = new System.Drawing.Point(3, 104);
        label16.Name = "label16";
        label16.Size = new System.Drawing.Size(65, 26);
        label16.TabIndex = 0;
        label16.Text = "Straße:";
        label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tbLiefOrt
        // 
        tbLiefOrt.Dock = System.Windows.Forms.DockStyle.Fill;
        tbLiefOrt.Location = new System.Drawing.Point(414, 107);
        tbLiefOrt.Name = "tbLiefOrt";
        tbLiefOrt.Size = new System.Drawing.Size(93, 20);
        tbLiefOrt.TabIndex = 4;
        // 
        // tbLiefTel
        // 
        tbLiefTel.Dock = System.Windows.Forms.DockStyle.Fill;
        tbLiefTel.Location = new System.Drawing.Point(74, 186);
        tbLiefTel.Name = "tbLiefTel";
        tbLiefTel.Size = new System.Drawing.Size(167, 20);
        tbLiefTel.TabIndex = 7;
        // 
        // label10
        // 
        label10.AutoSize = true;
        label10.Dock = System.Windows.Forms.DockStyle.Fill;
        label10.Location = new System.Drawing.Point(3, 52);
        label10.Name = "label10";
        label10.Size = new System.Drawing.Size(65, 26);
        label10.TabIndex = 0;
        label10.Text = "Firma:";
        label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label11
        // 
        label11.AutoSize = true;
        label11.Dock = System.Windows.Forms.DockStyle.Fill;
        label11.Location = new System.Drawing.Point(3, 26);
        label11.Name = "label11";
        label11.Size = new System.Drawing.Size(65, 26);
        label11.TabIndex = 0;
        label11.Text = "Vorname:";
        label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tbLiefFax
        // 
        tableLayoutPanel5.SetColumnSpan(tbLiefFax, 2);
        tbLiefFax.Dock = System.Windows.Forms.DockStyle.Fill;
        tbLiefFax.Location = new System.Drawing.Point(349, 160);
        tbLiefFax.MaxLength = 32;
        tbLiefFax.Name = "tbLiefFax";
        tbLiefFax.Size = new System.Drawing.Size(158, 20);
        tbLiefFax.TabIndex = 6;
        // 
        // label12
        // 
        label12.AutoSize = true;
        label12.Dock = System.Windows.Forms.DockStyle.Fill;
        label12.Location = new System.Drawing.Point(247, 26);
        label12.Name = "label12";
        label12.Size = new System.Drawing.Size(96, 26);
        label12.TabIndex = 0;
        label12.Text = "Nachname:";
        label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tbLiefBundesland
        // 
        tableLayoutPanel5.SetColumnSpan(tbLiefBundesland, 2);
        tbLiefBundesland.Dock = System.Windows.Forms.DockStyle.Fill;
        tbLiefBundesland.Location = new System.Drawing.Point(349, 133);
        tbLiefBundesland.Name = "tbLiefBundesland";
        tbLiefBundesland.Size = new System.Drawing.Size(158, 20);
        tbLiefBundesland.TabIndex = 5;
        // 
        // label18
        // 
        label18.AutoSize = true;
        label18.Dock = System.Windows.Forms.DockStyle.Fill;
        label18.Location = new System.Drawing.Point(247, 104);
        label18.Name = "label18";
        label18.Size = new System.Drawing.Size(96, 26);
        label18.TabIndex = 0;
        label18.Text = "Postleitzahl / Ort:";
        label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label17
        // 
        label17.AutoSize = true;
        label17.Dock = System.Windows.Forms.DockStyle.Fill;
        label17.Location = new System.Drawing.Point(247, 78);
        label17.Name = "label17";
        label17.Size = new System.Drawing.Size(96, 26);
        label17.TabIndex = 0;
        label17.Text = "Adresszusatz:";
        label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label28
        // 
        label28.AutoSize = true;
        label28.Dock = System.Windows.Forms.DockStyle.Fill;
        label28.Location = new System.Drawing.Point(247, 157);
        label28.Name = "label28";
        label28.Size = new System.Drawing.Size(96, 26);
        label28.TabIndex = 0;
        label28.Text = "Fax:";
        label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label19
        // 
        label19.AutoSize = true;
        label19.Dock = System.Windows.Forms.DockStyle.Fill;
        label19.Location = new System.Drawing.Point(3, 157);
        label19.Name = "label19";
        label19.Size = new System.Drawing.Size(65, 26);
        label19.TabIndex = 0;
        label19.Text = "E-Mail:";
        label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tbLiefEmail
        // 
        tbLiefEmail.Dock = System.Windows.Forms.DockStyle.Fill;
        tbLiefEmail.Location = new System.Drawing.Point(74, 160);
        tbLiefEmail.Name = "tbLiefEmail";
        tbLiefEmail.Size = new System.Drawing.Size(167, 20);
        tbLiefEmail.TabIndex = 6;
        // 
        // label26
        // 
        label26.AutoSize = true;
        label26.Dock = System.Windows.Forms.DockStyle.Fill;
        label26.Location = new System.Drawing.Point(247, 130);
        label26.Name = "label26";
        label26.Size = new System.Drawing.Size(96, 27);
        label26.TabIndex = 0;
        label26.Text = "Bundesland:";
        label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label20
        // 
        label20.AutoSize = true;
        label20.Dock = System.Windows.Forms.DockStyle.Fill;
        label20.Location = new System.Drawing.Point(3, 183);
        label20.Name = "label20";
        label20.Size = new System.Drawing.Size(65, 26);
        label20.TabIndex = 0;
        label20.Text = "Telefon:";
        label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tbLiefPLZ
        // 
        tbLiefPLZ.Dock = System.Windows.Forms.DockStyle.Fill;
        tbLiefPLZ.Location = new System.Drawing.Point(349, 107);
        tbLiefPLZ.Name = "tbLiefPLZ";
        tbLiefPLZ.Size = new System.Drawing.Size(59, 20);
        tbLiefPLZ.TabIndex = 4;
        // 
        // gbRechnungsadresse
        // 
        gbRechnungsadresse.AutoSize = true;
        gbRechnungsadresse.Controls.Add(tableLayoutPanel11);
        gbRechnungsadresse.Dock = System.Windows.Forms.DockStyle.Fill;
        gbRechnungsadresse.Location = new System.Drawing.Point(3, 3);
        gbRechnungsadresse.Name = "gbRechnungsadresse";
        gbRechnungsadresse.Size = new System.Drawing.Size(516, 48);
        gbRechnungsadresse.TabIndex = 2;
        gbRechnungsadresse.TabStop = false;
        gbRechnungsadresse.Text = "Rechnungsadresse";
        // 
        // tableLayoutPanel11
        // 
        tableLayoutPanel11.AutoSize = true;
        tableLayoutPanel11.ColumnCount = 2;
        tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
        tableLayoutPanel11.Controls.Add(cbFirma, 0, 0);
        tableLayoutPanel11.Controls.Add(btnLARA, 1, 0);
        tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanel11.Location = new System.Drawing.Point(3, 16);
        tableLayoutPanel11.Name = "tableLayoutPanel11";
        tableLayoutPanel11.RowCount = 1;
        tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel11.Size = new System.Drawing.Size(510, 29);
        tableLayoutPanel11.TabIndex = 16;
        // 
        // cbFirma
        // 
        cbFirma.Dock = System.Windows.Forms.DockStyle.Fill;
        cbFirma.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        cbFirma.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cbFirma.FormattingEnabled = true;
        cbFirma.ItemHeight = 17;
        cbFirma.ListViewEx = null;
        cbFirma.Location = new System.Drawing.Point(3, 3);
        cbFirma.Name = "cbFirma";
        cbFirma.ReloadActivated = false;
        cbFirma.Size = new System.Drawing.Size(304, 23);
        cbFirma.slId = "SLFremdFirma";
        cbFirma.TabIndex = 15;
        // 
        // btnLARA
        // 
        btnLARA.Dock = System.Windows.Forms.DockStyle.Fill;
        btnLARA.Location = new System.Drawing.Point(313, 3);
        btnLARA.Name = "btnLARA";
        btnLARA.Size = new System.Drawing.Size(194, 23);
        btnLARA.TabIndex = 14;
        btnLARA.Text = "Lieferadresse = Rechnungsadresse";
        btnLARA.UseVisualStyleBackColor = true;
        btnLARA.Click += btnLARA_Click;
        // 
        // label25
        // 
        label25.AutoSize = true;
        label25.Dock = System.Windows.Forms.DockStyle.Fill;
        label25.Location = new System.Drawing.Point(247, 0);
        label25.Name = "label25";
        label25.Size = new System.Drawing.Size(96, 26);
        label25.TabIndex = 0;
        label25.Text = "Titel:";
        label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tbLiefAnrede
        // 
        tbLiefAnrede.Dock = System.Windows.Forms.DockStyle.Fill;
        tbLiefAnrede.Location = new System.Drawing.Point(74, 3);
        tbLiefAnrede.Name = "tbLiefAnrede";
        tbLiefAnrede.Size = new System.Drawing.Size(167, 20);
        tbLiefAnrede.TabIndex = 1;
        // 
        // panel6
        // 
        panel6.Dock = System.Windows.Forms.DockStyle.Fill;
        panel6.Location = new System.Drawing.Point(0, 0);
        panel6.Margin = new System.Windows.Forms.Padding(0);
        panel6.Name = "panel6";
        panel6.Size = new System.Drawing.Size(432, 174);
        panel6.TabIndex = 0;
        // 
        // tbLiefName
        // 
        tableLayoutPanel5.SetColumnSpan(tbLiefName, 2);
        tbLiefName.Dock = System.Windows.Forms.DockStyle.Fill;
        tbLiefName.Location = new System.Drawing.Point(349, 29);
        tbLiefName.Name = "tbLiefName";
        tbLiefName.Size = new System.Drawing.Size(158, 20);
        tbLiefName.TabIndex = 3;
        // 
        // tbLiefFirmaZusatz
        // 
        tableLayoutPanel5.SetColumnSpan(tbLiefFirmaZusatz, 2);
        tbLiefFirmaZusatz.Dock = System.Windows.Forms.DockStyle.Fill;
        tbLiefFirmaZusatz.Location = new System.Drawing.Point(349, 55);
        tbLiefFirmaZusatz.Name = "tbLiefFirmaZusatz";
        tbLiefFirmaZusatz.Size = new System.Drawing.Size(158, 20);
        tbLiefFirmaZusatz.TabIndex = 2;
        // 
        // label21
        // 
        label21.AutoSize = true;
        label21.Dock = System.Windows.Forms.DockStyle.Fill;
        label21.Location = new System.Drawing.Point(247, 52);
        label21.Name = "label21";
        label21.Size = new System.Drawing.Size(96, 26);
        label21.TabIndex = 0;
        label21.Text = "Firmenzusatz:";
        label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tbLiefFirma
        // 
        tbLiefFirma.Dock = System.Windows.Forms.DockStyle.Fill;
        tbLiefFirma.Location = new System.Drawing.Point(74, 55);
        tbLiefFirma.Name = "tbLiefFirma";
        tbLiefFirma.Size = new System.Drawing.Size(167, 20);
        tbLiefFirma.TabIndex = 2;
        // 
        // tbLiefMobil
        // 
        tableLayoutPanel5.SetColumnSpan(tbLiefMobil, 2);
        tbLiefMobil.Dock = System.Windows.Forms.DockStyle.Fill;
        tbLiefMobil.Location = new System.Drawing.Point(349, 186);
        tbLiefMobil.Name = "tbLiefMobil";
        tbLiefMobil.Size = new System.Drawing.Size(158, 20);
        tbLiefMobil.TabIndex = 7;
        // 
        // panel7
        // 
        panel7.Dock = System.Windows.Forms.DockStyle.Fill;
        panel7.Location = new System.Drawing.Point(0, 0);
        panel7.Margin = new System.Windows.Forms.Padding(0);
        panel7.Name = "panel7";
        panel7.Size = new System.Drawing.Size(432, 174);
        panel7.TabIndex = 1;
        // 
        // label29
        // 
        label29.AutoSize = true;
        label29.Dock = System.Windows.Forms.DockStyle.Fill;
        label29.Location = new System.Drawing.Point(247, 183);
        label29.Name = "label29";
        label29.Size = new System.Drawing.Size(96, 26);
        label29.TabIndex = 0;
        label29.Text = "Mobil:";
        label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // cmbLieferland
        // 
        cmbLieferland.Dock = System.Windows.Forms.DockStyle.Fill;
        cmbLieferland.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cmbLieferland.FormattingEnabled = true;
        cmbLieferland.Location = new System.Drawing.Point(74, 133);
        cmbLieferland.Name = "cmbLieferland";
        cmbLieferland.Size = new System.Drawing.Size(167, 21);
        cmbLieferland.TabIndex = 5;
        // 
        // label27
        // 
        label27.AutoSize = true;
        label27.Dock = System.Windows.Forms.DockStyle.Fill;
        label27.Location = new System.Drawing.Point(3, 130);
        label27.Name = "label27";
        label27.Size = new System.Drawing.Size(65, 27);
        label27.TabIndex = 0;
        label27.Text = "Land:";
        label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tbLiefTitel
        // 
        tableLayoutPanel5.SetColumnSpan(tbLiefTitel, 2);
        tbLiefTitel.Dock = System.Windows.Forms.DockStyle.Fill;
        tbLiefTitel.Location = new System.Drawing.Point(349, 3);
        tbLiefTitel.Name = "tbLiefTitel";
        tbLiefTitel.Size = new System.Drawing.Size(158, 20);
        tbLiefTitel.TabIndex = 1;
        // 
        // lblEKGesamt
        // 
        lblEKGesamt.AutoSize = true;
        lblEKGesamt.Location = new System.Drawing.Point(246, 22);
        lblEKGesamt.Name = "lblEKGesamt";
        lblEKGesamt.Size = new System.Drawing.Size(129, 13);
        lblEKGesamt.TabIndex = 0;
        lblEKGesamt.Text = "Gesamt (netto): #EKGes#";
        // 
        // lblArtikelGewicht
        // 
        lblArtikelGewicht.AutoSize = true;
        lblArtikelGewicht.Location = new System.Drawing.Point(115, 22);
        lblArtikelGewicht.Name = "lblArtikelGewicht";
        lblArtikelGewicht.Size = new System.Drawing.Size(110, 13);
        lblArtikelGewicht.TabIndex = 0;
        lblArtikelGewicht.Text = "Bestellgewicht: #KG#";
        // 
        // lblWaehrung
        // 
        lblWaehrung.AutoSize = true;
        lblWaehrung.Location = new System.Drawing.Point(6, 22);
        lblWaehrung.Name = "lblWaehrung";
        lblWaehrung.Size = new System.Drawing.Size(94, 13);
        lblWaehrung.TabIndex = 0;
        lblWaehrung.Text = "Währung: #EUR#";
        // 
        // gbLieferdetails
        // 
        gbLieferdetails.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
        gbLieferdetails.Controls.Add(lblEKGesamt);
        gbLieferdetails.Controls.Add(lblArtikelGewicht);
        gbLieferdetails.Controls.Add(lblWaehrung);
        gbLieferdetails.Controls.Add(lblVersandfreiAb);
        gbLieferdetails.Location = new System.Drawing.Point(396, 8);
        gbLieferdetails.Name = "gbLieferdetails";
        gbLieferdetails.Size = new System.Drawing.Size(549, 46);
        gbLieferdetails.TabIndex = 20;
        gbLieferdetails.TabStop = false;
        gbLieferdetails.Text = "Lieferdetails";
        // 
        // lblVersandfreiAb
        // 
        lblVersandfreiAb.AutoSize = true;
        lblVersandfreiAb.Location = new System.Drawing.Point(392, 22);
        lblVersandfreiAb.Name = "lblVersandfreiAb";
        lblVersandfreiAb.Size = new System.Drawing.Size(126, 13);
        lblVersandfreiAb.TabIndex = 1;
        lblVersandfreiAb.Text = "Versandfrei ab: #Betrag#";
        // 
        // tbDruckAnmerkungen
        // 
        tbDruckAnmerkungen.Dock = System.Windows.Forms.DockStyle.Fill;
        tbDruckAnmerkungen.ForeColor = System.Drawing.Color.Gray;
        tbDruckAnmerkungen.Location = new System.Drawing.Point(3, 3);
        tbDruckAnmerkungen.MaxLength = 65536;
        tbDruckAnmerkungen.Multiline = true;
        tbDruckAnmerkungen.Name = "tbDruckAnmerkungen";
        tbDruckAnmerkungen.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        tbDruckAnmerkungen.Size = new System.Drawing.Size(785, 29);
        tbDruckAnmerkungen.TabIndex = 10;
        tbDruckAnmerkungen.Click += tbDruckAnmerkungen_Click;
        tbDruckAnmerkungen.TextChanged += tbDruckAnmerkungen_TextChanged;
        tbDruckAnmerkungen.Enter += tbDruckAnmerkungen_Enter;
        tbDruckAnmerkungen.Leave += tbDruckAnmerkungen_Leave;
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.ColumnCount = 2;
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        tableLayoutPanel1.Controls.Add(tbDruckAnmerkungen, 0, 0);
        tableLayoutPanel1.Controls.Add(tbInternerKommentar, 1, 0);
        tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanel1.Location = new System.Drawing.Point(0, 747);
        tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 1;
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        tableLayoutPanel1.Size = new System.Drawing.Size(1582, 35);
        tableLayoutPanel1.TabIndex = 23;
        // 
        // tbInternerKommentar
        // 
        tbInternerKommentar.Dock = System.Windows.Forms.DockStyle.Fill;
        tbInternerKommentar.ForeColor = System.Drawing.Color.Gray;
        tbInternerKommentar.Location = new System.Drawing.Point(794, 3);
        tbInternerKommentar.MaxLength = 65536;
        tbInternerKommentar.Multiline = true;
        tbInternerKommentar.Name = "tbInternerKommentar";
        tbInternerKommentar.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        tbInternerKommentar.Size = new System.Drawing.Size(785, 29);
        tbInternerKommentar.TabIndex = 11;
        tbInternerKommentar.Click += tbInternerKommentar_Click;
        tbInternerKommentar.TextChanged += tbInternerKommentar_TextChanged;
        tbInternerKommentar.Enter += tbInternerKommentar_Enter;
        tbInternerKommentar.Leave += tbInternerKommentar_Leave;
        // 
        // btnDelete
        // 
        btnDelete.AutoSize = true;
        btnDelete.Dock = System.Windows.Forms.DockStyle.Fill;
        btnDelete.Enabled = false;
        btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        btnDelete.Location = new System.Drawing.Point(3, 3);
        btnDelete.Name = "btnDelete";
        btnDelete.Size = new System.Drawing.Size(128, 27);
        btnDelete.TabIndex = 11;
        btnDelete.Text = "&Eintrag entfernen";
        btnDelete.UseVisualStyleBackColor = true;
        btnDelete.Click += genericDelete_Click;
        // 
        // btnDown
        // 
        btnDown.AutoSize = true;
        btnDown.Dock = System.Windows.Forms.DockStyle.Fill;
        btnDown.Enabled = false;
        btnDown.Image = melveFen.Properties.Resources.arrow_b;
        btnDown.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        btnDown.Location = new System.Drawing.Point(166, 3);
        btnDown.Name = "btnDown";
        btnDown.Size = new System.Drawing.Size(23, 27);
        btnDown.TabIndex = 13;
        btnDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        btnDown.UseVisualStyleBackColor = true;
        btnDown.Click += btnDown_Click;
        // 
        // btnUp
        // 
        btnUp.AutoSize = true;
        btnUp.Dock = System.Windows.Forms.DockStyle.Fill;
        btnUp.Enabled = false;
        btnUp.Image = melveFen.Properties.Resources.arrow_t;
        btnUp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        btnUp.Location = new System.Drawing.Point(137, 3);
        btnUp.Name = "btnUp";
        btnUp.Size = new System.Drawing.Size(23, 27);
        btnUp.TabIndex = 13;
        btnUp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        btnUp.UseVisualStyleBackColor = true;
        btnUp.Click += genericUp_Click;
        // 
        // label31
        // 
        label31.AutoSize = true;
        label31.Dock = System.Windows.Forms.DockStyle.Fill;
        label31.Location = new System.Drawing.Point(352, 0);
        label31.Name = "label31";
        label31.Size = new System.Drawing.Size(114, 33);
        label31.TabIndex = 12;
        label31.Text = "Art.-Nr., Lief. Art.-Nr ...:";
        label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // btnFreiposition
        // 
        btnFreiposition.AutoSize = true;
        btnFreiposition.Dock = System.Windows.Forms.DockStyle.Fill;
        btnFreiposition.Location = new System.Drawing.Point(992, 3);
        btnFreiposition.Name = "btnFreiposition";
        btnFreiposition.Size = new System.Drawing.Size(149, 27);
        btnFreiposition.TabIndex = 11;
        btnFreiposition.Text = "&Freiposition erstellen";
        btnFreiposition.UseVisualStyleBackColor = true;
        btnFreiposition.Click += btnFreiposition_Click;
        // 
        // tbArtNr
        // 
        tbArtNr.CountDecimalPlaces = 0;
        tbArtNr.Dock = System.Windows.Forms.DockStyle.Fill;
        tbArtNr.ExecuteSQLOnEmptyEnter = false;
        tbArtNr.Filter = null;
        tbArtNr.ForeColor = System.Drawing.Color.Gray;
        tbArtNr.initialValue = "";
        tbArtNr.cylatroListViewEx = null;
        tbArtNr.Location = new System.Drawing.Point(472, 3);
        tbArtNr.Name = "tbArtNr";
        tbArtNr.Numeric = false;
        tbArtNr.OnlyThrowBeforeClicked = false;
        tbArtNr.Required = false;
        tbArtNr.Size = new System.Drawing.Size(309, 20);
        tbArtNr.TabIndex = 10;
        tbArtNr.UseClearBox = true;
        tbArtNr.ValidateOnBlur = false;
        tbArtNr.Validation = ValidationType.NotEmpty;
        tbArtNr.KeyPress += tbArtNr_KeyPress;
        tbArtNr.Leave += tbArtNr_Leave;
        // 
        // btnAddArticle
        // 
        btnAddArticle.AutoSize = true;
        btnAddArticle.Dock = System.Windows.Forms.DockStyle.Fill;
        btnAddArticle.Location = new System.Drawing.Point(787, 3);
        btnAddArticle.Name = "btnAddArticle";
        btnAddArticle.Size = new System.Drawing.Size(31, 27);
        btnAddArticle.TabIndex = 1;
        btnAddArticle.Text = "&...";
        btnAddArticle.UseVisualStyleBackColor = true;
        btnAddArticle.Click += btnAddArticle_Click;
        // 
        // cbAutoVersand
        // 
        cbAutoVersand.AutoSize = true;
        cbAutoVersand.Checked = true;
        cbAutoVersand.CheckState = System.Windows.Forms.CheckState.Checked;
        cbAutoVersand.Dock = System.Windows.Forms.DockStyle.Fill;
        cbAutoVersand.Location = new System.Drawing.Point(1384, 3);
        cbAutoVersand.Name = "cbAutoVersand";
        cbAutoVersand.Size = new System.Drawing.Size(189, 27);
        cbAutoVersand.TabIndex = 0;
        cbAutoVersand.Text = "&Versandpos. automatisch ermitteln";
        cbAutoVersand.UseVisualStyleBackColor = true;
        cbAutoVersand.CheckedChanged += cbAutoVersand_CheckedChanged;
        // 
        // cbFreigabe
        // 
        cbFreigabe.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
        cbFreigabe.AutoSize = true;
        cbFreigabe.Location = new System.Drawing.Point(29, 5);
        cbFreigabe.Name = "cbFreigabe";
        cbFreigabe.Size = new System.Drawing.Size(67, 17);
        cbFreigabe.TabIndex = 21;
        cbFreigabe.Text = "Frei&gabe";
        cbFreigabe.UseVisualStyleBackColor = true;
        // 
        // tableLayoutPanel5
        // 
        tableLayoutPanel5.AutoSize = true;
        tableLayoutPanel5.ColumnCount = 5;
        tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.94679F));
        tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.00826F));
        tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.06827F));
        tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.9274F));
        tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.04929F));
        tableLayoutPanel5.Controls.Add(tbLiefAdresszusatz, 3, 3);
        tableLayoutPanel5.Controls.Add(label9, 0, 0);
        tableLayoutPanel5.Controls.Add(tbLiefAnrede, 1, 0);
        tableLayoutPanel5.Controls.Add(tbLiefFirma, 1, 2);
        tableLayoutPanel5.Controls.Add(cmbLieferland, 1, 5);
        tableLayoutPanel5.Controls.Add(tbLiefName, 3, 1);
        tableLayoutPanel5.Controls.Add(label17, 2, 3);
        tableLayoutPanel5.Controls.Add(tbLiefPLZ, 3, 4);
        tableLayoutPanel5.Controls.Add(label26, 2, 5);
        tableLayoutPanel5.Controls.Add(tbLiefBundesland, 3, 5);
        tableLayoutPanel5.Controls.Add(label19, 0, 6);
        tableLayoutPanel5.Controls.Add(tbLiefEmail, 1, 6);
        tableLayoutPanel5.Controls.Add(label20, 0, 7);
        tableLayoutPanel5.Controls.Add(tbLiefTel, 1, 7);
        tableLayoutPanel5.Controls.Add(label25, 2, 0);
        tableLayoutPanel5.Controls.Add(tbLiefTitel, 3, 0);
        tableLayoutPanel5.Controls.Add(tbLiefStrasse, 1, 4);
        tableLayoutPanel5.Controls.Add(tbLiefOrt, 4, 4);
        tableLayoutPanel5.Controls.Add(tbLiefFax, 3, 6);
        tableLayoutPanel5.Controls.Add(tbLiefMobil, 3, 7);
        tableLayoutPanel5.Controls.Add(label28, 2, 6);
        tableLayoutPanel5.Controls.Add(label29, 2, 7);
        tableLayoutPanel5.Controls.Add(label27, 0, 5);
        tableLayoutPanel5.Controls.Add(label18, 2, 4);
        tableLayoutPanel5.Controls.Add(label16, 0, 4);
        tableLayoutPanel5.Controls.Add(tbKundenNr, 1, 3);
        tableLayoutPanel5.Controls.Add(label32, 0, 3);
        tableLayoutPanel5.Controls.Add(label11, 0, 1);
        tableLayoutPanel5.Controls.Add(label21, 2, 2);
        tableLayoutPanel5.Controls.Add(tbLiefFirmaZusatz, 3, 2);
        tableLayoutPanel5.Controls.Add(label10, 0, 2);
        tableLayoutPanel5.Controls.Add(tbLiefVorname, 1, 1);
        tableLayoutPanel5.Controls.Add(label12, 2, 1);
        tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanel5.Location = new System.Drawing.Point(3, 16);
        tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
        tableLayoutPanel5.Name = "tableLayoutPanel5";
        tableLayoutPanel5.RowCount = 8;
        tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel5.Size = new System.Drawing.Size(510, 209);
        tableLayoutPanel5.TabIndex = 0;
        // 
        // tbLiefAdresszusatz
        // 
        tableLayoutPanel5.SetColumnSpan(tbLiefAdresszusatz, 2);
        tbLiefAdresszusatz.Dock = System.Windows.Forms.DockStyle.Fill;
        tbLiefAdresszusatz.Location = new System.Drawing.Point(349, 81);
        tbLiefAdresszusatz.Name = "tbLiefAdresszusatz";
        tbLiefAdresszusatz.Size = new System.Drawing.Size(158, 20);
        tbLiefAdresszusatz.TabIndex = 12;
        // 
        // tbLiefStrasse
        // 
        tbLiefStrasse.Dock = System.Windows.Forms.DockStyle.Fill;
        tbLiefStrasse.Location = new System.Drawing.Point(74, 107);
        tbLiefStrasse.Name = "tbLiefStrasse";
        tbLiefStrasse.Size = new System.Drawing.Size(167, 20);
        tbLiefStrasse.TabIndex = 3;
        // 
        // tbKundenNr
        // 
        tbKundenNr.Dock = System.Windows.Forms.DockStyle.Fill;
        tbKundenNr.Location = new System.Drawing.Point(74, 81);
        tbKundenNr.Name = "tbKundenNr";
        tbKundenNr.Size = new System.Drawing.Size(167, 20);
        tbKundenNr.TabIndex = 11;
        // 
        // label32
        // 
        label32.AutoSize = true;
        label32.Dock = System.Windows.Forms.DockStyle.Fill;
        label32.Location = new System.Drawing.Point(3, 78);
        label32.Name = "label32";
        label32.Size = new System.Drawing.Size(65, 26);
        label32.TabIndex = 10;
        label32.Text = "Kundennr.:";
        label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tbLiefVorname
        // 
        tbLiefVorname.Dock = System.Windows.Forms.DockStyle.Fill;
        tbLiefVorname.Location = new System.Drawing.Point(74, 29);
        tbLiefVorname.Name = "tbLiefVorname";
        tbLiefVorname.Size = new System.Drawing.Size(167, 20);
        tbLiefVorname.TabIndex = 2;
        // 
        // tbLiefBezugsAuftragsNummer
        // 
        tbLiefBezugsAuftragsNummer.Dock = System.Windows.Forms.DockStyle.Fill;
        tbLiefBezugsAuftragsNummer.Location = new System.Drawing.Point(3, 45);
        tbLiefBezugsAuftragsNummer.Name = "tbLiefBezugsAuftragsNummer";
        tbLiefBezugsAuftragsNummer.Size = new System.Drawing.Size(497, 20);
        tbLiefBezugsAuftragsNummer.TabIndex = 5;
        // 
        // gbLieferadresse
        // 
        gbLieferadresse.AutoSize = true;
        gbLieferadresse.Controls.Add(tableLayoutPanel5);
        gbLieferadresse.Dock = System.Windows.Forms.DockStyle.Fill;
        gbLieferadresse.Location = new System.Drawing.Point(3, 57);
        gbLieferadresse.Name = "gbLieferadresse";
        gbLieferadresse.Size = new System.Drawing.Size(516, 228);
        gbLieferadresse.TabIndex = 1;
        gbLieferadresse.TabStop = false;
        gbLieferadresse.Text = "Lieferadresse";
        // 
        // tbKunde
        // 
        tbKunde.Dock = System.Windows.Forms.DockStyle.Fill;
        tbKunde.Location = new System.Drawing.Point(3, 3);
        tbKunde.Name = "tbKunde";
        tbKunde.ReadOnly = true;
        tbKunde.Size = new System.Drawing.Size(464, 20);
        tbKunde.TabIndex = 4;
        // 
        // label30
        // 
        label30.AutoSize = true;
        label30.Dock = System.Windows.Forms.DockStyle.Fill;
        label30.Location = new System.Drawing.Point(3, 29);
        label30.Name = "label30";
        label30.Size = new System.Drawing.Size(497, 13);
        label30.TabIndex = 4;
        label30.Text = "Bezugs-Auftrags-Nr:";
        // 
        // gbLieferant
        // 
        gbLieferant.AutoSize = true;
        gbLieferant.Controls.Add(tableLayoutPanel6);
        gbLieferant.Dock = System.Windows.Forms.DockStyle.Fill;
        gbLieferant.Location = new System.Drawing.Point(3, 3);
        gbLieferant.Name = "gbLieferant";
        gbLieferant.Size = new System.Drawing.Size(521, 288);
        gbLieferant.TabIndex = 0;
        gbLieferant.TabStop = false;
        gbLieferant.Text = "Lieferant";
        // 
        // tableLayoutPanel6
        // 
        tableLayoutPanel6.AutoSize = true;
        tableLayoutPanel6.ColumnCount = 4;
        tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        tableLayoutPanel6.Controls.Add(tbEmail, 1, 8);
        tableLayoutPanel6.Controls.Add(label15, 0, 8);
        tableLayoutPanel6.Controls.Add(cmbMailAn, 2, 7);
        tableLayoutPanel6.Controls.Add(lblAnsprechpartner, 2, 6);
        tableLayoutPanel6.Controls.Add(tbMobil, 1, 7);
        tableLayoutPanel6.Controls.Add(label1, 0, 0);
        tableLayoutPanel6.Controls.Add(label22, 0, 7);
        tableLayoutPanel6.Controls.Add(label13, 0, 5);
        tableLayoutPanel6.Controls.Add(label14, 0, 6);
        tableLayoutPanel6.Controls.Add(label2, 0, 1);
        tableLayoutPanel6.Controls.Add(tbFax, 1, 6);
        tableLayoutPanel6.Controls.Add(tbBundesland, 3, 4);
        tableLayoutPanel6.Controls.Add(tbTel, 1, 5);
        tableLayoutPanel6.Controls.Add(label3, 0, 2);
        tableLayoutPanel6.Controls.Add(label8, 2, 4);
        tableLayoutPanel6.Controls.Add(tbOrt, 3, 3);
        tableLayoutPanel6.Controls.Add(label6, 0, 4);
        tableLayoutPanel6.Controls.Add(label7, 2, 0);
        tableLayoutPanel6.Controls.Add(tbAZusatz, 3, 2);
        tableLayoutPanel6.Controls.Add(label4, 0, 3);
        tableLayoutPanel6.Controls.Add(tbPLZ, 1, 3);
        tableLayoutPanel6.Controls.Add(cbLieferant, 1, 0);
        tableLayoutPanel6.Controls.Add(label24, 2, 1);
        tableLayoutPanel6.Controls.Add(tbDatum, 3, 0);
        tableLayoutPanel6.Controls.Add(tbFirma, 1, 1);
        tableLayoutPanel6.Controls.Add(tbLiefKdNr, 3, 1);
        tableLayoutPanel6.Controls.Add(tbStrasse, 1, 2);
        tableLayoutPanel6.Controls.Add(cmbLand, 1, 4);
        tableLayoutPanel6.Controls.Add(label23, 2, 2);
        tableLayoutPanel6.Controls.Add(label5, 2, 3);
        tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanel6.Location = new System.Drawing.Point(3, 16);
        tableLayoutPanel6.Name = "tableLayoutPanel6";
        tableLayoutPanel6.RowCount = 10;
        tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel6.Size = new System.Drawing.Size(515, 269);
        tableLayoutPanel6.TabIndex = 2;
        // 
        // tbEmail
        // 
        tbEmail.Dock = System.Windows.Forms.DockStyle.Fill;
        tbEmail.Enabled = false;
        tbEmail.Location = new System.Drawing.Point(60, 218);
        tbEmail.Name = "tbEmail";
        tbEmail.Size = new System.Drawing.Size(188, 20);
        tbEmail.TabIndex = 7;
        // 
        // label15
        // 
        label15.AutoSize = true;
        label15.Dock = System.Windows.Forms.DockStyle.Fill;
        label15.Location = new System.Drawing.Point(3, 215);
        label15.Name = "label15";
        label15.Size = new System.Drawing.Size(51, 26);
        label15.TabIndex = 2;
        label15.Text = "E-Mail:";
        label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // cmbMailAn
        // 
        tableLayoutPanel6.SetColumnSpan(cmbMailAn, 2);
        cmbMailAn.Dock = System.Windows.Forms.DockStyle.Fill;
        cmbMailAn.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        cmbMailAn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cmbMailAn.Enabled = false;
        cmbMailAn.FormattingEnabled = true;
        cmbMailAn.ItemHeight = 17;
        cmbMailAn.ListViewEx = null;
        cmbMailAn.Location = new System.Drawing.Point(254, 189);
        cmbMailAn.Name = "cmbMailAn";
        cmbMailAn.ReloadActivated = false;
        cmbMailAn.Size = new System.Drawing.Size(258, 23);
        cmbMailAn.slId = "SLSendMail";
        cmbMailAn.TabIndex = 2;
        // 
        // lblAnsprechpartner
        // 
        lblAnsprechpartner.AutoSize = true;
        tableLayoutPanel6.SetColumnSpan(lblAnsprechpartner, 2);
        lblAnsprechpartner.Dock = System.Windows.Forms.DockStyle.Fill;
        lblAnsprechpartner.Location = new System.Drawing.Point(254, 160);
        lblAnsprechpartner.Name = "lblAnsprechpartner";
        lblAnsprechpartner.Size = new System.Drawing.Size(258, 26);
        lblAnsprechpartner.TabIndex = 6;
        lblAnsprechpartner.Text = "Ansprechpartner / E-Mail-Empfänger";
        lblAnsprechpartner.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // tbMobil
        // 
        tbMobil.Dock = System.Windows.Forms.DockStyle.Fill;
        tbMobil.Location = new System.Drawing.Point(60, 189);
        tbMobil.Name = "tbMobil";
        tbMobil.Size = new System.Drawing.Size(188, 20);
        tbMobil.TabIndex = 6;
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Dock = System.Windows.Forms.DockStyle.Fill;
        label1.Location = new System.Drawing.Point(3, 0);
        label1.Name = "label1";
        label1.Size = new System.Drawing.Size(51, 29);
        label1.TabIndex = 0;
        label1.Text = "Lieferant:";
        label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label22
        // 
        label22.AutoSize = true;
        label22.Dock = System.Windows.Forms.DockStyle.Fill;
        label22.Location = new System.Drawing.Point(3, 186);
        label22.Name = "label22";
        label22.Size = new System.Drawing.Size(51, 29);
        label22.TabIndex = 4;
        label22.Text = "Mobil:";
        label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label13
        // 
        label13.AutoSize = true;
        label13.Dock = System.Windows.Forms.DockStyle.Fill;
        label13.Location = new System.Drawing.Point(3, 134);
        label13.Name = "label13";
        label13.Size = new System.Drawing.Size(51, 26);
        label13.TabIndex = 2;
        label13.Text = "Tel:";
        label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label14
        // 
        label14.AutoSize = true;
        label14.Dock = System.Windows.Forms.DockStyle.Fill;
        label14.Location = new System.Drawing.Point(3, 160);
        label14.Name = "label14";
        label14.Size = new System.Drawing.Size(51, 26);
        label14.TabIndex = 2;
        label14.Text = "Fax:";
        label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.Dock = System.Windows.Forms.DockStyle.Fill;
        label2.Location = new System.Drawing.Point(3, 29);
        label2.Name = "label2";
        label2.Size = new System.Drawing.Size(51, 26);
        label2.TabIndex = 2;
        label2.Text = "Firma:";
        label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tbFax
        // 
        tbFax.Dock = System.Windows.Forms.DockStyle.Fill;
        tbFax.Location = new System.Drawing.Point(60, 163);
        tbFax.Name = "tbFax";
        tbFax.Size = new System.Drawing.Size(188, 20);
        tbFax.TabIndex = 7;
        // 
        // tbBundesland
        // 
        tbBundesland.Dock = System.Windows.Forms.DockStyle.Fill;
        tbBundesland.Location = new System.Drawing.Point(324, 110);
        tbBundesland.Name = "tbBundesland";
        tbBundesland.Size = new System.Drawing.Size(188, 20);
        tbBundesland.TabIndex = 5;
        // 
        // tbTel
        // 
        tbTel.Dock = System.Windows.Forms.DockStyle.Fill;
        tbTel.Location = new System.Drawing.Point(60, 137);
        tbTel.Name = "tbTel";
        tbTel.Size = new System.Drawing.Size(188, 20);
        tbTel.TabIndex = 6;
        // 
        // label3
        // 
        label3.AutoSize = true;
        label3.Dock = System.Windows.Forms.DockStyle.Fill;
        label3.Location = new System.Drawing.Point(3, 55);
        label3.Name = "label3";
        label3.Size = new System.Drawing.Size(51, 26);
        label3.TabIndex = 2;
        label3.Text = "Straße:";
        label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label8
        // 
        label8.AutoSize = true;
        label8.Dock = System.Windows.Forms.DockStyle.Fill;
        label8.Location = new System.Drawing.Point(254, 107);
        label8.Name = "label8";
        label8.Size = new System.Drawing.Size(64, 27);
        label8.TabIndex = 4;
        label8.Text = "Bundes-\r\nland:";
        label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tbOrt
        // 
        tbOrt.Dock = System.Windows.Forms.DockStyle.Fill;
        tbOrt.Location = new System.Drawing.Point(324, 84);
        tbOrt.Name = "tbOrt";
        tbOrt.Size = new System.Drawing.Size(188, 20);
        tbOrt.TabIndex = 4;
        // 
        // label6
        // 
        label6.AutoSize = true;
        label6.Dock = System.Windows.Forms.DockStyle.Fill;
        label6.Location = new System.Drawing.Point(3, 107);
        label6.Name = "label6";
        label6.Size = new System.Drawing.Size(51, 27);
        label6.TabIndex = 2;
        label6.Text = "Land:";
        label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label7
        // 
        label7.AutoSize = true;
        label7.Dock = System.Windows.Forms.DockStyle.Fill;
        label7.Location = new System.Drawing.Point(254, 0);
        label7.Name = "label7";
        label7.Size = new System.Drawing.Size(64, 29);
        label7.TabIndex = 4;
        label7.Text = "Datum:";
        label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tbAZusatz
        // 
        tbAZusatz.Dock = System.Windows.Forms.DockStyle.Fill;
        tbAZusatz.Location = new System.Drawing.Point(324, 58);
        tbAZusatz.Name = "tbAZusatz";
        tbAZusatz.Size = new System.Drawing.Size(188, 20);
        tbAZusatz.TabIndex = 3;
        // 
        // label4
        // 
        label4.AutoSize = true;
        label4.Dock = System.Windows.Forms.DockStyle.Fill;
        label4.Location = new System.Drawing.Point(3, 81);
        label4.Name = "label4";
        label4.Size = new System.Drawing.Size(51, 26);
        label4.TabIndex = 2;
        label4.Text = "PLZ:";
        label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tbPLZ
        // 
        tbPLZ.Dock = System.Windows.Forms.DockStyle.Fill;
        tbPLZ.Location = new System.Drawing.Point(60, 84);
        tbPLZ.Name = "tbPLZ";
        tbPLZ.Size = new System.Drawing.Size(188, 20);
        tbPLZ.TabIndex = 4;
        // 
        // cbLieferant
        // 
        cbLieferant.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
        cbLieferant.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        cbLieferant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cbLieferant.FormattingEnabled = true;
        cbLieferant.ItemHeight = 17;
        cbLieferant.ListViewEx = null;
        cbLieferant.Location = new System.Drawing.Point(60, 3);
        cbLieferant.Name = "cbLieferant";
        cbLieferant.ReloadActivated = false;
        cbLieferant.Size = new System.Drawing.Size(188, 23);
        cbLieferant.slId = "SLFremdLieferant";
        cbLieferant.TabIndex = 8;
        cbLieferant.SelectedIndexChanged += cbLieferant_SelectedIndexChanged;
        // 
        // label24
        // 
        label24.AutoSize = true;
        label24.Dock = System.Windows.Forms.DockStyle.Fill;
        label24.Location = new System.Drawing.Point(254, 29);
        label24.Name = "label24";
        label24.Size = new System.Drawing.Size(64, 26);
        label24.TabIndex = 2;
        label24.Text = "Eig. Kd.-Nr.:";
        label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tbDatum
        // 
        tbDatum.Dock = System.Windows.Forms.DockStyle.Fill;
        tbDatum.Location = new System.Drawing.Point(324, 3);
        tbDatum.Name = "tbDatum";
        tbDatum.ReadOnly = true;
        tbDatum.Size = new System.Drawing.Size(188, 20);
        tbDatum.TabIndex = 1;
        // 
        // tbFirma
        // 
        tbFirma.Dock = System.Windows.Forms.DockStyle.Fill;
        tbFirma.Location = new System.Drawing.Point(60, 32);
        tbFirma.Name = "tbFirma";
        tbFirma.ReadOnly = true;
        tbFirma.Size = new System.Drawing.Size(188, 20);
        tbFirma.TabIndex = 2;
        // 
        // tbLiefKdNr
        // 
        tbLiefKdNr.Dock = System.Windows.Forms.DockStyle.Fill;
        tbLiefKdNr.Location = new System.Drawing.Point(324, 32);
        tbLiefKdNr.Name = "tbLiefKdNr";
        tbLiefKdNr.Size = new System.Drawing.Size(188, 20);
        tbLiefKdNr.TabIndex = 2;
        // 
        // tbStrasse
        // 
        tbStrasse.Dock = System.Windows.Forms.DockStyle.Fill;
        tbStrasse.Location = new System.Drawing.Point(60, 58);
        tbStrasse.Name = "tbStrasse";
        tbStrasse.Size = new System.Drawing.Size(188, 20);
        tbStrasse.TabIndex = 3;
        // 
        // cmbLand
        // 
        cmbLand.Dock = System.Windows.Forms.DockStyle.Fill;
        cmbLand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cmbLand.FormattingEnabled = true;
        cmbLand.Location = new System.Drawing.Point(60, 110);
        cmbLand.Name = "cmbLand";
        cmbLand.Size = new System.Drawing.Size(188, 21);
        cmbLand.TabIndex = 9;
        // 
        // label23
        // 
        label23.AutoSize = true;
        label23.Dock = System.Windows.Forms.DockStyle.Fill;
        label23.Location = new System.Drawing.Point(254, 55);
        label23.Name = "label23";
        label23.Size = new System.Drawing.Size(64, 26);
        label23.TabIndex = 2;
        label23.Text = "Adresszus.";
        label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label5
        // 
        label5.AutoSize = true;
        label5.Dock = System.Windows.Forms.DockStyle.Fill;
        label5.Location = new System.Drawing.Point(254, 81);
        label5.Name = "label5";
        label5.Size = new System.Drawing.Size(64, 26);
        label5.TabIndex = 2;
        label5.Text = "Ort:";
        label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // btnKundeNeu
        // 
        btnKundeNeu.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
        btnKundeNeu.Location = new System.Drawing.Point(473, 3);
        btnKundeNeu.Name = "btnKundeNeu";
        btnKundeNeu.Size = new System.Drawing.Size(33, 23);
        btnKundeNeu.TabIndex = 5;
        btnKundeNeu.Text = "...";
        btnKundeNeu.UseVisualStyleBackColor = true;
        btnKundeNeu.Click += btnKundeNeu_Click;
        // 
        // gbLieferung
        // 
        gbLieferung.AutoSize = true;
        gbLieferung.Controls.Add(tableLayoutPanel4);
        gbLieferung.Dock = System.Windows.Forms.DockStyle.Fill;
        gbLieferung.Location = new System.Drawing.Point(530, 3);
        gbLieferung.Name = "gbLieferung";
        gbLieferung.Size = new System.Drawing.Size(521, 288);
        gbLieferung.TabIndex = 2;
        gbLieferung.TabStop = false;
        gbLieferung.Text = "Lieferung an";
        // 
        // tableLayoutPanel4
        // 
        tableLayoutPanel4.AutoSize = true;
        tableLayoutPanel4.ColumnCount = 1;
        tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel4.Controls.Add(tableLayoutPanel8, 0, 3);
        tableLayoutPanel4.Controls.Add(gbKundeLieferAdresse, 0, 4);
        tableLayoutPanel4.Controls.Add(rbLager, 0, 0);
        tableLayoutPanel4.Controls.Add(cbWarenLager, 0, 1);
        tableLayoutPanel4.Controls.Add(rbKunde, 0, 2);
        tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
        tableLayoutPanel4.Name = "tableLayoutPanel4";
        tableLayoutPanel4.RowCount = 6;
        tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel4.Size = new System.Drawing.Size(515, 269);
        tableLayoutPanel4.TabIndex = 7;
        // 
        // tableLayoutPanel8
        // 
        tableLayoutPanel8.AutoSize = true;
        tableLayoutPanel8.ColumnCount = 2;
        tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel8.Controls.Add(tbKunde, 0, 0);
        tableLayoutPanel8.Controls.Add(btnKundeNeu, 1, 0);
        tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanel8.Location = new System.Drawing.Point(3, 78);
        tableLayoutPanel8.Name = "tableLayoutPanel8";
        tableLayoutPanel8.RowCount = 1;
        tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel8.Size = new System.Drawing.Size(509, 29);
        tableLayoutPanel8.TabIndex = 8;
        // 
        // gbKundeLieferAdresse
        // 
        gbKundeLieferAdresse.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
        gbKundeLieferAdresse.AutoSize = true;
        gbKundeLieferAdresse.Controls.Add(tableLayoutPanel9);
        gbKundeLieferAdresse.Location = new System.Drawing.Point(3, 113);
        gbKundeLieferAdresse.Name = "gbKundeLieferAdresse";
        gbKundeLieferAdresse.Size = new System.Drawing.Size(509, 87);
        gbKundeLieferAdresse.TabIndex = 2;
        gbKundeLieferAdresse.TabStop = false;
        gbKundeLieferAdresse.Text = "Lieferung an:";
        // 
        // tableLayoutPanel9
        // 
        tableLayoutPanel9.AutoSize = true;
        tableLayoutPanel9.ColumnCount = 1;
        tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel9.Controls.Add(tbLiefBezugsAuftragsNummer, 0, 2);
        tableLayoutPanel9.Controls.Add(cbKundenAdresse, 0, 0);
        tableLayoutPanel9.Controls.Add(label30, 0, 1);
        tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanel9.Location = new System.Drawing.Point(3, 16);
        tableLayoutPanel9.Name = "tableLayoutPanel9";
        tableLayoutPanel9.RowCount = 3;
        tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel9.Size = new System.Drawing.Size(503, 68);
        tableLayoutPanel9.TabIndex = 8;
        // 
        // cbKundenAdresse
        // 
        cbKundenAdresse.Dock = System.Windows.Forms.DockStyle.Fill;
        cbKundenAdresse.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        cbKundenAdresse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cbKundenAdresse.FormattingEnabled = true;
        cbKundenAdresse.ItemHeight = 17;
        cbKundenAdresse.ListViewEx = null;
        cbKundenAdresse.Location = new System.Drawing.Point(3, 3);
        cbKundenAdresse.Name = "cbKundenAdresse";
        cbKundenAdresse.ReloadActivated = false;
        cbKundenAdresse.Size = new System.Drawing.Size(497, 23);
        cbKundenAdresse.slId = "SLFremdLieferadresse";
        cbKundenAdresse.TabIndex = 6;
        cbKundenAdresse.SelectedIndexChanged += cbKundenAdresse_SelectedIndexChanged;
        // 
        // rbLager
        // 
        rbLager.AutoSize = true;
        rbLager.Dock = System.Windows.Forms.DockStyle.Fill;
        rbLager.Location = new System.Drawing.Point(3, 3);
        rbLager.Name = "rbLager";
        rbLager.Size = new System.Drawing.Size(509, 17);
        rbLager.TabIndex = 0;
        rbLager.TabStop = true;
        rbLager.Text = "&Lager:";
        rbLager.UseVisualStyleBackColor = true;
        rbLager.CheckedChanged += rbLager_CheckedChanged;
        // 
        // cbWarenLager
        // 
        cbWarenLager.Dock = System.Windows.Forms.DockStyle.Fill;
        cbWarenLager.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        cbWarenLager.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cbWarenLager.FormattingEnabled = true;
        cbWarenLager.ItemHeight = 17;
        cbWarenLager.ListViewEx = null;
        cbWarenLager.Location = new System.Drawing.Point(3, 26);
        cbWarenLager.Name = "cbWarenLager";
        cbWarenLager.ReloadActivated = false;
        cbWarenLager.Size = new System.Drawing.Size(509, 23);
        cbWarenLager.slId = "SLFremdWarenlager";
        cbWarenLager.TabIndex = 6;
        // 
        // rbKunde
        // 
        rbKunde.AutoSize = true;
        rbKunde.Dock = System.Windows.Forms.DockStyle.Fill;
        rbKunde.Location = new System.Drawing.Point(3, 55);
        rbKunde.Name = "rbKunde";
        rbKunde.Size = new System.Drawing.Size(509, 17);
        rbKunde.TabIndex = 0;
        rbKunde.TabStop = true;
        rbKunde.Text = "&Dropshipping:";
        rbKunde.UseVisualStyleBackColor = true;
        rbKunde.CheckedChanged += rbKunde_CheckedChanged;
        // 
        // btnAbbrechen
        // 
        btnAbbrechen.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
        btnAbbrechen.BackColor = System.Drawing.SystemColors.Control;
        btnAbbrechen.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
        btnAbbrechen.Location = new System.Drawing.Point(122, 25);
        btnAbbrechen.Name = "btnAbbrechen";
        btnAbbrechen.Size = new System.Drawing.Size(90, 23);
        btnAbbrechen.TabIndex = 25;
        btnAbbrechen.Text = "Abbrechen";
        btnAbbrechen.UseVisualStyleBackColor = true;
        btnAbbrechen.Click += btnAbbrechen_Click;
        // 
        // gbAusgabe
        // 
        gbAusgabe.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
        gbAusgabe.Controls.Add(cmbFormular);
        gbAusgabe.Controls.Add(cbDruck);
        gbAusgabe.Controls.Add(cbFax);
        gbAusgabe.Controls.Add(cbEmail);
        gbAusgabe.Location = new System.Drawing.Point(3, 8);
        gbAusgabe.Name = "gbAusgabe";
        gbAusgabe.Size = new System.Drawing.Size(387, 46);
        gbAusgabe.TabIndex = 22;
        gbAusgabe.TabStop = false;
        gbAusgabe.Text = "Ausgabe und auf \"In Bearbeitung\" setzen";
        // 
        // cmbFormular
        // 
        cmbFormular.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cmbFormular.FormattingEnabled = true;
        cmbFormular.Location = new System.Drawing.Point(185, 17);
        cmbFormular.Name = "cmbFormular";
        cmbFormular.Size = new System.Drawing.Size(196, 21);
        cmbFormular.TabIndex = 3;
        // 
        // cbDruck
        // 
        cbDruck.AutoSize = true;
        cbDruck.Location = new System.Drawing.Point(67, 19);
        cbDruck.Name = "cbDruck";
        cbDruck.Size = new System.Drawing.Size(67, 17);
        cbDruck.TabIndex = 0;
        cbDruck.Text = "D&rucken";
        cbDruck.UseVisualStyleBackColor = true;
        // 
        // cbFax
        // 
        cbFax.AutoSize = true;
        cbFax.Location = new System.Drawing.Point(136, 19);
        cbFax.Name = "cbFax";
        cbFax.Size = new System.Drawing.Size(43, 17);
        cbFax.TabIndex = 0;
        cbFax.Text = "F&ax";
        cbFax.UseVisualStyleBackColor = true;
        // 
        // cbEmail
        // 
        cbEmail.AutoSize = true;
        cbEmail.Location = new System.Drawing.Point(6, 19);
        cbEmail.Name = "cbEmail";
        cbEmail.Size = new System.Drawing.Size(55, 17);
        cbEmail.TabIndex = 0;
        cbEmail.Text = "E-&Mail";
        cbEmail.UseVisualStyleBackColor = true;
        cbEmail.CheckedChanged += cbEmail_CheckedChanged;
        // 
        // tableLayoutPanel3
        // 
        tableLayoutPanel3.AutoSize = true;
        tableLayoutPanel3.ColumnCount = 3;
        tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        tableLayoutPanel3.Controls.Add(gbLieferung, 1, 0);
        tableLayoutPanel3.Controls.Add(gbLieferant, 0, 0);
        tableLayoutPanel3.Controls.Add(tableLayoutPanel10, 2, 0);
        tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
        tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
        tableLayoutPanel3.Name = "tableLayoutPanel3";
        tableLayoutPanel3.RowCount = 1;
        tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel3.Size = new System.Drawing.Size(1582, 294);
        tableLayoutPanel3.TabIndex = 19;
        // 
        // tableLayoutPanel10
        // 
        tableLayoutPanel10.AutoSize = true;
        tableLayoutPanel10.ColumnCount = 1;
        tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel10.Controls.Add(gbRechnungsadresse, 0, 0);
        tableLayoutPanel10.Controls.Add(gbLieferadresse, 0, 1);
        tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanel10.Location = new System.Drawing.Point(1057, 3);
        tableLayoutPanel10.Name = "tableLayoutPanel10";
        tableLayoutPanel10.RowCount = 2;
        tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel10.Size = new System.Drawing.Size(522, 288);
        tableLayoutPanel10.TabIndex = 3;
        // 
        // btnBestellen
        // 
        btnBestellen.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
        btnBestellen.BackColor = System.Drawing.SystemColors.Control;
        btnBestellen.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
        btnBestellen.Location = new System.Drawing.Point(26, 25);
        btnBestellen.MaximumSize = new System.Drawing.Size(150, 23);
        btnBestellen.MinimumSize = new System.Drawing.Size(90, 23);
        btnBestellen.Name = "btnBestellen";
        btnBestellen.Size = new System.Drawing.Size(90, 23);
        btnBestellen.TabIndex = 26;
        btnBestellen.Text = "&Speichern";
        btnBestellen.UseVisualStyleBackColor = true;
        btnBestellen.Click += btnBestellen_Click;
        // 
        // cmsLvPositionen
        // 
        cmsLvPositionen.ImageScalingSize = new System.Drawing.Size(20, 20);
        cmsLvPositionen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsiDelete, tsiUp, tsiDown, tsmiOpenArtikel, tsmiCancel });
        cmsLvPositionen.Name = "cmsLvPositionen";
        cmsLvPositionen.Size = new System.Drawing.Size(509, 114);
        // 
        // tsiDelete
        // 
        tsiDelete.Name = "tsiDelete";
        tsiDelete.Size = new System.Drawing.Size(508, 22);
        tsiDelete.Text = "Eintrag &entfernen";
        // 
        // tsiUp
        // 
        tsiUp.Name = "tsiUp";
        tsiUp.Size = new System.Drawing.Size(508, 22);
        tsiUp.Text = "Eintrag nach &oben schieben";
        // 
        // tsiDown
        // 
        tsiDown.Name = "tsiDown";
        tsiDown.Size = new System.Drawing.Size(508, 22);
        tsiDown.Text = "Eintrag nach &unten schieben";
        // 
        // tsmiOpenArtikel
        // 
        tsmiOpenArtikel.Name = "tsmiOpenArtikel";
        tsmiOpenArtikel.Size = new System.Drawing.Size(508, 22);
        tsmiOpenArtikel.Text = "Artikel öffnen";
        tsmiOpenArtikel.Click += tsmiOpenArtikel_Click;
        // 
        // tsmiCancel
        // 
        tsmiCancel.Name = "tsmiCancel";
        tsmiCancel.Size = new System.Drawing.Size(508, 22);
        tsmiCancel.Text = "Position kann nicht mehr geliefert werden. Bestellmenge entsprechend reduzieren.";
        tsmiCancel.Click += tsmiCancel_Click;
        // 
        // cbArtikelAutomatischZuordnen
        // 
        cbArtikelAutomatischZuordnen.AutoSize = true;
        cbArtikelAutomatischZuordnen.Dock = System.Windows.Forms.DockStyle.Fill;
        cbArtikelAutomatischZuordnen.Location = new System.Drawing.Point(824, 3);
        cbArtikelAutomatischZuordnen.Name = "cbArtikelAutomatischZuordnen";
        cbArtikelAutomatischZuordnen.SaveStatus = privaNix.cylatroCheckBoxSaveTarget.Default;
        cbArtikelAutomatischZuordnen.Size = new System.Drawing.Size(162, 27);
        cbArtikelAutomatischZuordnen.TabIndex = 13;
        cbArtikelAutomatischZuordnen.Text = "Artikel automatisch zuordnen";
        ttToolTip.SetToolTip(cbArtikelAutomatischZuordnen, "Wird diese Option aktiviert, werden auch Artikel angezeigt, \r\ndie diesem Lieferanten nicht zugeordnet sind. Beim Speichern \r\nder Bestellung werden diese dann automatisch zugeordnet.");
        cbArtikelAutomatischZuordnen.UncheckOnDisable = false;
        cbArtikelAutomatischZuordnen.UseVisualStyleBackColor = true;
        // 
        // errorProvider1
        // 
        errorProvider1.ContainerControl = this;
        // 
        // tableLayoutPanel2
        // 
        tableLayoutPanel2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
        tableLayoutPanel2.AutoSize = true;
        tableLayoutPanel2.ColumnCount = 11;
        tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.22222F));
        tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.44444F));
        tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
        tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel2.Controls.Add(btnDelete, 0, 0);
        tableLayoutPanel2.Controls.Add(cbAutoVersand, 10, 0);
        tableLayoutPanel2.Controls.Add(btnUp, 1, 0);
        tableLayoutPanel2.Controls.Add(btnFreiposition, 8, 0);
        tableLayoutPanel2.Controls.Add(cbArtikelAutomatischZuordnen, 7, 0);
        tableLayoutPanel2.Controls.Add(btnDown, 2, 0);
        tableLayoutPanel2.Controls.Add(tbArtNr, 5, 0);
        tableLayoutPanel2.Controls.Add(label31, 4, 0);
        tableLayoutPanel2.Controls.Add(btnAddArticle, 6, 0);
        tableLayoutPanel2.Location = new System.Drawing.Point(3, 711);
        tableLayoutPanel2.Name = "tableLayoutPanel2";
        tableLayoutPanel2.RowCount = 1;
        tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel2.Size = new System.Drawing.Size(1576, 33);
        tableLayoutPanel2.TabIndex = 28;
        // 
        // rootPanel
        // 
        rootPanel.ColumnCount = 1;
        rootPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        rootPanel.Controls.Add(lvBestellPos, 0, 2);
        rootPanel.Controls.Add(tableLayoutPanel3, 0, 0);
        rootPanel.Controls.Add(tableLayoutPanel12, 0, 1);
        rootPanel.Controls.Add(tableLayoutPanel7, 0, 5);
        rootPanel.Controls.Add(tableLayoutPanel2, 0, 3);
        rootPanel.Controls.Add(tableLayoutPanel1, 0, 4);
        rootPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        rootPanel.Location = new System.Drawing.Point(0, 0);
        rootPanel.Name = "rootPanel";
        rootPanel.RowCount = 6;
        rootPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        rootPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        rootPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        rootPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        rootPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        rootPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        rootPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        rootPanel.Size = new System.Drawing.Size(1582, 845);
        rootPanel.TabIndex = 29;
        // 
        // lvBestellPos
        // 
        lvBestellPos.AllowColumnReorder = true;
        lvBestellPos.AutoEvents = true;
        lvBestellPos.AutoResizeLastColumn = false;
        lvBestellPos.ContextMenuStrip = cmsLvPositionen;
        lvBestellPos.DataCountSummary = "";
        lvBestellPos.Dock = System.Windows.Forms.DockStyle.Fill;
        lvBestellPos.DontMoveEditControl = false;
        lvBestellPos.DontUseNotEditableRows = false;
        lvBestellPos.EditableCellColor = System.Drawing.Color.LightPink;
        lvBestellPos.FilterVerunden = true;
        lvBestellPos.FullRowSelect = true;
        lvBestellPos.GridLines = true;
        lvBestellPos.HeaderImageWidth = 16;
        lvBestellPos.HelpButton = null;
        lvBestellPos.HelpURL = "http://wiki.vendor.example/";
        lvBestellPos.HelpURLMulti = null;
        lvBestellPos.HideSelection = false;
        lvBestellPos.InitalCheckedStatus = true;
        lvBestellPos.ItemHeight = 16;
        lvBestellPos.CYLATROCheckBoxes = false;
        lvBestellPos.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
        lvBestellPos.cylatroObjectType = null;
        lvBestellPos.ListViewID = 0;
        lvBestellPos.Location = new System.Drawing.Point(3, 364);
        lvBestellPos.Name = "lvBestellPos";
        lvBestellPos.RefreshAllowed = true;
        lvBestellPos.SaveButton = null;
        lvBestellPos.SettingsColumnAvailable = SettingsColumn.None;
        lvBestellPos.ShowEditToolTip = false;
        lvBestellPos.ShowEditToolTipDuration = 2000;
        lvBestellPos.Size = new System.Drawing.Size(1576, 341);
        lvBestellPos.SQLFrame = null;
        lvBestellPos.SummaryControl = null;
        lvBestellPos.TabIndex = 29;
        lvBestellPos.ToggleWhiteAndGray = false;
        lvBestellPos.TopConstraintForSqlMode = 0;
        lvBestellPos.UseCompatibleStateImageBehavior = false;
        lvBestellPos.View = System.Windows.Forms.View.Details;
        lvBestellPos.VirtualMode = true;
        lvBestellPos.VisibleRows = 60;
        lvBestellPos.SubItemBeginEditing += lvBestellPos_SubItemBeginEditing;
        lvBestellPos.SubItemEndEditing += lvBestellPos_SubItemEndEditing;
        lvBestellPos.AfterCylatroSubItemEndEditing += lvBestellPos_AfterCylatroSubItemEndEditing;
        lvBestellPos.SelectedIndexChanged += lvBestellPos_SelectedIndexChanged;
        lvBestellPos.MouseDoubleClick += lvBestellPos_MouseDoubleClick;
        // 
        // tableLayoutPanel12
        // 
        tableLayoutPanel12.AutoSize = true;
        tableLayoutPanel12.ColumnCount = 5;
        tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel12.Controls.Add(gbLieferdatum, 1, 0);
        tableLayoutPanel12.Controls.Add(gbStatus, 4, 0);
        tableLayoutPanel12.Controls.Add(gbFremdbelegnummer, 3, 0);
        tableLayoutPanel12.Controls.Add(gbBestellNummer, 2, 0);
        tableLayoutPanel12.Controls.Add(groupBox1, 0, 0);
        tableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanel12.Location = new System.Drawing.Point(3, 297);
        tableLayoutPanel12.Name = "tableLayoutPanel12";
        tableLayoutPanel12.RowCount = 1;
        tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel12.Size = new System.Drawing.Size(1576, 61);
        tableLayoutPanel12.TabIndex = 1;
        // 
        // gbLieferdatum
        // 
        gbLieferdatum.AutoSize = true;
        gbLieferdatum.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        gbLieferdatum.Controls.Add(dtpLieferdatum);
        gbLieferdatum.Location = new System.Drawing.Point(129, 3);
        gbLieferdatum.Name = "gbLieferdatum";
        gbLieferdatum.Size = new System.Drawing.Size(152, 55);
        gbLieferdatum.TabIndex = 0;
        gbLieferdatum.TabStop = false;
        gbLieferdatum.Text = "Lieferdatum";
        // 
        // dtpLieferdatum
        // 
        dtpLieferdatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        dtpLieferdatum.Location = new System.Drawing.Point(6, 16);
        dtpLieferdatum.Name = "dtpLieferdatum";
        dtpLieferdatum.Size = new System.Drawing.Size(140, 20);
        dtpLieferdatum.TabIndex = 0;
        // 
        // gbStatus
        // 
        gbStatus.AutoSize = true;
        gbStatus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        gbStatus.Controls.Add(tbStatus);
        gbStatus.Location = new System.Drawing.Point(699, 3);
        gbStatus.Name = "gbStatus";
        gbStatus.Size = new System.Drawing.Size(200, 55);
        gbStatus.TabIndex = 2;
        gbStatus.TabStop = false;
        gbStatus.Text = "Status der Bestellung";
        // 
        // tbStatus
        // 
        tbStatus.Location = new System.Drawing.Point(6, 16);
        tbStatus.Name = "tbStatus";
        tbStatus.ReadOnly = true;
        tbStatus.Size = new System.Drawing.Size(188, 20);
        tbStatus.TabIndex = 0;
        // 
        // gbFremdbelegnummer
        // 
        gbFremdbelegnummer.AutoSize = true;
        gbFremdbelegnummer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        gbFremdbelegnummer.Controls.Add(txtFremdbelegnummer);
        gbFremdbelegnummer.Location = new System.Drawing.Point(493, 3);
        gbFremdbelegnummer.Name = "gbFremdbelegnummer";
        gbFremdbelegnummer.Size = new System.Drawing.Size(200, 55);
        gbFremdbelegnummer.TabIndex = 3;
        gbFremdbelegnummer.TabStop = false;
        gbFremdbelegnummer.Text = "Fremdbelegnummer";
        // 
        // txtFremdbelegnummer
        // 
        txtFremdbelegnummer.Location = new System.Drawing.Point(6, 16);
        txtFremdbelegnummer.Name = "txtFremdbelegnummer";
        txtFremdbelegnummer.Size = new System.Drawing.Size(188, 20);
        txtFremdbelegnummer.TabIndex = 0;
        // 
        // gbBestellNummer
        // 
        gbBestellNummer.AutoSize = true;
        gbBestellNummer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        gbBestellNummer.Controls.Add(tbEigeneBestellnummer);
        gbBestellNummer.Location = new System.Drawing.Point(287, 3);
        gbBestellNummer.Name = "gbBestellNummer";
        gbBestellNummer.Size = new System.Drawing.Size(200, 55);
        gbBestellNummer.TabIndex = 1;
        gbBestellNummer.TabStop = false;
        gbBestellNummer.Text = "Eigene Bestellnummer";
        // 
        // tbEigeneBestellnummer
        // 
        tbEigeneBestellnummer.Location = new System.Drawing.Point(6, 16);
        tbEigeneBestellnummer.Name = "tbEigeneBestellnummer";
        tbEigeneBestellnummer.ReadOnly = true;
        tbEigeneBestellnummer.Size = new System.Drawing.Size(188, 20);
        tbEigeneBestellnummer.TabIndex = 0;
        // 
        // groupBox1
        // 
        groupBox1.Controls.Add(tbArtNrSearch);
        groupBox1.Location = new System.Drawing.Point(3, 3);
        groupBox1.Name = "groupBox1";
        groupBox1.Size = new System.Drawing.Size(120, 44);
        groupBox1.TabIndex = 4;
        groupBox1.TabStop = false;
        groupBox1.Text = "Suche";
        // 
        // tbArtNrSearch
        // 
        tbArtNrSearch.BackColor = System.Drawing.Color.White;
        tbArtNrSearch.CountDecimalPlaces = 0;
        tbArtNrSearch.Dock = System.Windows.Forms.DockStyle.Fill;
        tbArtNrSearch.ExecuteSQLOnEmptyEnter = false;
        tbArtNrSearch.Filter = null;
        tbArtNrSearch.ForeColor = System.Drawing.Color.Black;
        tbArtNrSearch.initialValue = "Art.Nr. / Name";
        tbArtNrSearch.cylatroListViewEx = null;
        tbArtNrSearch.Location = new System.Drawing.Point(3, 16);
        tbArtNrSearch.Name = "tbArtNrSearch";
        tbArtNrSearch.Numeric = false;
        tbArtNrSearch.OnlyThrowBeforeClicked = false;
        tbArtNrSearch.Required = false;
        tbArtNrSearch.Size = new System.Drawing.Size(114, 20);
        tbArtNrSearch.TabIndex = 0;
        tbArtNrSearch.Text = "Art.-Nr. / Name";
        tbArtNrSearch.UseClearBox = true;
        tbArtNrSearch.ValidateOnBlur = false;
        tbArtNrSearch.Validation = ValidationType.NotEmpty;
        tbArtNrSearch.ClearClicked += tbArtNrSearch_ClearClicked;
        tbArtNrSearch.KeyDown += tbArtNrSearch_KeyDown;
        // 
        // tableLayoutPanel7
        // 
        tableLayoutPanel7.AutoSize = true;
        tableLayoutPanel7.ColumnCount = 3;
        tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel7.Controls.Add(gbAusgabe, 0, 0);
        tableLayoutPanel7.Controls.Add(gbLieferdetails, 1, 0);
        tableLayoutPanel7.Controls.Add(panel1, 2, 0);
        tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanel7.Location = new System.Drawing.Point(3, 785);
        tableLayoutPanel7.Name = "tableLayoutPanel7";
        tableLayoutPanel7.RowCount = 1;
        tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel7.Size = new System.Drawing.Size(1576, 57);
        tableLayoutPanel7.TabIndex = 0;
        // 
        // panel1
        // 
        panel1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
        panel1.Controls.Add(btnAbbrechen);
        panel1.Controls.Add(btnBestellen);
        panel1.Controls.Add(cbFreigabe);
        panel1.Location = new System.Drawing.Point(1358, 3);
        panel1.Name = "panel1";
        panel1.Size = new System.Drawing.Size(215, 51);
        panel1.TabIndex = 30;
        // 
        // dialogHeader1
        // 
        dialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
        dialogHeader1.HeaderDescription = "Hier können Sie eine Lieferantenbestellung anlegen /bearbeiten.";
        dialogHeader1.HeaderTitle = "Lieferantenbestellung";
        dialogHeader1.HotlinkTitle = "Dokumentation";
        dialogHeader1.HotlinkUrl = null;
        dialogHeader1.IconImage = melveFen.Properties.Resources.jtlicon;
        dialogHeader1.Location = new System.Drawing.Point(0, 0);
        dialogHeader1.Margin = new System.Windows.Forms.Padding(4);
        dialogHeader1.MaximumSize = new System.Drawing.Size(4000, 50);
        dialogHeader1.Name = "dialogHeader1";
        dialogHeader1.Size = new System.Drawing.Size(1582, 50);
        dialogHeader1.TabIndex = 30;
        // 
        // LieferantenBestellungManuellEx
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(1582, 845);
        Controls.Add(rootPanel);
        MinimumSize = new System.Drawing.Size(950, 697);
        Name = "LieferantenBestellungManuellEx";
        Text = "Einkauf";
        FormClosed += LieferantenBestellungManuellEx_FormClosed;
        cmsAusgabeStarten.ResumeLayout(false);
        gbRechnungsadresse.ResumeLayout(false);
        gbRechnungsadresse.PerformLayout();
        tableLayoutPanel11.ResumeLayout(false);
        gbLieferdetails.ResumeLayout(false);
        gbLieferdetails.PerformLayout();
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        tableLayoutPanel5.ResumeLayout(false);
        tableLayoutPanel5.PerformLayout();
        gbLieferadresse.ResumeLayout(false);
        gbLieferadresse.PerformLayout();
        gbLieferant.ResumeLayout(false);
        gbLieferant.PerformLayout();
        tableLayoutPanel6.ResumeLayout(false);
        tableLayoutPanel6.PerformLayout();
        gbLieferung.ResumeLayout(false);
        gbLieferung.PerformLayout();
        tableLayoutPanel4.ResumeLayout(false);
        tableLayoutPanel4.PerformLayout();
        tableLayoutPanel8.ResumeLayout(false);
        tableLayoutPanel8.PerformLayout();
        gbKundeLieferAdresse.ResumeLayout(false);
        gbKundeLieferAdresse.PerformLayout();
        tableLayoutPanel9.ResumeLayout(false);
        tableLayoutPanel9.PerformLayout();
        gbAusgabe.ResumeLayout(false);
        gbAusgabe.PerformLayout();
        tableLayoutPanel3.ResumeLayout(false);
        tableLayoutPanel3.PerformLayout();
        tableLayoutPanel10.ResumeLayout(false);
        tableLayoutPanel10.PerformLayout();
        cmsLvPositionen.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
        tableLayoutPanel2.ResumeLayout(false);
        tableLayoutPanel2.PerformLayout();
        rootPanel.ResumeLayout(false);
        rootPanel.PerformLayout();
        tableLayoutPanel12.ResumeLayout(false);
        tableLayoutPanel12.PerformLayout();
        gbLieferdatum.ResumeLayout(false);
        gbStatus.ResumeLayout(false);
        gbStatus.PerformLayout();
        gbFremdbelegnummer.ResumeLayout(false);
        gbFremdbelegnummer.PerformLayout();
        gbBestellNummer.ResumeLayout(false);
        gbBestellNummer.PerformLayout();
        groupBox1.ResumeLayout(false);
        groupBox1.PerformLayout();
        tableLayoutPanel7.ResumeLayout(false);
        panel1.ResumeLayout(false);
        panel1.PerformLayout();
        ResumeLayout(false);
    }
}
