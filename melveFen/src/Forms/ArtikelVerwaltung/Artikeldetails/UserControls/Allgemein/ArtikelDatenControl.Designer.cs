namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Allgemein
{
    partial class ArtikelDatenControl
    {
        private System.ComponentModel.IContainer components;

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
            this.gb_Artikeldaten = new System.Windows.Forms.GroupBox();
            this.tlp_Artikeldaten = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Artikelnummer = new System.Windows.Forms.Label();
            this.lbl_Hersteller = new System.Windows.Forms.Label();
            this.lbl_Bezeichnung = new System.Windows.Forms.Label();
            this.lbl_StandardBruttoVK = new System.Windows.Forms.Label();
            this.lbl_UVP = new System.Windows.Forms.Label();
            this.lbl_EbayVK = new System.Windows.Forms.Label();
            this.lbl_Steuerklasse = new System.Windows.Forms.Label();
            this.tx_Artikelnummer = new System.Windows.Forms.TextBox();
            this.cb_Hersteller = new System.Windows.Forms.ComboBox();
            this.tx_Bezeichnung = new System.Windows.Forms.TextBox();
            this.tx_StandardBruttoVK = new System.Windows.Forms.TextBox();
            this.tx_UVP = new System.Windows.Forms.TextBox();
            this.tx_EbayVK = new System.Windows.Forms.TextBox();
            this.lbl_Artikelgewicht = new System.Windows.Forms.Label();
            this.lbl_Versandgewicht = new System.Windows.Forms.Label();
            this.tx_Artikelgewicht = new System.Windows.Forms.TextBox();
            this.tx_Versandgewicht = new System.Windows.Forms.TextBox();
            this.tx_VpeWert = new System.Windows.Forms.TextBox();
            this.tlp_Grundpreis = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Grundpreis = new System.Windows.Forms.Label();
            this.cb_GrundpreisAktiv = new System.Windows.Forms.CheckBox();
            this.BtNextCode = new System.Windows.Forms.Button();
            this.lbl_HAN = new System.Windows.Forms.Label();
            this.tx_HAN = new System.Windows.Forms.TextBox();
            this.tx_Sortierung = new System.Windows.Forms.TextBox();
            this.lbl_Sortierung = new System.Windows.Forms.Label();
            this.BtHersteller = new System.Windows.Forms.Button();
            this.lbl_Erstelldatum = new System.Windows.Forms.Label();
            this.dt_Erstelldatum = new System.Windows.Forms.DateTimePicker();
            this.tlp_Optionen = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Einheit = new System.Windows.Forms.Label();
            this.lbl_VpeEinheit = new System.Windows.Forms.Label();
            this.lbl_Erloeskonto = new System.Windows.Forms.Label();
            this.cb_Einheit = new System.Windows.Forms.ComboBox();
            this.cb_VpeEinheit = new System.Windows.Forms.ComboBox();
            this.cb_Erloeskonto = new System.Windows.Forms.ComboBox();
            this.cb_Aktiv = new System.Windows.Forms.CheckBox();
            this.cb_AufPreisliste = new System.Windows.Forms.CheckBox();
            this.cb_Top = new System.Windows.Forms.CheckBox();
            this.cb_Neu = new System.Windows.Forms.CheckBox();
            this.cb_Bestellbar = new System.Windows.Forms.CheckBox();
            this.tx_StandardNettoVK = new System.Windows.Forms.TextBox();
            this.tx_AmazonVK = new System.Windows.Forms.TextBox();
            this.tlp_EKNetto = new System.Windows.Forms.TableLayoutPanel();
            this.tx_EKNetto = new System.Windows.Forms.TextBox();
            this.BtEKNetto = new System.Windows.Forms.Button();
            this.cb_Steuerklasse = new System.Windows.Forms.ComboBox();
            this.lbl_StandardNettoVK = new System.Windows.Forms.Label();
            this.lbl_EKNetto = new System.Windows.Forms.Label();
            this.lbl_AmazonVK = new System.Windows.Forms.Label();
            this.cb_Warengruppe = new System.Windows.Forms.ComboBox();
            this.tx_Zusatz = new System.Windows.Forms.TextBox();
            this.lbl_Warengruppe = new System.Windows.Forms.Label();
            this.lbl_EAN = new System.Windows.Forms.Label();
            this.tx_EAN = new System.Windows.Forms.TextBox();
            this.ErrorManager = new System.Windows.Forms.ErrorProvider(this.components);
            this.gb_Artikeldaten.SuspendLayout();
            this.tlp_Artikeldaten.SuspendLayout();
            this.tlp_Grundpreis.SuspendLayout();
            this.tlp_Optionen.SuspendLayout();
            this.tlp_EKNetto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorManager)).BeginInit();
            this.SuspendLayout();
            // 
            // gb_Artikeldaten
            // 
            this.gb_Artikeldaten.AutoSize = true;
            this.gb_Artikeldaten.Controls.Add(this.tlp_Artikeldaten);
            this.gb_Artikeldaten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Artikeldaten.Location = new System.Drawing.Point(0, 0);
            this.gb_Artikeldaten.Name = "gb_Artikeldaten";
            this.gb_Artikeldaten.Size = new System.Drawing.Size(791, 223);
            this.gb_Artikeldaten.TabIndex = 0;
            this.gb_Artikeldaten.TabStop = false;
            this.gb_Artikeldaten.Text = "";
            // 
            // tlp_Artikeldaten
            // 
            this.tlp_Artikeldaten.AutoSize = true;
            this.tlp_Artikeldaten.ColumnCount = 15;
            this.tlp_Artikeldaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_Artikeldaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.38002F));
            this.tlp_Artikeldaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.38002F));
            this.tlp_Artikeldaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_Artikeldaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_Artikeldaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.09992F));
            this.tlp_Artikeldaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.38002F));
            this.tlp_Artikeldaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.38002F));
            this.tlp_Artikeldaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_Artikeldaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_Artikeldaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_Artikeldaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_Artikeldaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.38002F));
            this.tlp_Artikeldaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_Artikeldaten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_Artikeldaten.Controls.Add(this.lbl_Artikelnummer, 0, 0);
            this.tlp_Artikeldaten.Controls.Add(this.lbl_Hersteller, 0, 1);
            this.tlp_Artikeldaten.Controls.Add(this.lbl_Bezeichnung, 0, 2);
            this.tlp_Artikeldaten.Controls.Add(this.lbl_StandardBruttoVK, 0, 3);
            this.tlp_Artikeldaten.Controls.Add(this.lbl_UVP, 0, 4);
            this.tlp_Artikeldaten.Controls.Add(this.lbl_EbayVK, 0, 5);
            this.tlp_Artikeldaten.Controls.Add(this.lbl_Steuerklasse, 0, 6);
            this.tlp_Artikeldaten.Controls.Add(this.tx_Artikelnummer, 1, 0);
            this.tlp_Artikeldaten.Controls.Add(this.cb_Hersteller, 1, 1);
            this.tlp_Artikeldaten.Controls.Add(this.tx_Bezeichnung, 1, 2);
            this.tlp_Artikeldaten.Controls.Add(this.tx_StandardBruttoVK, 1, 3);
            this.tlp_Artikeldaten.Controls.Add(this.tx_UVP, 1, 4);
            this.tlp_Artikeldaten.Controls.Add(this.tx_EbayVK, 1, 5);
            this.tlp_Artikeldaten.Controls.Add(this.lbl_Artikelgewicht, 8, 3);
            this.tlp_Artikeldaten.Controls.Add(this.lbl_Versandgewicht, 8, 4);
            this.tlp_Artikeldaten.Controls.Add(this.tx_Artikelgewicht, 11, 3);
            this.tlp_Artikeldaten.Controls.Add(this.tx_Versandgewicht, 11, 4);
            this.tlp_Artikeldaten.Controls.Add(this.tx_VpeWert, 11, 5);
            this.tlp_Artikeldaten.Controls.Add(this.tlp_Grundpreis, 8, 5);
            this.tlp_Artikeldaten.Controls.Add(this.BtNextCode, 8, 0);
            this.tlp_Artikeldaten.Controls.Add(this.lbl_HAN, 9, 0);
            this.tlp_Artikeldaten.Controls.Add(this.tx_HAN, 10, 0);
            this.tlp_Artikeldaten.Controls.Add(this.tx_Sortierung, 12, 1);
            this.tlp_Artikeldaten.Controls.Add(this.lbl_Sortierung, 11, 1);
            this.tlp_Artikeldaten.Controls.Add(this.BtHersteller, 10, 1);
            this.tlp_Artikeldaten.Controls.Add(this.lbl_Erstelldatum, 13, 0);
            this.tlp_Artikeldaten.Controls.Add(this.dt_Erstelldatum, 14, 0);
            this.tlp_Artikeldaten.Controls.Add(this.tlp_Optionen, 13, 1);
            this.tlp_Artikeldaten.Controls.Add(this.tx_StandardNettoVK, 5, 3);
            this.tlp_Artikeldaten.Controls.Add(this.tx_AmazonVK, 5, 5);
            this.tlp_Artikeldaten.Controls.Add(this.tlp_EKNetto, 5, 4);
            this.tlp_Artikeldaten.Controls.Add(this.cb_Steuerklasse, 1, 6);
            this.tlp_Artikeldaten.Controls.Add(this.lbl_StandardNettoVK, 3, 3);
            this.tlp_Artikeldaten.Controls.Add(this.lbl_EKNetto, 3, 4);
            this.tlp_Artikeldaten.Controls.Add(this.lbl_AmazonVK, 3, 5);
            this.tlp_Artikeldaten.Controls.Add(this.cb_Warengruppe, 9, 6);
            this.tlp_Artikeldaten.Controls.Add(this.tx_Zusatz, 5, 6);
            this.tlp_Artikeldaten.Controls.Add(this.lbl_Warengruppe, 6, 6);
            this.tlp_Artikeldaten.Controls.Add(this.lbl_EAN, 4, 0);
            this.tlp_Artikeldaten.Controls.Add(this.tx_EAN, 5, 0);
            this.tlp_Artikeldaten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Artikeldaten.Location = new System.Drawing.Point(3, 16);
            this.tlp_Artikeldaten.Name = "tlp_Artikeldaten";
            this.tlp_Artikeldaten.RowCount = 8;
            this.tlp_Artikeldaten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_Artikeldaten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_Artikeldaten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_Artikeldaten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_Artikeldaten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_Artikeldaten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_Artikeldaten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_Artikeldaten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_Artikeldaten.Size = new System.Drawing.Size(785, 204);
            this.tlp_Artikeldaten.TabIndex = 0;
            // 
            // lbl_Artikelnummer
            // 
            this.lbl_Artikelnummer.AutoSize = true;
            this.lbl_Artikelnummer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Artikelnummer.Location = new System.Drawing.Point(3, 0);
            this.lbl_Artikelnummer.Name = "lbl_Artikelnummer";
            this.lbl_Artikelnummer.Size = new System.Drawing.Size(76, 24);
            this.lbl_Artikelnummer.TabIndex = 0;
            this.lbl_Artikelnummer.Text = "";
            this.lbl_Artikelnummer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Hersteller
            // 
            this.lbl_Hersteller.AutoSize = true;
            this.lbl_Hersteller.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Hersteller.Location = new System.Drawing.Point(3, 24);
            this.lbl_Hersteller.Name = "lbl_Hersteller";
            this.lbl_Hersteller.Size = new System.Drawing.Size(76, 29);
            this.lbl_Hersteller.TabIndex = 1;
            this.lbl_Hersteller.Text = "";
            this.lbl_Hersteller.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Bezeichnung
            // 
            this.lbl_Bezeichnung.AutoSize = true;
            this.lbl_Bezeichnung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Bezeichnung.Location = new System.Drawing.Point(3, 53);
            this.lbl_Bezeichnung.Name = "lbl_Bezeichnung";
            this.lbl_Bezeichnung.Size = new System.Drawing.Size(76, 22);
            this.lbl_Bezeichnung.TabIndex = 2;
            this.lbl_Bezeichnung.Text = "";
            this.lbl_Bezeichnung.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_StandardBruttoVK
            // 
            this.lbl_StandardBruttoVK.AutoSize = true;
            this.lbl_StandardBruttoVK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_StandardBruttoVK.Location = new System.Drawing.Point(3, 75);
            this.lbl_StandardBruttoVK.Name = "lbl_StandardBruttoVK";
            this.lbl_StandardBruttoVK.Size = new System.Drawing.Size(76, 24);
            this.lbl_StandardBruttoVK.TabIndex = 3;
            this.lbl_StandardBruttoVK.Text = "";
            this.lbl_StandardBruttoVK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_UVP
            // 
            this.lbl_UVP.AutoSize = true;
            this.lbl_UVP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_UVP.Location = new System.Drawing.Point(3, 99);
            this.lbl_UVP.Name = "lbl_UVP";
            this.lbl_UVP.Size = new System.Drawing.Size(76, 26);
            this.lbl_UVP.TabIndex = 4;
            this.lbl_UVP.Text = "";
            this.lbl_UVP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_EbayVK
            // 
            this.lbl_EbayVK.AutoSize = true;
            this.lbl_EbayVK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_EbayVK.Location = new System.Drawing.Point(3, 125);
            this.lbl_EbayVK.Name = "lbl_EbayVK";
            this.lbl_EbayVK.Size = new System.Drawing.Size(76, 26);
            this.lbl_EbayVK.TabIndex = 5;
            this.lbl_EbayVK.Text = "";
            this.lbl_EbayVK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Steuerklasse
            // 
            this.lbl_Steuerklasse.AutoSize = true;
            this.lbl_Steuerklasse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Steuerklasse.Location = new System.Drawing.Point(3, 151);
            this.lbl_Steuerklasse.Name = "lbl_Steuerklasse";
            this.lbl_Steuerklasse.Size = new System.Drawing.Size(76, 27);
            this.lbl_Steuerklasse.TabIndex = 6;
            this.lbl_Steuerklasse.Text = "";
            this.lbl_Steuerklasse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tx_Artikelnummer
            // 
            this.tlp_Artikeldaten.SetColumnSpan(this.tx_Artikelnummer, 3);
            this.tx_Artikelnummer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tx_Artikelnummer.Location = new System.Drawing.Point(85, 2);
            this.tx_Artikelnummer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tx_Artikelnummer.Name = "tx_Artikelnummer";
            this.tx_Artikelnummer.Size = new System.Drawing.Size(112, 20);
            this.tx_Artikelnummer.TabIndex = 7;
            // 
            // cb_Hersteller
            // 
            this.tlp_Artikeldaten.SetColumnSpan(this.cb_Hersteller, 9);
            this.cb_Hersteller.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_Hersteller.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Hersteller.FormattingEnabled = true;
            this.cb_Hersteller.Location = new System.Drawing.Point(85, 28);
            this.cb_Hersteller.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb_Hersteller.Name = "cb_Hersteller";
            this.cb_Hersteller.Size = new System.Drawing.Size(362, 21);
            this.cb_Hersteller.TabIndex = 8;
            // 
            // tx_Bezeichnung
            // 
            this.tlp_Artikeldaten.SetColumnSpan(this.tx_Bezeichnung, 12);
            this.tx_Bezeichnung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tx_Bezeichnung.Location = new System.Drawing.Point(85, 54);
            this.tx_Bezeichnung.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.tx_Bezeichnung.Name = "tx_Bezeichnung";
            this.tx_Bezeichnung.Size = new System.Drawing.Size(496, 20);
            this.tx_Bezeichnung.TabIndex = 9;
            // 
            // tx_StandardBruttoVK
            // 
            this.tlp_Artikeldaten.SetColumnSpan(this.tx_StandardBruttoVK, 2);
            this.tx_StandardBruttoVK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tx_StandardBruttoVK.Location = new System.Drawing.Point(85, 77);
            this.tx_StandardBruttoVK.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tx_StandardBruttoVK.Name = "tx_StandardBruttoVK";
            this.tx_StandardBruttoVK.Size = new System.Drawing.Size(82, 20);
            this.tx_StandardBruttoVK.TabIndex = 10;
            // 
            // tx_UVP
            // 
            this.tlp_Artikeldaten.SetColumnSpan(this.tx_UVP, 2);
            this.tx_UVP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tx_UVP.Location = new System.Drawing.Point(85, 101);
            this.tx_UVP.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tx_UVP.Name = "tx_UVP";
            this.tx_UVP.Size = new System.Drawing.Size(82, 20);
            this.tx_UVP.TabIndex = 11;
            // 
            // tx_EbayVK
            // 
            this.tlp_Artikeldaten.SetColumnSpan(this.tx_EbayVK, 2);
            this.tx_EbayVK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tx_EbayVK.Location = new System.Drawing.Point(85, 128);
            this.tx_EbayVK.Name = "tx_EbayVK";
            this.tx_EbayVK.Size = new System.Drawing.Size(82, 20);
            this.tx_EbayVK.TabIndex = 12;
            // 
            // lbl_Artikelgewicht
            // 
            this.lbl_Artikelgewicht.AutoSize = true;
            this.tlp_Artikeldaten.SetColumnSpan(this.lbl_Artikelgewicht, 3);
            this.lbl_Artikelgewicht.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Artikelgewicht.Location = new System.Drawing.Point(389, 75);
            this.lbl_Artikelgewicht.Name = "lbl_Artikelgewicht";
            this.lbl_Artikelgewicht.Size = new System.Drawing.Size(113, 24);
            this.lbl_Artikelgewicht.TabIndex = 25;
            this.lbl_Artikelgewicht.Text = "";
            this.lbl_Artikelgewicht.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Versandgewicht
            // 
            this.lbl_Versandgewicht.AutoSize = true;
            this.tlp_Artikeldaten.SetColumnSpan(this.lbl_Versandgewicht, 3);
            this.lbl_Versandgewicht.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Versandgewicht.Location = new System.Drawing.Point(389, 99);
            this.lbl_Versandgewicht.Name = "lbl_Versandgewicht";
            this.lbl_Versandgewicht.Size = new System.Drawing.Size(113, 26);
            this.lbl_Versandgewicht.TabIndex = 32;
            this.lbl_Versandgewicht.Text = "";
            this.lbl_Versandgewicht.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tx_Artikelgewicht
            // 
            this.tlp_Artikeldaten.SetColumnSpan(this.tx_Artikelgewicht, 2);
            this.tx_Artikelgewicht.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tx_Artikelgewicht.Location = new System.Drawing.Point(508, 77);
            this.tx_Artikelgewicht.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tx_Artikelgewicht.Name = "tx_Artikelgewicht";
            this.tx_Artikelgewicht.Size = new System.Drawing.Size(73, 20);
            this.tx_Artikelgewicht.TabIndex = 33;
            // 
            // tx_Versandgewicht
            // 
            this.tlp_Artikeldaten.SetColumnSpan(this.tx_Versandgewicht, 2);
            this.tx_Versandgewicht.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tx_Versandgewicht.Location = new System.Drawing.Point(508, 101);
            this.tx_Versandgewicht.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tx_Versandgewicht.Name = "tx_Versandgewicht";
            this.tx_Versandgewicht.Size = new System.Drawing.Size(73, 20);
            this.tx_Versandgewicht.TabIndex = 34;
            // 
            // tx_VpeWert
            // 
            this.tlp_Artikeldaten.SetColumnSpan(this.tx_VpeWert, 2);
            this.tx_VpeWert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tx_VpeWert.Location = new System.Drawing.Point(508, 128);
            this.tx_VpeWert.Name = "tx_VpeWert";
            this.tx_VpeWert.Size = new System.Drawing.Size(73, 20);
            this.tx_VpeWert.TabIndex = 35;
            // 
            // tlp_Grundpreis
            // 
            this.tlp_Grundpreis.AutoSize = true;
            this.tlp_Grundpreis.ColumnCount = 2;
            this.tlp_Artikeldaten.SetColumnSpan(this.tlp_Grundpreis, 3);
            this.tlp_Grundpreis.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_Grundpreis.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_Grundpreis.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlp_Grundpreis.Controls.Add(this.lbl_Grundpreis, 0, 0);
            this.tlp_Grundpreis.Controls.Add(this.cb_GrundpreisAktiv, 1, 0);
            this.tlp_Grundpreis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Grundpreis.Location = new System.Drawing.Point(386, 125);
            this.tlp_Grundpreis.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_Grundpreis.Name = "tlp_Grundpreis";
            this.tlp_Grundpreis.RowCount = 1;
            this.tlp_Grundpreis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Grundpreis.Size = new System.Drawing.Size(119, 26);
            this.tlp_Grundpreis.TabIndex = 30;
            // 
            // lbl_Grundpreis
            // 
            this.lbl_Grundpreis.AutoSize = true;
            this.lbl_Grundpreis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Grundpreis.Location = new System.Drawing.Point(3, 0);
            this.lbl_Grundpreis.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.lbl_Grundpreis.Name = "lbl_Grundpreis";
            this.lbl_Grundpreis.Size = new System.Drawing.Size(58, 23);
            this.lbl_Grundpreis.TabIndex = 27;
            this.lbl_Grundpreis.Text = "";
            this.lbl_Grundpreis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_GrundpreisAktiv
            // 
            this.cb_GrundpreisAktiv.AutoSize = true;
            this.cb_GrundpreisAktiv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_GrundpreisAktiv.Location = new System.Drawing.Point(67, 3);
            this.cb_GrundpreisAktiv.Name = "cb_GrundpreisAktiv";
            this.cb_GrundpreisAktiv.Size = new System.Drawing.Size(49, 20);
            this.cb_GrundpreisAktiv.TabIndex = 29;
            this.cb_GrundpreisAktiv.Text = "";
            this.cb_GrundpreisAktiv.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_GrundpreisAktiv.UseVisualStyleBackColor = true;
            // 
            // BtNextCode
            // 
            this.BtNextCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtNextCode.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtNextCode.Location = new System.Drawing.Point(389, 1);
            this.BtNextCode.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.BtNextCode.Name = "BtNextCode";
            this.BtNextCode.Size = new System.Drawing.Size(19, 22);
            this.BtNextCode.TabIndex = 23;
            this.BtNextCode.Text = "";
            this.BtNextCode.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtNextCode.UseVisualStyleBackColor = true;
            // 
            // lbl_HAN
            // 
            this.lbl_HAN.AutoSize = true;
            this.lbl_HAN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_HAN.Location = new System.Drawing.Point(414, 0);
            this.lbl_HAN.Name = "lbl_HAN";
            this.lbl_HAN.Size = new System.Drawing.Size(33, 24);
            this.lbl_HAN.TabIndex = 36;
            this.lbl_HAN.Text = "";
            this.lbl_HAN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tx_HAN
            // 
            this.tlp_Artikeldaten.SetColumnSpan(this.tx_HAN, 3);
            this.tx_HAN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tx_HAN.Location = new System.Drawing.Point(453, 2);
            this.tx_HAN.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tx_HAN.Name = "tx_HAN";
            this.tx_HAN.Size = new System.Drawing.Size(128, 20);
            this.tx_HAN.TabIndex = 37;
            // 
            // tx_Sortierung
            // 
            this.tx_Sortierung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tx_Sortierung.Location = new System.Drawing.Point(543, 28);
            this.tx_Sortierung.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tx_Sortierung.Name = "tx_Sortierung";
            this.tx_Sortierung.Size = new System.Drawing.Size(38, 20);
            this.tx_Sortierung.TabIndex = 39;
            // 
            // lbl_Sortierung
            // 
            this.lbl_Sortierung.AutoSize = true;
            this.lbl_Sortierung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Sortierung.Location = new System.Drawing.Point(508, 24);
            this.lbl_Sortierung.Name = "lbl_Sortierung";
            this.lbl_Sortierung.Size = new System.Drawing.Size(29, 29);
            this.lbl_Sortierung.TabIndex = 38;
            this.lbl_Sortierung.Text = "";
            this.lbl_Sortierung.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BtHersteller
            // 
            this.BtHersteller.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtHersteller.Location = new System.Drawing.Point(453, 28);
            this.BtHersteller.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BtHersteller.Name = "BtHersteller";
            this.BtHersteller.Size = new System.Drawing.Size(49, 21);
            this.BtHersteller.TabIndex = 24;
            this.BtHersteller.Text = "";
            this.BtHersteller.UseVisualStyleBackColor = true;
            // 
            // lbl_Erstelldatum
            // 
            this.lbl_Erstelldatum.AutoSize = true;
            this.lbl_Erstelldatum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Erstelldatum.Location = new System.Drawing.Point(587, 0);
            this.lbl_Erstelldatum.Name = "lbl_Erstelldatum";
            this.lbl_Erstelldatum.Size = new System.Drawing.Size(41, 24);
            this.lbl_Erstelldatum.TabIndex = 42;
            this.lbl_Erstelldatum.Text = "";
            this.lbl_Erstelldatum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dt_Erstelldatum
            // 
            this.dt_Erstelldatum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dt_Erstelldatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dt_Erstelldatum.Location = new System.Drawing.Point(634, 1);
            this.dt_Erstelldatum.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.dt_Erstelldatum.Name = "dt_Erstelldatum";
            this.dt_Erstelldatum.Size = new System.Drawing.Size(148, 20);
            this.dt_Erstelldatum.TabIndex = 45;
            // 
            // tlp_Optionen
            // 
            this.tlp_Optionen.AutoSize = true;
            this.tlp_Optionen.ColumnCount = 2;
            this.tlp_Artikeldaten.SetColumnSpan(this.tlp_Optionen, 2);
            this.tlp_Optionen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_Optionen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_Optionen.Controls.Add(this.lbl_Einheit, 0, 5);
            this.tlp_Optionen.Controls.Add(this.lbl_VpeEinheit, 0, 6);
            this.tlp_Optionen.Controls.Add(this.lbl_Erloeskonto, 0, 7);
            this.tlp_Optionen.Controls.Add(this.cb_Einheit, 1, 5);
            this.tlp_Optionen.Controls.Add(this.cb_VpeEinheit, 1, 6);
            this.tlp_Optionen.Controls.Add(this.cb_Erloeskonto, 1, 7);
            this.tlp_Optionen.Controls.Add(this.cb_Aktiv, 0, 0);
            this.tlp_Optionen.Controls.Add(this.cb_AufPreisliste, 0, 1);
            this.tlp_Optionen.Controls.Add(this.cb_Top, 0, 2);
            this.tlp_Optionen.Controls.Add(this.cb_Neu, 0, 3);
            this.tlp_Optionen.Controls.Add(this.cb_Bestellbar, 0, 4);
            this.tlp_Optionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Optionen.Location = new System.Drawing.Point(584, 24);
            this.tlp_Optionen.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_Optionen.Name = "tlp_Optionen";
            this.tlp_Optionen.RowCount = 8;
            this.tlp_Artikeldaten.SetRowSpan(this.tlp_Optionen, 6);
            this.tlp_Optionen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_Optionen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_Optionen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_Optionen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_Optionen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_Optionen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_Optionen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_Optionen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_Optionen.Size = new System.Drawing.Size(201, 154);
            this.tlp_Optionen.TabIndex = 46;
            // 
            // lbl_Einheit
            // 
            this.lbl_Einheit.AutoSize = true;
            this.lbl_Einheit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Einheit.Location = new System.Drawing.Point(3, 85);
            this.lbl_Einheit.Name = "lbl_Einheit";
            this.lbl_Einheit.Size = new System.Drawing.Size(57, 23);
            this.lbl_Einheit.TabIndex = 5;
            this.lbl_Einheit.Text = "";
            this.lbl_Einheit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_VpeEinheit
            // 
            this.lbl_VpeEinheit.AutoSize = true;
            this.lbl_VpeEinheit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_VpeEinheit.Location = new System.Drawing.Point(3, 108);
            this.lbl_VpeEinheit.Name = "lbl_VpeEinheit";
            this.lbl_VpeEinheit.Size = new System.Drawing.Size(57, 23);
            this.lbl_VpeEinheit.TabIndex = 6;
            this.lbl_VpeEinheit.Text = "";
            this.lbl_VpeEinheit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Erloeskonto
            // 
            this.lbl_Erloeskonto.AutoSize = true;
            this.lbl_Erloeskonto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Erloeskonto.Location = new System.Drawing.Point(3, 131);
            this.lbl_Erloeskonto.Name = "lbl_Erloeskonto";
            this.lbl_Erloeskonto.Size = new System.Drawing.Size(57, 23);
            this.lbl_Erloeskonto.TabIndex = 7;
            this.lbl_Erloeskonto.Text = "";
            this.lbl_Erloeskonto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_Einheit
            // 
            this.cb_Einheit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_Einheit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Einheit.FormattingEnabled = true;
            this.cb_Einheit.Location = new System.Drawing.Point(66, 86);
            this.cb_Einheit.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.cb_Einheit.Name = "cb_Einheit";
            this.cb_Einheit.Size = new System.Drawing.Size(132, 21);
            this.cb_Einheit.TabIndex = 8;
            // 
            // cb_VpeEinheit
            // 
            this.cb_VpeEinheit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_VpeEinheit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_VpeEinheit.FormattingEnabled = true;
            this.cb_VpeEinheit.Location = new System.Drawing.Point(66, 109);
            this.cb_VpeEinheit.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.cb_VpeEinheit.Name = "cb_VpeEinheit";
            this.cb_VpeEinheit.Size = new System.Drawing.Size(132, 21);
            this.cb_VpeEinheit.TabIndex = 9;
            // 
            // cb_Erloeskonto
            // 
            this.cb_Erloeskonto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_Erloeskonto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Erloeskonto.FormattingEnabled = true;
            this.cb_Erloeskonto.Location = new System.Drawing.Point(66, 132);
            this.cb_Erloeskonto.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.cb_Erloeskonto.Name = "cb_Erloeskonto";
            this.cb_Erloeskonto.Size = new System.Drawing.Size(132, 21);
            this.cb_Erloeskonto.TabIndex = 10;
            // 
            // cb_Aktiv
            // 
            this.cb_Aktiv.AutoSize = true;
            this.cb_Aktiv.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tlp_Optionen.SetColumnSpan(this.cb_Aktiv, 2);
            this.cb_Aktiv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_Aktiv.Location = new System.Drawing.Point(3, 0);
            this.cb_Aktiv.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.cb_Aktiv.Name = "cb_Aktiv";
            this.cb_Aktiv.Size = new System.Drawing.Size(195, 17);
            this.cb_Aktiv.TabIndex = 0;
            this.cb_Aktiv.Text = "";
            this.cb_Aktiv.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_Aktiv.UseVisualStyleBackColor = true;
            // 
            // cb_AufPreisliste
            // 
            this.cb_AufPreisliste.AutoSize = true;
            this.cb_AufPreisliste.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tlp_Optionen.SetColumnSpan(this.cb_AufPreisliste, 2);
            this.cb_AufPreisliste.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_AufPreisliste.Location = new System.Drawing.Point(3, 17);
            this.cb_AufPreisliste.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.cb_AufPreisliste.Name = "cb_AufPreisliste";
            this.cb_AufPreisliste.Size = new System.Drawing.Size(195, 17);
            this.cb_AufPreisliste.TabIndex = 1;
            this.cb_AufPreisliste.Text = "";
            this.cb_AufPreisliste.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_AufPreisliste.UseVisualStyleBackColor = true;
            // 
            // cb_Top
            // 
            this.cb_Top.AutoSize = true;
            this.cb_Top.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tlp_Optionen.SetColumnSpan(this.cb_Top, 2);
            this.cb_Top.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_Top.Location = new System.Drawing.Point(3, 34);
            this.cb_Top.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.cb_Top.Name = "cb_Top";
            this.cb_Top.Size = new System.Drawing.Size(195, 17);
            this.cb_Top.TabIndex = 2;
            this.cb_Top.Text = "";
            this.cb_Top.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_Top.UseVisualStyleBackColor = true;
            // 
            // cb_Neu
            // 
            this.cb_Neu.AutoSize = true;
            this.cb_Neu.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tlp_Optionen.SetColumnSpan(this.cb_Neu, 2);
            this.cb_Neu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_Neu.Location = new System.Drawing.Point(3, 51);
            this.cb_Neu.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.cb_Neu.Name = "cb_Neu";
            this.cb_Neu.Size = new System.Drawing.Size(195, 17);
            this.cb_Neu.TabIndex = 3;
            this.cb_Neu.Text = "";
            this.cb_Neu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_Neu.UseVisualStyleBackColor = true;
            // 
            // cb_Bestellbar
            // 
            this.cb_Bestellbar.AutoSize = true;
            this.cb_Bestellbar.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tlp_Optionen.SetColumnSpan(this.cb_Bestellbar, 2);
            this.cb_Bestellbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_Bestellbar.Location = new System.Drawing.Point(3, 68);
            this.cb_Bestellbar.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.cb_Bestellbar.Name = "cb_Bestellbar";
            this.cb_Bestellbar.Size = new System.Drawing.Size(195, 17);
            this.cb_Bestellbar.TabIndex = 4;
            this.cb_Bestellbar.Text = "";
            this.cb_Bestellbar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_Bestellbar.UseVisualStyleBackColor = true;
            // 
            // tx_StandardNettoVK
            // 
            this.tlp_Artikeldaten.SetColumnSpan(this.tx_StandardNettoVK, 3);
            this.tx_StandardNettoVK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tx_StandardNettoVK.Location = new System.Drawing.Point(252, 77);
            this.tx_StandardNettoVK.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tx_StandardNettoVK.Name = "tx_StandardNettoVK";
            this.tx_StandardNettoVK.Size = new System.Drawing.Size(131, 20);
            this.tx_StandardNettoVK.TabIndex = 20;
            // 
            // tx_AmazonVK
            // 
            this.tlp_Artikeldaten.SetColumnSpan(this.tx_AmazonVK, 3);
            this.tx_AmazonVK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tx_AmazonVK.Location = new System.Drawing.Point(252, 128);
            this.tx_AmazonVK.Name = "tx_AmazonVK";
            this.tx_AmazonVK.Size = new System.Drawing.Size(131, 20);
            this.tx_AmazonVK.TabIndex = 22;
            // 
            // tlp_EKNetto
            // 
            this.tlp_EKNetto.ColumnCount = 2;
            this.tlp_Artikeldaten.SetColumnSpan(this.tlp_EKNetto, 3);
            this.tlp_EKNetto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_EKNetto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_EKNetto.Controls.Add(this.tx_EKNetto, 0, 0);
            this.tlp_EKNetto.Controls.Add(this.BtEKNetto, 1, 0);
            this.tlp_EKNetto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_EKNetto.Location = new System.Drawing.Point(249, 99);
            this.tlp_EKNetto.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_EKNetto.Name = "tlp_EKNetto";
            this.tlp_EKNetto.RowCount = 1;
            this.tlp_EKNetto.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_EKNetto.Size = new System.Drawing.Size(137, 26);
            this.tlp_EKNetto.TabIndex = 31;
            // 
            // tx_EKNetto
            // 
            this.tx_EKNetto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tx_EKNetto.Location = new System.Drawing.Point(3, 2);
            this.tx_EKNetto.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tx_EKNetto.Name = "tx_EKNetto";
            this.tx_EKNetto.Size = new System.Drawing.Size(93, 20);
            this.tx_EKNetto.TabIndex = 0;
            // 
            // BtEKNetto
            // 
            this.BtEKNetto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtEKNetto.Location = new System.Drawing.Point(102, 2);
            this.BtEKNetto.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtEKNetto.Name = "BtEKNetto";
            this.BtEKNetto.Size = new System.Drawing.Size(32, 22);
            this.BtEKNetto.TabIndex = 1;
            this.BtEKNetto.Text = "";
            this.BtEKNetto.UseVisualStyleBackColor = true;
            // 
            // cb_Steuerklasse
            // 
            this.tlp_Artikeldaten.SetColumnSpan(this.cb_Steuerklasse, 4);
            this.cb_Steuerklasse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_Steuerklasse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Steuerklasse.FormattingEnabled = true;
            this.cb_Steuerklasse.Location = new System.Drawing.Point(85, 153);
            this.cb_Steuerklasse.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cb_Steuerklasse.Name = "cb_Steuerklasse";
            this.cb_Steuerklasse.Size = new System.Drawing.Size(161, 21);
            this.cb_Steuerklasse.TabIndex = 13;
            // 
            // lbl_StandardNettoVK
            // 
            this.lbl_StandardNettoVK.AutoSize = true;
            this.tlp_Artikeldaten.SetColumnSpan(this.lbl_StandardNettoVK, 2);
            this.lbl_StandardNettoVK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_StandardNettoVK.Location = new System.Drawing.Point(173, 75);
            this.lbl_StandardNettoVK.Name = "lbl_StandardNettoVK";
            this.lbl_StandardNettoVK.Size = new System.Drawing.Size(73, 24);
            this.lbl_StandardNettoVK.TabIndex = 15;
            this.lbl_StandardNettoVK.Text = "";
            this.lbl_StandardNettoVK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_EKNetto
            // 
            this.lbl_EKNetto.AutoSize = true;
            this.tlp_Artikeldaten.SetColumnSpan(this.lbl_EKNetto, 2);
            this.lbl_EKNetto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_EKNetto.Location = new System.Drawing.Point(173, 99);
            this.lbl_EKNetto.Name = "lbl_EKNetto";
            this.lbl_EKNetto.Size = new System.Drawing.Size(73, 26);
            this.lbl_EKNetto.TabIndex = 16;
            this.lbl_EKNetto.Text = "";
            this.lbl_EKNetto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_AmazonVK
            // 
            this.lbl_AmazonVK.AutoSize = true;
            this.tlp_Artikeldaten.SetColumnSpan(this.lbl_AmazonVK, 2);
            this.lbl_AmazonVK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_AmazonVK.Location = new System.Drawing.Point(173, 125);
            this.lbl_AmazonVK.Name = "lbl_AmazonVK";
            this.lbl_AmazonVK.Size = new System.Drawing.Size(73, 26);
            this.lbl_AmazonVK.TabIndex = 17;
            this.lbl_AmazonVK.Text = "";
            this.lbl_AmazonVK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_Warengruppe
            // 
            this.tlp_Artikeldaten.SetColumnSpan(this.cb_Warengruppe, 4);
            this.cb_Warengruppe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_Warengruppe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Warengruppe.FormattingEnabled = true;
            this.cb_Warengruppe.Location = new System.Drawing.Point(414, 153);
            this.cb_Warengruppe.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cb_Warengruppe.Name = "cb_Warengruppe";
            this.cb_Warengruppe.Size = new System.Drawing.Size(167, 21);
            this.cb_Warengruppe.TabIndex = 41;
            // 
            // tx_Zusatz
            // 
            this.tx_Zusatz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tx_Zusatz.Location = new System.Drawing.Point(252, 153);
            this.tx_Zusatz.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tx_Zusatz.Name = "tx_Zusatz";
            this.tx_Zusatz.Size = new System.Drawing.Size(43, 20);
            this.tx_Zusatz.TabIndex = 18;
            // 
            // lbl_Warengruppe
            // 
            this.lbl_Warengruppe.AutoSize = true;
            this.tlp_Artikeldaten.SetColumnSpan(this.lbl_Warengruppe, 3);
            this.lbl_Warengruppe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Warengruppe.Location = new System.Drawing.Point(301, 151);
            this.lbl_Warengruppe.Name = "lbl_Warengruppe";
            this.lbl_Warengruppe.Size = new System.Drawing.Size(107, 27);
            this.lbl_Warengruppe.TabIndex = 40;
            this.lbl_Warengruppe.Text = "";
            this.lbl_Warengruppe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_EAN
            // 
            this.lbl_EAN.AutoSize = true;
            this.lbl_EAN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_EAN.Location = new System.Drawing.Point(203, 0);
            this.lbl_EAN.Name = "lbl_EAN";
            this.lbl_EAN.Size = new System.Drawing.Size(43, 24);
            this.lbl_EAN.TabIndex = 14;
            this.lbl_EAN.Text = "";
            this.lbl_EAN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tx_EAN
            // 
            this.tlp_Artikeldaten.SetColumnSpan(this.tx_EAN, 3);
            this.tx_EAN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tx_EAN.Location = new System.Drawing.Point(252, 2);
            this.tx_EAN.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tx_EAN.Name = "tx_EAN";
            this.tx_EAN.Size = new System.Drawing.Size(131, 20);
            this.tx_EAN.TabIndex = 19;
            // 
            // ErrorManager
            // 
            this.ErrorManager.ContainerControl = this;
            // 
            // ArtikelDatenControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.gb_Artikeldaten);
            this.Name = "ArtikelDatenControl";
            this.Size = new System.Drawing.Size(791, 223);
            this.gb_Artikeldaten.ResumeLayout(false);
            this.gb_Artikeldaten.PerformLayout();
            this.tlp_Artikeldaten.ResumeLayout(false);
            this.tlp_Artikeldaten.PerformLayout();
            this.tlp_Grundpreis.ResumeLayout(false);
            this.tlp_Grundpreis.PerformLayout();
            this.tlp_Optionen.ResumeLayout(false);
            this.tlp_Optionen.PerformLayout();
            this.tlp_EKNetto.ResumeLayout(false);
            this.tlp_EKNetto.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox gb_Artikeldaten;
        private System.Windows.Forms.TableLayoutPanel tlp_Artikeldaten;
        private System.Windows.Forms.Label lbl_Artikelnummer;
        private System.Windows.Forms.Label lbl_Hersteller;
        private System.Windows.Forms.Label lbl_Bezeichnung;
        private System.Windows.Forms.Label lbl_StandardBruttoVK;
        private System.Windows.Forms.Label lbl_UVP;
        private System.Windows.Forms.Label lbl_EbayVK;
        private System.Windows.Forms.Label lbl_Steuerklasse;
        private System.Windows.Forms.TextBox tx_Artikelnummer;
        private System.Windows.Forms.ComboBox cb_Hersteller;
        private System.Windows.Forms.ComboBox cb_Steuerklasse;
        private System.Windows.Forms.TextBox tx_Bezeichnung;
        private System.Windows.Forms.TextBox tx_StandardBruttoVK;
        private System.Windows.Forms.TextBox tx_UVP;
        private System.Windows.Forms.TextBox tx_EbayVK;
        private System.Windows.Forms.Label lbl_EAN;
        private System.Windows.Forms.Label lbl_StandardNettoVK;
        private System.Windows.Forms.Label lbl_EKNetto;
        private System.Windows.Forms.Label lbl_AmazonVK;
        private System.Windows.Forms.TextBox tx_Zusatz;
        private System.Windows.Forms.TextBox tx_EAN;
        private System.Windows.Forms.TextBox tx_StandardNettoVK;
        private System.Windows.Forms.TextBox tx_AmazonVK;
        private System.Windows.Forms.Button BtNextCode;
        private System.Windows.Forms.Button BtHersteller;
        private System.Windows.Forms.Label lbl_Artikelgewicht;
        private System.Windows.Forms.Label lbl_Grundpreis;
        private System.Windows.Forms.TableLayoutPanel tlp_Grundpreis;
        private System.Windows.Forms.CheckBox cb_GrundpreisAktiv;
        private System.Windows.Forms.TableLayoutPanel tlp_EKNetto;
        private System.Windows.Forms.TextBox tx_EKNetto;
        private System.Windows.Forms.Button BtEKNetto;
        private System.Windows.Forms.Label lbl_Versandgewicht;
        private System.Windows.Forms.TextBox tx_Artikelgewicht;
        private System.Windows.Forms.TextBox tx_Versandgewicht;
        private System.Windows.Forms.TextBox tx_VpeWert;
        private System.Windows.Forms.Label lbl_HAN;
        private System.Windows.Forms.TextBox tx_HAN;
        private System.Windows.Forms.Label lbl_Sortierung;
        private System.Windows.Forms.TextBox tx_Sortierung;
        private System.Windows.Forms.Label lbl_Warengruppe;
        private System.Windows.Forms.ComboBox cb_Warengruppe;
        private System.Windows.Forms.Label lbl_Erstelldatum;
        private System.Windows.Forms.DateTimePicker dt_Erstelldatum;
        private System.Windows.Forms.TableLayoutPanel tlp_Optionen;
        private System.Windows.Forms.CheckBox cb_Aktiv;
        private System.Windows.Forms.CheckBox cb_AufPreisliste;
        private System.Windows.Forms.CheckBox cb_Top;
        private System.Windows.Forms.CheckBox cb_Neu;
        private System.Windows.Forms.CheckBox cb_Bestellbar;
        private System.Windows.Forms.Label lbl_Einheit;
        private System.Windows.Forms.Label lbl_VpeEinheit;
        private System.Windows.Forms.Label lbl_Erloeskonto;
        private System.Windows.Forms.ComboBox cb_Einheit;
        private System.Windows.Forms.ComboBox cb_VpeEinheit;
        private System.Windows.Forms.ComboBox cb_Erloeskonto;
        private System.Windows.Forms.ErrorProvider ErrorManager;
    }
}
