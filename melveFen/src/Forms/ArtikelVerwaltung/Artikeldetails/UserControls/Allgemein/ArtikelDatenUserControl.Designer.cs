using System.Windows.Forms;
using talteNor;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Allgemein
{
    partial class ArtikelDatenUserControl
    {
        private System.ComponentModel.IContainer components;
        private GroupBox grpDaten;
        private TableLayoutPanel tblLayoutAllDaten;
        private TextBox txtHAN;
        private Label labelHan;
        private Label labelEan;
        private Label labelArtikelnummer;
        private TableLayoutPanel tblNummernDaten;
        private TextBox txtEAN;
        private Button btnScanBarcode;
        private TableLayoutPanel tableLayoutPanel1;
        private Label labelPraefix;
        private Label labelHersteller;
        private Label labelVkBrutto;
        private Label labelVkNetto;
        private Label labelGewicht;
        private Label labelSteuerklasse;
        private Label labelXXXSteuerklasse;
        private TableLayoutPanel tblPreise;
        private Button btnBerechneVkBrutto;
        private Label labelEk;
        private Label labelSortKz;
        private Label labelExternBezeichnung;
        private TableLayoutPanel tblLayoutStatusCheckboxes;
        private Label ldUVP;
        private Button btnHersteller;
        private TextBox txtArtikelnummer;
        private ComboBox cbxHersteller;
        private ComboBox cbxXXXSteuerklasse;
        private ComboBox cbxAuswahl;
        private TextBox txtArtikelname;
        private ErrorProvider errorProvider;
        private cylatroNumericUpDown dataSortKz;
        private cylatroNumericUpDown dataVkBrutto;
        private cylatroNumericUpDown dataUVP;
        private cylatroNumericUpDown dataVkNetto;
        private cylatroNumericUpDown dataArtikelGewicht;
        private cylatroNumericUpDown dataVersandGewicht;
        private TextBox txtUVP;
        private TextBox txtEk;
        private DateTimePicker dateTimePickerErstelldatum;
        private Label labelErstelldatum;
        private TableLayoutPanel tblLayoutAnzeigeAttribute;
        private CheckBox checkBoxAktivieren;
        private CheckBox checkBoxInPreislisteAufnehmen;
        private CheckBox checkBoxIstTop;
        private CheckBox checkBoxNeuimSortiment;
        private CheckBox checkBoxKeinBestellvorschlag;
        private Label labelEuAnteilCalc;
        private Label labelEuAnteil;
        private TableLayoutPanel tableLayoutPanel5;
        private Label labelSichtbarkeit;
        private CheckBox checkBoxIstPreisvergleichRelevant;
        private TextBox txtKategorien;
        private TextBox txtSteuerklasse;
        private TextBox txtSuchbegriffe;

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
            this.grpDaten = new System.Windows.Forms.GroupBox();
            this.tblLayoutAllDaten = new System.Windows.Forms.TableLayoutPanel();
            this.txtArtikelnummer = new System.Windows.Forms.TextBox();
            this.txtHAN = new System.Windows.Forms.TextBox();
            this.labelHan = new System.Windows.Forms.Label();
            this.labelEan = new System.Windows.Forms.Label();
            this.labelArtikelnummer = new System.Windows.Forms.Label();
            this.tblNummernDaten = new System.Windows.Forms.TableLayoutPanel();
            this.txtEAN = new System.Windows.Forms.TextBox();
            this.btnScanBarcode = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelPraefix = new System.Windows.Forms.Label();
            this.dataSortKz = new talteNor.cylatroNumericUpDown();
            this.labelHersteller = new System.Windows.Forms.Label();
            this.labelVkBrutto = new System.Windows.Forms.Label();
            this.labelVkNetto = new System.Windows.Forms.Label();
            this.labelGewicht = new System.Windows.Forms.Label();
            this.labelSteuerklasse = new System.Windows.Forms.Label();
            this.tblPreise = new System.Windows.Forms.TableLayoutPanel();
            this.btnBerechneVkBrutto = new System.Windows.Forms.Button();
            this.txtEk = new System.Windows.Forms.TextBox();
            this.labelEk = new System.Windows.Forms.Label();
            this.labelSortKz = new System.Windows.Forms.Label();
            this.labelExternBezeichnung = new System.Windows.Forms.Label();
            this.btnHersteller = new System.Windows.Forms.Button();
            this.cbxHersteller = new System.Windows.Forms.ComboBox();
            this.txtArtikelname = new System.Windows.Forms.TextBox();
            this.dataVkBrutto = new talteNor.cylatroNumericUpDown();
            this.dataUVP = new talteNor.cylatroNumericUpDown();
            this.dataVkNetto = new talteNor.cylatroNumericUpDown();
            this.dataArtikelGewicht = new talteNor.cylatroNumericUpDown();
            this.dataVersandGewicht = new talteNor.cylatroNumericUpDown();
            this.dateTimePickerErstelldatum = new System.Windows.Forms.DateTimePicker();
            this.labelErstelldatum = new System.Windows.Forms.Label();
            this.tblLayoutAnzeigeAttribute = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxAktivieren = new System.Windows.Forms.CheckBox();
            this.checkBoxInPreislisteAufnehmen = new System.Windows.Forms.CheckBox();
            this.checkBoxIstTop = new System.Windows.Forms.CheckBox();
            this.checkBoxNeuimSortiment = new System.Windows.Forms.CheckBox();
            this.checkBoxKeinBestellvorschlag = new System.Windows.Forms.CheckBox();
            this.labelXXXSteuerklasse = new System.Windows.Forms.Label();
            this.cbxXXXSteuerklasse = new System.Windows.Forms.ComboBox();
            this.tblLayoutStatusCheckboxes = new System.Windows.Forms.TableLayoutPanel();
            this.ldUVP = new System.Windows.Forms.Label();
            this.txtUVP = new System.Windows.Forms.TextBox();
            this.cbxAuswahl = new System.Windows.Forms.ComboBox();
            this.labelEuAnteilCalc = new System.Windows.Forms.Label();
            this.labelEuAnteil = new System.Windows.Forms.Label();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.labelSichtbarkeit = new System.Windows.Forms.Label();
            this.checkBoxIstPreisvergleichRelevant = new System.Windows.Forms.CheckBox();
            this.txtKategorien = new System.Windows.Forms.TextBox();
            this.txtSteuerklasse = new System.Windows.Forms.TextBox();
            this.txtSuchbegriffe = new System.Windows.Forms.TextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.grpDaten.SuspendLayout();
            this.tblLayoutAllDaten.SuspendLayout();
            this.tblNummernDaten.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSortKz)).BeginInit();
            this.tblPreise.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataVkBrutto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataUVP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVkNetto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataArtikelGewicht)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVersandGewicht)).BeginInit();
            this.tblLayoutAnzeigeAttribute.SuspendLayout();
            this.tblLayoutStatusCheckboxes.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // grpDaten
            // 
            this.grpDaten.AutoSize = true;
            this.grpDaten.Controls.Add(this.tblLayoutAllDaten);
            this.grpDaten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDaten.Location = new System.Drawing.Point(0, 0);
            this.grpDaten.Name = "grpDaten";
            this.grpDaten.Size = new System.Drawing.Size(1121, 209);
            this.grpDaten.TabIndex = 0;
            this.grpDaten.TabStop = false;
            this.grpDaten.Text = "Allgemeine Daten";
            // 
            // tblLayoutAllDaten
            // 
            this.tblLayoutAllDaten.AutoSize = true;
            this.tblLayoutAllDaten.ColumnCount = 8;
            this.tblLayoutAllDaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblLayoutAllDaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblLayoutAllDaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblLayoutAllDaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblLayoutAllDaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblLayoutAllDaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblLayoutAllDaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblLayoutAllDaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblLayoutAllDaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblLayoutAllDaten.Controls.Add(this.txtArtikelnummer, 1, 0);
            this.tblLayoutAllDaten.Controls.Add(this.txtHAN, 5, 0);
            this.tblLayoutAllDaten.Controls.Add(this.labelHan, 0, 0);
            this.tblLayoutAllDaten.Controls.Add(this.labelEan, 2, 0);
            this.tblLayoutAllDaten.Controls.Add(this.labelArtikelnummer, 4, 0);
            this.tblLayoutAllDaten.Controls.Add(this.tblNummernDaten, 3, 0);
            this.tblLayoutAllDaten.Controls.Add(this.tableLayoutPanel1, 5, 1);
            this.tblLayoutAllDaten.Controls.Add(this.labelHersteller, 0, 1);
            this.tblLayoutAllDaten.Controls.Add(this.labelVkBrutto, 0, 3);
            this.tblLayoutAllDaten.Controls.Add(this.labelVkNetto, 2, 3);
            this.tblLayoutAllDaten.Controls.Add(this.labelGewicht, 4, 3);
            this.tblLayoutAllDaten.Controls.Add(this.labelSteuerklasse, 0, 2);
            this.tblLayoutAllDaten.Controls.Add(this.tblPreise, 3, 4);
            this.tblLayoutAllDaten.Controls.Add(this.labelEk, 0, 4);
            this.tblLayoutAllDaten.Controls.Add(this.labelSortKz, 2, 4);
            this.tblLayoutAllDaten.Controls.Add(this.labelExternBezeichnung, 4, 4);
            this.tblLayoutAllDaten.Controls.Add(this.btnHersteller, 4, 1);
            this.tblLayoutAllDaten.Controls.Add(this.cbxHersteller, 1, 1);
            this.tblLayoutAllDaten.Controls.Add(this.txtArtikelname, 1, 2);
            this.tblLayoutAllDaten.Controls.Add(this.dataVkBrutto, 1, 3);
            this.tblLayoutAllDaten.Controls.Add(this.dataUVP, 1, 4);
            this.tblLayoutAllDaten.Controls.Add(this.dataVkNetto, 3, 3);
            this.tblLayoutAllDaten.Controls.Add(this.dataArtikelGewicht, 5, 3);
            this.tblLayoutAllDaten.Controls.Add(this.dataVersandGewicht, 5, 4);
            this.tblLayoutAllDaten.Controls.Add(this.dateTimePickerErstelldatum, 7, 0);
            this.tblLayoutAllDaten.Controls.Add(this.labelErstelldatum, 6, 0);
            this.tblLayoutAllDaten.Controls.Add(this.tblLayoutAnzeigeAttribute, 7, 1);
            this.tblLayoutAllDaten.Controls.Add(this.labelXXXSteuerklasse, 0, 6);
            this.tblLayoutAllDaten.Controls.Add(this.cbxXXXSteuerklasse, 1, 6);
            this.tblLayoutAllDaten.Controls.Add(this.tblLayoutStatusCheckboxes, 3, 6);
            this.tblLayoutAllDaten.Controls.Add(this.cbxAuswahl, 4, 6);
            this.tblLayoutAllDaten.Controls.Add(this.labelEuAnteilCalc, 0, 5);
            this.tblLayoutAllDaten.Controls.Add(this.labelEuAnteil, 2, 5);
            this.tblLayoutAllDaten.Controls.Add(this.tableLayoutPanel5, 5, 5);
            this.tblLayoutAllDaten.Controls.Add(this.txtKategorien, 6, 5);
            this.tblLayoutAllDaten.Controls.Add(this.txtSteuerklasse, 1, 5);
            this.tblLayoutAllDaten.Controls.Add(this.txtSuchbegriffe, 3, 5);
            this.tblLayoutAllDaten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLayoutAllDaten.Location = new System.Drawing.Point(3, 16);
            this.tblLayoutAllDaten.Name = "tblLayoutAllDaten";
            this.tblLayoutAllDaten.RowCount = 8;
            this.tblLayoutAllDaten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayoutAllDaten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayoutAllDaten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayoutAllDaten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayoutAllDaten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayoutAllDaten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayoutAllDaten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayoutAllDaten.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayoutAllDaten.Size = new System.Drawing.Size(1115, 190);
            this.tblLayoutAllDaten.TabIndex = 0;
            // 
            // txtArtikelnummer
            // 
            this.txtArtikelnummer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtArtikelnummer.Location = new System.Drawing.Point(86, 3);
            this.txtArtikelnummer.Name = "txtArtikelnummer";
            this.txtArtikelnummer.Size = new System.Drawing.Size(184, 20);
            this.txtArtikelnummer.TabIndex = 0;
            // 
            // txtHAN
            // 
            this.txtHAN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtHAN.Location = new System.Drawing.Point(660, 3);
            this.txtHAN.Name = "txtHAN";
            this.txtHAN.Size = new System.Drawing.Size(184, 20);
            this.txtHAN.TabIndex = 2;
            // 
            // labelHan
            // 
            this.labelHan.AutoSize = true;
            this.labelHan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelHan.Location = new System.Drawing.Point(3, 0);
            this.labelHan.Name = "labelHan";
            this.labelHan.Size = new System.Drawing.Size(77, 26);
            this.labelHan.TabIndex = 47;
            this.labelHan.Text = "Nummerart";
            this.labelHan.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEan
            // 
            this.labelEan.AutoSize = true;
            this.labelEan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelEan.Location = new System.Drawing.Point(276, 0);
            this.labelEan.Name = "labelEan";
            this.labelEan.Size = new System.Drawing.Size(75, 26);
            this.labelEan.TabIndex = 48;
            this.labelEan.Text = "Barcode";
            this.labelEan.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelArtikelnummer
            // 
            this.labelArtikelnummer.AutoSize = true;
            this.labelArtikelnummer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelArtikelnummer.Location = new System.Drawing.Point(547, 0);
            this.labelArtikelnummer.Name = "labelArtikelnummer";
            this.labelArtikelnummer.Size = new System.Drawing.Size(107, 26);
            this.labelArtikelnummer.TabIndex = 49;
            this.labelArtikelnummer.Text = "Artikelnummer";
            this.labelArtikelnummer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tblNummernDaten
            // 
            this.tblNummernDaten.AutoSize = true;
            this.tblNummernDaten.ColumnCount = 2;
            this.tblNummernDaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblNummernDaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblNummernDaten.Controls.Add(this.txtEAN, 0, 0);
            this.tblNummernDaten.Controls.Add(this.btnScanBarcode, 1, 0);
            this.tblNummernDaten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblNummernDaten.Location = new System.Drawing.Point(354, 0);
            this.tblNummernDaten.Margin = new System.Windows.Forms.Padding(0);
            this.tblNummernDaten.Name = "tblNummernDaten";
            this.tblNummernDaten.RowCount = 1;
            this.tblNummernDaten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblNummernDaten.Size = new System.Drawing.Size(190, 26);
            this.tblNummernDaten.TabIndex = 1;
            // 
            // txtEAN
            // 
            this.txtEAN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEAN.Location = new System.Drawing.Point(3, 3);
            this.txtEAN.Name = "txtEAN";
            this.txtEAN.Size = new System.Drawing.Size(149, 20);
            this.txtEAN.TabIndex = 0;
            // 
            // btnScanBarcode
            // 
            this.btnScanBarcode.Location = new System.Drawing.Point(158, 3);
            this.btnScanBarcode.Name = "btnScanBarcode";
            this.btnScanBarcode.Size = new System.Drawing.Size(29, 20);
            this.btnScanBarcode.TabIndex = 1;
            this.btnScanBarcode.Text = "...";
            this.btnScanBarcode.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelPraefix, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dataSortKz, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(657, 26);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(190, 29);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // labelPraefix
            // 
            this.labelPraefix.AutoSize = true;
            this.labelPraefix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelPraefix.Location = new System.Drawing.Point(3, 0);
            this.labelPraefix.Name = "labelPraefix";
            this.labelPraefix.Size = new System.Drawing.Size(29, 29);
            this.labelPraefix.TabIndex = 0;
            this.labelPraefix.Text = "Präfix";
            this.labelPraefix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dataSortKz
            // 
            this.dataSortKz.DefaultValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataSortKz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataSortKz.Location = new System.Drawing.Point(38, 3);
            this.dataSortKz.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.dataSortKz.Minimum = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.dataSortKz.Name = "dataSortKz";
            this.dataSortKz.Size = new System.Drawing.Size(149, 20);
            this.dataSortKz.TabIndex = 1;
            // 
            // labelHersteller
            // 
            this.labelHersteller.AutoSize = true;
            this.labelHersteller.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelHersteller.Location = new System.Drawing.Point(3, 26);
            this.labelHersteller.Name = "labelHersteller";
            this.labelHersteller.Size = new System.Drawing.Size(77, 29);
            this.labelHersteller.TabIndex = 53;
            this.labelHersteller.Text = "Hersteller";
            this.labelHersteller.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelVkBrutto
            // 
            this.labelVkBrutto.AutoSize = true;
            this.labelVkBrutto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelVkBrutto.Location = new System.Drawing.Point(3, 81);
            this.labelVkBrutto.Name = "labelVkBrutto";
            this.labelVkBrutto.Size = new System.Drawing.Size(77, 26);
            this.labelVkBrutto.TabIndex = 57;
            this.labelVkBrutto.Text = "VK Brutto";
            this.labelVkBrutto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelVkNetto
            // 
            this.labelVkNetto.AutoSize = true;
            this.labelVkNetto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelVkNetto.Location = new System.Drawing.Point(276, 81);
            this.labelVkNetto.Name = "labelVkNetto";
            this.labelVkNetto.Size = new System.Drawing.Size(75, 26);
            this.labelVkNetto.TabIndex = 58;
            this.labelVkNetto.Text = "VK Netto";
            this.labelVkNetto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelGewicht
            // 
            this.labelGewicht.AutoSize = true;
            this.labelGewicht.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelGewicht.Location = new System.Drawing.Point(547, 81);
            this.labelGewicht.Name = "labelGewicht";
            this.labelGewicht.Size = new System.Drawing.Size(107, 26);
            this.labelGewicht.TabIndex = 59;
            this.labelGewicht.Text = "Gewicht";
            this.labelGewicht.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelSteuerklasse
            // 
            this.labelSteuerklasse.AutoSize = true;
            this.labelSteuerklasse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSteuerklasse.Location = new System.Drawing.Point(3, 55);
            this.labelSteuerklasse.Name = "labelSteuerklasse";
            this.labelSteuerklasse.Size = new System.Drawing.Size(77, 26);
            this.labelSteuerklasse.TabIndex = 65;
            this.labelSteuerklasse.Text = "MwSt";
            this.labelSteuerklasse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tblPreise
            // 
            this.tblPreise.AutoSize = true;
            this.tblPreise.ColumnCount = 2;
            this.tblPreise.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPreise.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblPreise.Controls.Add(this.btnBerechneVkBrutto, 1, 0);
            this.tblPreise.Controls.Add(this.txtEk, 0, 0);
            this.tblPreise.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblPreise.Location = new System.Drawing.Point(354, 107);
            this.tblPreise.Margin = new System.Windows.Forms.Padding(0);
            this.tblPreise.Name = "tblPreise";
            this.tblPreise.RowCount = 1;
            this.tblPreise.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblPreise.Size = new System.Drawing.Size(190, 29);
            this.tblPreise.TabIndex = 15;
            // 
            // btnBerechneVkBrutto
            // 
            this.btnBerechneVkBrutto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBerechneVkBrutto.Location = new System.Drawing.Point(158, 3);
            this.btnBerechneVkBrutto.Name = "btnBerechneVkBrutto";
            this.btnBerechneVkBrutto.Size = new System.Drawing.Size(29, 23);
            this.btnBerechneVkBrutto.TabIndex = 1;
            this.btnBerechneVkBrutto.Text = "...";
            this.btnBerechneVkBrutto.UseVisualStyleBackColor = true;
            // 
            // txtEk
            // 
            this.txtEk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEk.Location = new System.Drawing.Point(3, 3);
            this.txtEk.Name = "txtEk";
            this.txtEk.ReadOnly = true;
            this.txtEk.Size = new System.Drawing.Size(149, 20);
            this.txtEk.TabIndex = 0;
            // 
            // labelEk
            // 
            this.labelEk.AutoSize = true;
            this.labelEk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelEk.Location = new System.Drawing.Point(3, 107);
            this.labelEk.Name = "labelEk";
            this.labelEk.Size = new System.Drawing.Size(77, 29);
            this.labelEk.TabIndex = 70;
            this.labelEk.Text = "Gekauft";
            this.labelEk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelSortKz
            // 
            this.labelSortKz.AutoSize = true;
            this.labelSortKz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSortKz.Location = new System.Drawing.Point(276, 107);
            this.labelSortKz.Name = "labelSortKz";
            this.labelSortKz.Size = new System.Drawing.Size(75, 29);
            this.labelSortKz.TabIndex = 71;
            this.labelSortKz.Text = "Sortierung";
            this.labelSortKz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelExternBezeichnung
            // 
            this.labelExternBezeichnung.AutoSize = true;
            this.labelExternBezeichnung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelExternBezeichnung.Location = new System.Drawing.Point(547, 107);
            this.labelExternBezeichnung.Name = "labelExternBezeichnung";
            this.labelExternBezeichnung.Size = new System.Drawing.Size(107, 29);
            this.labelExternBezeichnung.TabIndex = 72;
            this.labelExternBezeichnung.Text = "Externe Bezeichnung";
            this.labelExternBezeichnung.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnHersteller
            // 
            this.btnHersteller.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnHersteller.Location = new System.Drawing.Point(547, 29);
            this.btnHersteller.Name = "btnHersteller";
            this.btnHersteller.Size = new System.Drawing.Size(107, 23);
            this.btnHersteller.TabIndex = 5;
            this.btnHersteller.Text = "...";
            this.btnHersteller.UseVisualStyleBackColor = true;
            // 
            // cbxHersteller
            // 
            this.tblLayoutAllDaten.SetColumnSpan(this.cbxHersteller, 3);
            this.cbxHersteller.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxHersteller.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxHersteller.FormattingEnabled = true;
            this.cbxHersteller.Location = new System.Drawing.Point(86, 29);
            this.cbxHersteller.Name = "cbxHersteller";
            this.cbxHersteller.Size = new System.Drawing.Size(455, 21);
            this.cbxHersteller.TabIndex = 4;
            // 
            // txtArtikelname
            // 
            this.tblLayoutAllDaten.SetColumnSpan(this.txtArtikelname, 5);
            this.txtArtikelname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtArtikelname.Location = new System.Drawing.Point(86, 58);
            this.txtArtikelname.Name = "txtArtikelname";
            this.txtArtikelname.Size = new System.Drawing.Size(758, 20);
            this.txtArtikelname.TabIndex = 8;
            this.txtArtikelname.TextChanged += new System.EventHandler(this.txtArtikelName_TextChanged);
            // 
            // dataVkBrutto
            // 
            this.dataVkBrutto.DecimalPlaces = 4;
            this.dataVkBrutto.DefaultValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataVkBrutto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataVkBrutto.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.dataVkBrutto.Location = new System.Drawing.Point(86, 84);
            this.dataVkBrutto.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.dataVkBrutto.Minimum = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.dataVkBrutto.Name = "dataVkBrutto";
            this.dataVkBrutto.Size = new System.Drawing.Size(184, 20);
            this.dataVkBrutto.TabIndex = 10;
            // 
            // dataUVP
            // 
            this.dataUVP.DecimalPlaces = 2;
            this.dataUVP.DefaultValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataUVP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataUVP.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.dataUVP.Location = new System.Drawing.Point(86, 110);
            this.dataUVP.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.dataUVP.Minimum = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.dataUVP.Name = "dataUVP";
            this.dataUVP.Size = new System.Drawing.Size(184, 20);
            this.dataUVP.TabIndex = 14;
            // 
            // dataVkNetto
            // 
            this.dataVkNetto.DecimalPlaces = 4;
            this.dataVkNetto.DefaultValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataVkNetto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataVkNetto.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.dataVkNetto.Location = new System.Drawing.Point(357, 84);
            this.dataVkNetto.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.dataVkNetto.Minimum = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.dataVkNetto.Name = "dataVkNetto";
            this.dataVkNetto.Size = new System.Drawing.Size(184, 20);
            this.dataVkNetto.TabIndex = 11;
            // 
            // dataArtikelGewicht
            // 
            this.dataArtikelGewicht.DecimalPlaces = 4;
            this.dataArtikelGewicht.DefaultValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataArtikelGewicht.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataArtikelGewicht.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.dataArtikelGewicht.Location = new System.Drawing.Point(660, 84);
            this.dataArtikelGewicht.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.dataArtikelGewicht.Minimum = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.dataArtikelGewicht.Name = "dataArtikelGewicht";
            this.dataArtikelGewicht.Size = new System.Drawing.Size(184, 20);
            this.dataArtikelGewicht.TabIndex = 12;
            // 
            // dataVersandGewicht
            // 
            this.dataVersandGewicht.DecimalPlaces = 4;
            this.dataVersandGewicht.DefaultValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataVersandGewicht.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataVersandGewicht.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.dataVersandGewicht.Location = new System.Drawing.Point(660, 110);
            this.dataVersandGewicht.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.dataVersandGewicht.Minimum = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.dataVersandGewicht.Name = "dataVersandGewicht";
            this.dataVersandGewicht.Size = new System.Drawing.Size(184, 20);
            this.dataVersandGewicht.TabIndex = 16;
            // 
            // dateTimePickerErstelldatum
            // 
            this.dateTimePickerErstelldatum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateTimePickerErstelldatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerErstelldatum.Location = new System.Drawing.Point(956, 3);
            this.dateTimePickerErstelldatum.Name = "dateTimePickerErstelldatum";
            this.dateTimePickerErstelldatum.Size = new System.Drawing.Size(156, 20);
            this.dateTimePickerErstelldatum.TabIndex = 73;
            // 
            // labelErstelldatum
            // 
            this.labelErstelldatum.AutoSize = true;
            this.labelErstelldatum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelErstelldatum.Location = new System.Drawing.Point(850, 0);
            this.labelErstelldatum.Name = "labelErstelldatum";
            this.labelErstelldatum.Size = new System.Drawing.Size(100, 26);
            this.labelErstelldatum.TabIndex = 74;
            this.labelErstelldatum.Text = "Seit wann im Shop verfügbar";
            this.labelErstelldatum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tblLayoutAnzeigeAttribute
            // 
            this.tblLayoutAnzeigeAttribute.ColumnCount = 1;
            this.tblLayoutAnzeigeAttribute.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayoutAnzeigeAttribute.Controls.Add(this.checkBoxAktivieren, 0, 0);
            this.tblLayoutAnzeigeAttribute.Controls.Add(this.checkBoxInPreislisteAufnehmen, 0, 1);
            this.tblLayoutAnzeigeAttribute.Controls.Add(this.checkBoxIstTop, 0, 2);
            this.tblLayoutAnzeigeAttribute.Controls.Add(this.checkBoxNeuimSortiment, 0, 3);
            this.tblLayoutAnzeigeAttribute.Controls.Add(this.checkBoxKeinBestellvorschlag, 0, 4);
            this.tblLayoutAnzeigeAttribute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLayoutAnzeigeAttribute.Location = new System.Drawing.Point(956, 27);
            this.tblLayoutAnzeigeAttribute.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.tblLayoutAnzeigeAttribute.Name = "tblLayoutAnzeigeAttribute";
            this.tblLayoutAnzeigeAttribute.RowCount = 6;
            this.tblLayoutAllDaten.SetRowSpan(this.tblLayoutAnzeigeAttribute, 4);
            this.tblLayoutAnzeigeAttribute.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayoutAnzeigeAttribute.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayoutAnzeigeAttribute.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayoutAnzeigeAttribute.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayoutAnzeigeAttribute.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayoutAnzeigeAttribute.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayoutAnzeigeAttribute.Size = new System.Drawing.Size(156, 106);
            this.tblLayoutAnzeigeAttribute.TabIndex = 75;
            // 
            // checkBoxAktivieren
            // 
            this.checkBoxAktivieren.AutoSize = true;
            this.checkBoxAktivieren.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxAktivieren.Location = new System.Drawing.Point(3, 0);
            this.checkBoxAktivieren.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.checkBoxAktivieren.Name = "checkBoxAktivieren";
            this.checkBoxAktivieren.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxAktivieren.Size = new System.Drawing.Size(150, 17);
            this.checkBoxAktivieren.TabIndex = 18;
            this.checkBoxAktivieren.Text = "im Shop verfügbar";
            this.checkBoxAktivieren.UseVisualStyleBackColor = true;
            // 
            // checkBoxInPreislisteAufnehmen
            // 
            this.checkBoxInPreislisteAufnehmen.AutoSize = true;
            this.checkBoxInPreislisteAufnehmen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxInPreislisteAufnehmen.Location = new System.Drawing.Point(3, 17);
            this.checkBoxInPreislisteAufnehmen.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.checkBoxInPreislisteAufnehmen.Name = "checkBoxInPreislisteAufnehmen";
            this.checkBoxInPreislisteAufnehmen.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxInPreislisteAufnehmen.Size = new System.Drawing.Size(150, 17);
            this.checkBoxInPreislisteAufnehmen.TabIndex = 19;
            this.checkBoxInPreislisteAufnehmen.Text = "auf Preisliste aufnehmen";
            this.checkBoxInPreislisteAufnehmen.UseVisualStyleBackColor = true;
            // 
            // checkBoxIstTop
            // 
            this.checkBoxIstTop.AutoSize = true;
            this.checkBoxIstTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxIstTop.Location = new System.Drawing.Point(3, 34);
            this.checkBoxIstTop.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.checkBoxIstTop.Name = "checkBoxIstTop";
            this.checkBoxIstTop.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxIstTop.Size = new System.Drawing.Size(150, 17);
            this.checkBoxIstTop.TabIndex = 20;
            this.checkBoxIstTop.Text = "TOP-Angebot";
            this.checkBoxIstTop.UseVisualStyleBackColor = true;
            // 
            // checkBoxNeuimSortiment
            // 
            this.checkBoxNeuimSortiment.AutoSize = true;
            this.checkBoxNeuimSortiment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxNeuimSortiment.Location = new System.Drawing.Point(3, 51);
            this.checkBoxNeuimSortiment.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.checkBoxNeuimSortiment.Name = "checkBoxNeuimSortiment";
            this.checkBoxNeuimSortiment.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxNeuimSortiment.Size = new System.Drawing.Size(150, 17);
            this.checkBoxNeuimSortiment.TabIndex = 21;
            this.checkBoxNeuimSortiment.Text = "NEU im Sortiment";
            this.checkBoxNeuimSortiment.UseVisualStyleBackColor = true;
            // 
            // checkBoxKeinBestellvorschlag
            // 
            this.checkBoxKeinBestellvorschlag.AutoSize = true;
            this.checkBoxKeinBestellvorschlag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxKeinBestellvorschlag.Location = new System.Drawing.Point(3, 68);
            this.checkBoxKeinBestellvorschlag.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.checkBoxKeinBestellvorschlag.Name = "checkBoxKeinBestellvorschlag";
            this.checkBoxKeinBestellvorschlag.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxKeinBestellvorschlag.Size = new System.Drawing.Size(150, 17);
            this.checkBoxKeinBestellvorschlag.TabIndex = 22;
            this.checkBoxKeinBestellvorschlag.Text = "von Bestellvorschlag ausschließen";
            this.checkBoxKeinBestellvorschlag.UseVisualStyleBackColor = true;
            // 
            // labelXXXSteuerklasse
            // 
            this.labelXXXSteuerklasse.AutoSize = true;
            this.labelXXXSteuerklasse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelXXXSteuerklasse.Location = new System.Drawing.Point(3, 163);
            this.labelXXXSteuerklasse.Name = "labelXXXSteuerklasse";
            this.labelXXXSteuerklasse.Size = new System.Drawing.Size(77, 27);
            this.labelXXXSteuerklasse.TabIndex = 46;
            this.labelXXXSteuerklasse.Text = "Steuerklasse";
            this.labelXXXSteuerklasse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbxXXXSteuerklasse
            // 
            this.tblLayoutAllDaten.SetColumnSpan(this.cbxXXXSteuerklasse, 2);
            this.cbxXXXSteuerklasse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxXXXSteuerklasse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxXXXSteuerklasse.FormattingEnabled = true;
            this.cbxXXXSteuerklasse.Location = new System.Drawing.Point(86, 166);
            this.cbxXXXSteuerklasse.Name = "cbxXXXSteuerklasse";
            this.cbxXXXSteuerklasse.Size = new System.Drawing.Size(265, 21);
            this.cbxXXXSteuerklasse.TabIndex = 18;
            // 
            // tblLayoutStatusCheckboxes
            // 
            this.tblLayoutStatusCheckboxes.AutoSize = true;
            this.tblLayoutStatusCheckboxes.ColumnCount = 2;
            this.tblLayoutStatusCheckboxes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayoutStatusCheckboxes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblLayoutStatusCheckboxes.Controls.Add(this.ldUVP, 1, 0);
            this.tblLayoutStatusCheckboxes.Controls.Add(this.txtUVP, 0, 0);
            this.tblLayoutStatusCheckboxes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLayoutStatusCheckboxes.Location = new System.Drawing.Point(354, 163);
            this.tblLayoutStatusCheckboxes.Margin = new System.Windows.Forms.Padding(0);
            this.tblLayoutStatusCheckboxes.Name = "tblLayoutStatusCheckboxes";
            this.tblLayoutStatusCheckboxes.RowCount = 1;
            this.tblLayoutStatusCheckboxes.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayoutStatusCheckboxes.Size = new System.Drawing.Size(190, 27);
            this.tblLayoutStatusCheckboxes.TabIndex = 19;
            // 
            // ldUVP
            // 
            this.ldUVP.AutoSize = true;
            this.ldUVP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ldUVP.Location = new System.Drawing.Point(112, 0);
            this.ldUVP.Name = "ldUVP";
            this.ldUVP.Size = new System.Drawing.Size(75, 27);
            this.ldUVP.TabIndex = 1;
            this.ldUVP.Text = "0";
            this.ldUVP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUVP
            // 
            this.txtUVP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUVP.Location = new System.Drawing.Point(3, 3);
            this.txtUVP.Name = "txtUVP";
            this.txtUVP.ReadOnly = true;
            this.txtUVP.Size = new System.Drawing.Size(103, 20);
            this.txtUVP.TabIndex = 2;
            // 
            // cbxAuswahl
            // 
            this.tblLayoutAllDaten.SetColumnSpan(this.cbxAuswahl, 2);
            this.cbxAuswahl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxAuswahl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAuswahl.FormattingEnabled = true;
            this.cbxAuswahl.Location = new System.Drawing.Point(547, 166);
            this.cbxAuswahl.Name = "cbxAuswahl";
            this.cbxAuswahl.Size = new System.Drawing.Size(297, 21);
            this.cbxAuswahl.TabIndex = 20;
            // 
            // labelEuAnteilCalc
            // 
            this.labelEuAnteilCalc.AutoSize = true;
            this.labelEuAnteilCalc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelEuAnteilCalc.Location = new System.Drawing.Point(3, 136);
            this.labelEuAnteilCalc.Name = "labelEuAnteilCalc";
            this.labelEuAnteilCalc.Size = new System.Drawing.Size(77, 27);
            this.labelEuAnteilCalc.TabIndex = 76;
            this.labelEuAnteilCalc.Text = "0%";
            this.labelEuAnteilCalc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEuAnteil
            // 
            this.labelEuAnteil.AutoSize = true;
            this.labelEuAnteil.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelEuAnteil.Location = new System.Drawing.Point(276, 136);
            this.labelEuAnteil.Name = "labelEuAnteil";
            this.labelEuAnteil.Size = new System.Drawing.Size(75, 27);
            this.labelEuAnteil.TabIndex = 77;
            this.labelEuAnteil.Text = "EU-Anteil";
            this.labelEuAnteil.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Controls.Add(this.labelSichtbarkeit, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.checkBoxIstPreisvergleichRelevant, 1, 0);
            this.tableLayoutPanel5.Location = new System.Drawing.Point(660, 139);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(131, 21);
            this.tableLayoutPanel5.TabIndex = 78;
            // 
            // labelSichtbarkeit
            // 
            this.labelSichtbarkeit.AutoSize = true;
            this.labelSichtbarkeit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSichtbarkeit.Location = new System.Drawing.Point(3, 0);
            this.labelSichtbarkeit.Name = "labelSichtbarkeit";
            this.labelSichtbarkeit.Size = new System.Drawing.Size(59, 21);
            this.labelSichtbarkeit.TabIndex = 0;
            this.labelSichtbarkeit.Text = "Sichtbarkeit";
            this.labelSichtbarkeit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxIstPreisvergleichRelevant
            // 
            this.checkBoxIstPreisvergleichRelevant.AutoSize = true;
            this.checkBoxIstPreisvergleichRelevant.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxIstPreisvergleichRelevant.Location = new System.Drawing.Point(68, 3);
            this.checkBoxIstPreisvergleichRelevant.Name = "checkBoxIstPreisvergleichRelevant";
            this.checkBoxIstPreisvergleichRelevant.Size = new System.Drawing.Size(60, 15);
            this.checkBoxIstPreisvergleichRelevant.TabIndex = 1;
            this.checkBoxIstPreisvergleichRelevant.Text = "relevant für Preisvergleich";
            this.checkBoxIstPreisvergleichRelevant.UseVisualStyleBackColor = true;
            // 
            // txtKategorien
            // 
            this.txtKategorien.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtKategorien.Location = new System.Drawing.Point(850, 139);
            this.txtKategorien.Name = "txtKategorien";
            this.txtKategorien.Size = new System.Drawing.Size(100, 20);
            this.txtKategorien.TabIndex = 79;
            // 
            // txtSteuerklasse
            // 
            this.txtSteuerklasse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSteuerklasse.Location = new System.Drawing.Point(86, 139);
            this.txtSteuerklasse.Name = "txtSteuerklasse";
            this.txtSteuerklasse.Size = new System.Drawing.Size(184, 20);
            this.txtSteuerklasse.TabIndex = 80;
            // 
            // txtSuchbegriffe
            // 
            this.txtSuchbegriffe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSuchbegriffe.Location = new System.Drawing.Point(357, 139);
            this.txtSuchbegriffe.Name = "txtSuchbegriffe";
            this.txtSuchbegriffe.Size = new System.Drawing.Size(184, 20);
            this.txtSuchbegriffe.TabIndex = 81;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // ArtikelDatenUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.grpDaten);
            this.Name = "ArtikelDatenUserControl";
            this.Size = new System.Drawing.Size(1121, 209);
            this.grpDaten.ResumeLayout(false);
            this.grpDaten.PerformLayout();
            this.tblLayoutAllDaten.ResumeLayout(false);
            this.tblLayoutAllDaten.PerformLayout();
            this.tblNummernDaten.ResumeLayout(false);
            this.tblNummernDaten.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSortKz)).EndInit();
            this.tblPreise.ResumeLayout(false);
            this.tblPreise.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataVkBrutto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataUVP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVkNetto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataArtikelGewicht)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVersandGewicht)).EndInit();
            this.tblLayoutAnzeigeAttribute.ResumeLayout(false);
            this.tblLayoutAnzeigeAttribute.PerformLayout();
            this.tblLayoutStatusCheckboxes.ResumeLayout(false);
            this.tblLayoutStatusCheckboxes.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
