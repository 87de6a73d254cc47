namespace melveFen.Forms.Beschaffung.Eingangsrechnung
{
    partial class Eingangsrechnung
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Eingangsrechnung));
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            panel1 = new System.Windows.Forms.Panel();
            cbBuchen = new System.Windows.Forms.CheckBox();
            dfDialogFooter = new privaNix.cylatroDialogFooter();
            panel2 = new System.Windows.Forms.Panel();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            cylatroGroupBox1 = new privaNix.cylatroGroupBox();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            cmbAnsprechpartner = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            lblTelefon = new privaNix.cylatroLabel();
            tbKundennummer = new System.Windows.Forms.TextBox();
            lblFax = new privaNix.cylatroLabel();
            tbMail = new System.Windows.Forms.TextBox();
            lblAnsprechpartner = new privaNix.cylatroLabel();
            tbMobil = new System.Windows.Forms.TextBox();
            lblMobil = new privaNix.cylatroLabel();
            tbFax = new System.Windows.Forms.TextBox();
            tbTelefon = new System.Windows.Forms.TextBox();
            lblMail = new privaNix.cylatroLabel();
            lblKundennummer = new privaNix.cylatroLabel();
            tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            cmbLand = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            lblLieferant = new privaNix.cylatroLabel();
            tbBundesland = new System.Windows.Forms.TextBox();
            lblLand = new privaNix.cylatroLabel();
            lblAdresszusatz = new privaNix.cylatroLabel();
            tbStrasse = new System.Windows.Forms.TextBox();
            lblStrasse = new privaNix.cylatroLabel();
            tbAdresszusatz = new System.Windows.Forms.TextBox();
            lblBundesland = new privaNix.cylatroLabel();
            lblPLZ = new privaNix.cylatroLabel();
            tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            btnLieferantSuchen = new System.Windows.Forms.Button();
            tbLieferant = new System.Windows.Forms.TextBox();
            tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            tbOrt = new System.Windows.Forms.TextBox();
            lblOrt = new privaNix.cylatroLabel();
            tbPLZ = new System.Windows.Forms.TextBox();
            cylatroGroupBox6 = new privaNix.cylatroGroupBox();
            tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            btnZeigePositionen = new System.Windows.Forms.Button();
            btnPositionenEntfernen = new System.Windows.Forms.Button();
            lbBestellungen = new System.Windows.Forms.ListBox();
            cylatroGroupBox2 = new privaNix.cylatroGroupBox();
            tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            lblFremdbelegnummer = new privaNix.cylatroLabel();
            tbFremdbelegnummer = new System.Windows.Forms.TextBox();
            lblDatum = new privaNix.cylatroLabel();
            lblEigeneRechnungsnummer = new privaNix.cylatroLabel();
            lblHinweise = new privaNix.cylatroLabel();
            tbEigeneRechnungsnummer = new System.Windows.Forms.TextBox();
            tbHinweise = new talteNor.MultilineTextBox();
            dtpBelegdatum = new System.Windows.Forms.DateTimePicker();
            cylatroGroupBox5 = new privaNix.cylatroGroupBox();
            btnSkonto = new privaNix.SplitButton(components);
            cmsSkonto = new System.Windows.Forms.ContextMenuStrip(components);
            tsmiNetto = new System.Windows.Forms.ToolStripMenuItem();
            tsmiBrutto = new System.Windows.Forms.ToolStripMenuItem();
            cbLieferantenwaehrung = new privaNix.cylatroCheckBox();
            rbSkontoProzent = new privaNix.cylatroRadioButton();
            rbSkontoBetrag = new privaNix.cylatroRadioButton();
            panel10 = new System.Windows.Forms.Panel();
            lblZusatzkosten = new privaNix.cylatroLabel();
            tbBruttoWert = new System.Windows.Forms.TextBox();
            tbZusatzkosten = new System.Windows.Forms.TextBox();
            tbNettoWert = new System.Windows.Forms.TextBox();
            lblBrutto = new privaNix.cylatroLabel();
            lblNetto = new privaNix.cylatroLabel();
            panel9 = new System.Windows.Forms.Panel();
            lvPositionsDetails = new talteNor.cylatroListViewEx.cylatroListViewEx();
            panel8 = new System.Windows.Forms.Panel();
            cbAutomatischVerteilen = new privaNix.cylatroCheckBox();
            lblVerteilung = new privaNix.cylatroLabel();
            btnKostenVerteilen = new System.Windows.Forms.Button();
            cmbVerteilung = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            cylatroGroupBox4 = new privaNix.cylatroGroupBox();
            panel5 = new System.Windows.Forms.Panel();
            cbNurGeliefertePositionenÜbernehmen = new System.Windows.Forms.CheckBox();
            btnBestellungSuchen = new System.Windows.Forms.Button();
            tbBestellnummer = new talteNor.cylatroTextBox();
            panel4 = new System.Windows.Forms.Panel();
            btnFreiposition = new System.Windows.Forms.Button();
            tbArtikel = new talteNor.cylatroTextBox();
            btnArtikelSuchen = new System.Windows.Forms.Button();
            panel3 = new System.Windows.Forms.Panel();
            btnDelete = new System.Windows.Forms.Button();
            btnDown = new System.Windows.Forms.Button();
            btnUp = new System.Windows.Forms.Button();
            cylatroGroupBox3 = new privaNix.cylatroGroupBox();
            btnFaktor = new System.Windows.Forms.Button();
            tbFaktor = new System.Windows.Forms.TextBox();
            txtStatus = new System.Windows.Forms.TextBox();
            dtpZahlungsziel = new System.Windows.Forms.DateTimePicker();
            lblZahlbarBis = new privaNix.cylatroLabel();
            lblStatus = new privaNix.cylatroLabel();
            btnKumulierenHelp = new System.Windows.Forms.Button();
            cbKumulieren = new System.Windows.Forms.CheckBox();
            cbFreigabe = new System.Windows.Forms.CheckBox();
            lvPositionen = new talteNor.cylatroListViewEx.cylatroListViewEx();
            cmsPositionen = new System.Windows.Forms.ContextMenuStrip(components);
            tsmiOpenArtikel = new System.Windows.Forms.ToolStripMenuItem();
            EingangsrechnungHeader = new WPF.DialogHeader.DialogHeader();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            tableLayoutPanel1.SuspendLayout();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            cylatroGroupBox1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel6.SuspendLayout();
            tableLayoutPanel7.SuspendLayout();
            tableLayoutPanel8.SuspendLayout();
            tableLayoutPanel9.SuspendLayout();
            cylatroGroupBox6.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            cylatroGroupBox2.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            cylatroGroupBox5.SuspendLayout();
            cmsSkonto.SuspendLayout();
            panel10.SuspendLayout();
            panel9.SuspendLayout();
            panel8.SuspendLayout();
            cylatroGroupBox4.SuspendLayout();
            panel5.SuspendLayout();
            panel4.SuspendLayout();
            panel3.SuspendLayout();
            cylatroGroupBox3.SuspendLayout();
            cmsPositionen.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(panel1, 0, 2);
            tableLayoutPanel1.Controls.Add(panel2, 0, 1);
            tableLayoutPanel1.Controls.Add(EingangsrechnungHeader, 0, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            tableLayoutPanel1.Size = new System.Drawing.Size(1256, 823);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            panel1.Controls.Add(cbBuchen);
            panel1.Controls.Add(dfDialogFooter);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(4, 775);
            panel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(1248, 44);
            panel1.TabIndex = 1;
            // 
            // cbBuchen
            // 
            cbBuchen.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            cbBuchen.AutoSize = true;
            cbBuchen.Location = new System.Drawing.Point(888, 14);
            cbBuchen.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            cbBuchen.Name = "cbBuchen";
            cbBuchen.Size = new System.Drawing.Size(99, 21);
            cbBuchen.TabIndex = 29;
            cbBuchen.Text = "&Verbuchen";
            cbBuchen.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            toolTip1.SetToolTip(cbBuchen, "Durch Verbuchen der Eingangsrechnung werden der ØEK der Artikel neu berechnet");
            cbBuchen.UseVisualStyleBackColor = true;
            // 
            // dfDialogFooter
            // 
            dfDialogFooter.BackColor = System.Drawing.SystemColors.Control;
            dfDialogFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            dfDialogFooter.Location = new System.Drawing.Point(0, 0);
            dfDialogFooter.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            dfDialogFooter.Name = "dfDialogFooter";
            dfDialogFooter.Size = new System.Drawing.Size(1248, 44);
            dfDialogFooter.TabIndex = 0;
            dfDialogFooter.Text = "cylatroDialogFooter1";
            dfDialogFooter.ClickedOK += cylatroDialogFooter1_ClickedOK;
            dfDialogFooter.ClickedCancel += cylatroDialogFooter1_ClickedCancel;
            // 
            // panel2
            // 
            panel2.Controls.Add(tableLayoutPanel3);
            panel2.Controls.Add(cylatroGroupBox5);
            panel2.Controls.Add(cylatroGroupBox4);
            panel2.Controls.Add(cylatroGroupBox3);
            panel2.Controls.Add(lvPositionen);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(4, 66);
            panel2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(1248, 701);
            panel2.TabIndex = 2;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tableLayoutPanel3.ColumnCount = 3;
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 227F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            tableLayoutPanel3.Controls.Add(cylatroGroupBox1, 0, 0);
            tableLayoutPanel3.Controls.Add(cylatroGroupBox6, 1, 0);
            tableLayoutPanel3.Controls.Add(cylatroGroupBox2, 2, 0);
            tableLayoutPanel3.Location = new System.Drawing.Point(5, 1);
            tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 1;
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel3.Size = new System.Drawing.Size(1231, 212);
            tableLayoutPanel3.TabIndex = 25;
            // 
            // cylatroGroupBox1
            // 
            cylatroGroupBox1.Controls.Add(tableLayoutPanel2);
            cylatroGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            cylatroGroupBox1.Location = new System.Drawing.Point(4, 4);
            cylatroGroupBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            cylatroGroupBox1.Name = "cylatroGroupBox1";
            cylatroGroupBox1.OverlayBackColor = System.Drawing.Color.Black;
            cylatroGroupBox1.OverlayOpacity = 50;
            cylatroGroupBox1.OverlayVisible = false;
            cylatroGroupBox1.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            cylatroGroupBox1.Size = new System.Drawing.Size(694, 204);
            cylatroGroupBox1.TabIndex = 0;
            cylatroGroupBox1.TabStop = false;
            cylatroGroupBox1.Text = "Adresse";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel2.Controls.Add(tableLayoutPanel6, 1, 0);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel7, 0, 0);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(4, 20);
            tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new System.Drawing.Size(686, 180);
            tableLayoutPanel2.TabIndex = 1;
            // 
            // tableLayoutPanel6
            // 
            tableLayoutPanel6.ColumnCount = 2;
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel6.Controls.Add(cmbAnsprechpartner, 1, 5);
            tableLayoutPanel6.Controls.Add(lblTelefon, 0, 0);
            tableLayoutPanel6.Controls.Add(tbKundennummer, 1, 4);
            tableLayoutPanel6.Controls.Add(lblFax, 0, 1);
            tableLayoutPanel6.Controls.Add(tbMail, 1, 3);
            tableLayoutPanel6.Controls.Add(lblAnsprechpartner, 0, 5);
            tableLayoutPanel6.Controls.Add(tbMobil, 1, 2);
            tableLayoutPanel6.Controls.Add(lblMobil, 0, 2);
            tableLayoutPanel6.Controls.Add(tbFax, 1, 1);
            tableLayoutPanel6.Controls.Add(tbTelefon, 1, 0);
            tableLayoutPanel6.Controls.Add(lblMail, 0, 3);
            tableLayoutPanel6.Controls.Add(lblKundennummer, 0, 4);
            tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel6.Location = new System.Drawing.Point(346, 3);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            tableLayoutPanel6.RowCount = 6;
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel6.Size = new System.Drawing.Size(337, 174);
            tableLayoutPanel6.TabIndex = 3;
            // 
            // cmbAnsprechpartner
            // 
            cmbAnsprechpartner.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cmbAnsprechpartner.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            cmbAnsprechpartner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbAnsprechpartner.FormattingEnabled = true;
            cmbAnsprechpartner.ItemHeight = 19;
            cmbAnsprechpartner.ListViewEx = null;
            cmbAnsprechpartner.Location = new System.Drawing.Point(128, 137);
            cmbAnsprechpartner.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            cmbAnsprechpartner.Name = "cmbAnsprechpartner";
            cmbAnsprechpartner.Size = new System.Drawing.Size(207, 25);
            cmbAnsprechpartner.TabIndex = 30;
            cmbAnsprechpartner.SelectedIndexChanged += cmbAnsprechpartner_SelectedIndexChanged;
            // 
            // lblTelefon
            // 
            lblTelefon.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblTelefon.AutoSize = true;
            lblTelefon.BorderColor = System.Drawing.Color.Transparent;
            lblTelefon.BorderWidth = 0;
            lblTelefon.ForeColor = System.Drawing.Color.Black;
            lblTelefon.FromColor = System.Drawing.Color.Transparent;
            lblTelefon.Location = new System.Drawing.Point(4, 0);
            lblTelefon.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblTelefon.Name = "lblTelefon";
            lblTelefon.OrangeBox = false;
            lblTelefon.Size = new System.Drawing.Size(118, 17);
            lblTelefon.TabIndex = 5;
            lblTelefon.Text = "Telefon:";
            lblTelefon.ToColor = System.Drawing.Color.Transparent;
            // 
            // tbKundennummer
            // 
            tbKundennummer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tbKundennummer.Location = new System.Drawing.Point(128, 110);
            tbKundennummer.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            tbKundennummer.Name = "tbKundennummer";
            tbKundennummer.ReadOnly = true;
            tbKundennummer.Size = new System.Drawing.Size(207, 23);
            tbKundennummer.TabIndex = 18;
            // 
            // lblFax
            // 
            lblFax.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblFax.AutoSize = true;
            lblFax.BorderColor = System.Drawing.Color.Transparent;
            lblFax.BorderWidth = 0;
            lblFax.ForeColor = System.Drawing.Color.Black;
            lblFax.FromColor = System.Drawing.Color.Transparent;
            lblFax.Location = new System.Drawing.Point(4, 27);
            lblFax.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblFax.Name = "lblFax";
            lblFax.OrangeBox = false;
            lblFax.Size = new System.Drawing.Size(118, 17);
            lblFax.TabIndex = 28;
            lblFax.Text = "Fax:";
            lblFax.ToColor = System.Drawing.Color.Transparent;
            // 
            // tbMail
            // 
            tbMail.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tbMail.Location = new System.Drawing.Point(128, 83);
            tbMail.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            tbMail.Name = "tbMail";
            tbMail.Size = new System.Drawing.Size(207, 23);
            tbMail.TabIndex = 17;
            // 
            // lblAnsprechpartner
            // 
            lblAnsprechpartner.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblAnsprechpartner.AutoSize = true;
            lblAnsprechpartner.BorderColor = System.Drawing.Color.Transparent;
            lblAnsprechpartner.BorderWidth = 0;
            lblAnsprechpartner.ForeColor = System.Drawing.Color.Black;
            lblAnsprechpartner.FromColor = System.Drawing.Color.Transparent;
            lblAnsprechpartner.Location = new System.Drawing.Point(4, 135);
            lblAnsprechpartner.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblAnsprechpartner.Name = "lblAnsprechpartner";
            lblAnsprechpartner.OrangeBox = false;
            lblAnsprechpartner.Size = new System.Drawing.Size(118, 17);
            lblAnsprechpartner.TabIndex = 31;
            lblAnsprechpartner.Text = "Ansprechpartner:";
            lblAnsprechpartner.ToColor = System.Drawing.Color.Transparent;
            // 
            // tbMobil
            // 
            tbMobil.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tbMobil.Location = new System.Drawing.Point(128, 56);
            tbMobil.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            tbMobil.Name = "tbMobil";
            tbMobil.Size = new System.Drawing.Size(207, 23);
            tbMobil.TabIndex = 16;
            // 
            // lblMobil
            // 
            lblMobil.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblMobil.AutoSize = true;
            lblMobil.BorderColor = System.Drawing.Color.Transparent;
            lblMobil.BorderWidth = 0;
            lblMobil.ForeColor = System.Drawing.Color.Black;
            lblMobil.FromColor = System.Drawing.Color.Transparent;
            lblMobil.Location = new System.Drawing.Point(4, 54);
            lblMobil.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblMobil.Name = "lblMobil";
            lblMobil.OrangeBox = false;
            lblMobil.Size = new System.Drawing.Size(118, 17);
            lblMobil.TabIndex = 18;
            lblMobil.Text = "Mobil:";
            lblMobil.ToColor = System.Drawing.Color.Transparent;
            // 
            // tbFax
            // 
            tbFax.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tbFax.Location = new System.Drawing.Point(128, 29);
            tbFax.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            tbFax.Name = "tbFax";
            tbFax.Size = new System.Drawing.Size(207, 23);
            tbFax.TabIndex = 15;
            // 
            // tbTelefon
            // 
            tbTelefon.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tbTelefon.Location = new System.Drawing.Point(128, 2);
            tbTelefon.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            tbTelefon.Name = "tbTelefon";
            tbTelefon.Size = new System.Drawing.Size(207, 23);
            tbTelefon.TabIndex = 14;
            // 
            // lblMail
            // 
            lblMail.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblMail.AutoSize = true;
            lblMail.BorderColor = System.Drawing.Color.Transparent;
            lblMail.BorderWidth = 0;
            lblMail.ForeColor = System.Drawing.Color.Black;
            lblMail.FromColor = System.Drawing.Color.Transparent;
            lblMail.Location = new System.Drawing.Point(4, 81);
            lblMail.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblMail.Name = "lblMail";
            lblMail.OrangeBox = false;
            lblMail.Size = new System.Drawing.Size(118, 17);
            lblMail.TabIndex = 19;
            lblMail.Text = "E-Mail:";
            lblMail.ToColor = System.Drawing.Color.Transparent;
            // 
            // lblKundennummer
            // 
            lblKundennummer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblKundennummer.AutoSize = true;
            lblKundennummer.BorderColor = System.Drawing.Color.Transparent;
            lblKundennummer.BorderWidth = 0;
            lblKundennummer.ForeColor = System.Drawing.Color.Black;
            lblKundennummer.FromColor = System.Drawing.Color.Transparent;
            lblKundennummer.Location = new System.Drawing.Point(4, 108);
            lblKundennummer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblKundennummer.Name = "lblKundennummer";
            lblKundennummer.OrangeBox = false;
            lblKundennummer.Size = new System.Drawing.Size(118, 17);
            lblKundennummer.TabIndex = 15;
            lblKundennummer.Text = "Eigene Kd.-Nr.:";
            lblKundennummer.ToColor = System.Drawing.Color.Transparent;
            // 
            // tableLayoutPanel7
            // 
            tableLayoutPanel7.ColumnCount = 2;
            tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel7.Controls.Add(cmbLand, 1, 5);
            tableLayoutPanel7.Controls.Add(lblLieferant, 0, 0);
            tableLayoutPanel7.Controls.Add(tbBundesland, 1, 4);
            tableLayoutPanel7.Controls.Add(lblLand, 0, 5);
            tableLayoutPanel7.Controls.Add(lblAdresszusatz, 0, 1);
            tableLayoutPanel7.Controls.Add(tbStrasse, 1, 2);
            tableLayoutPanel7.Controls.Add(lblStrasse, 0, 2);
            tableLayoutPanel7.Controls.Add(tbAdresszusatz, 1, 1);
            tableLayoutPanel7.Controls.Add(lblBundesland, 0, 4);
            tableLayoutPanel7.Controls.Add(lblPLZ, 0, 3);
            tableLayoutPanel7.Controls.Add(tableLayoutPanel8, 1, 0);
            tableLayoutPanel7.Controls.Add(tableLayoutPanel9, 1, 3);
            tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel7.Location = new System.Drawing.Point(3, 3);
            tableLayoutPanel7.Name = "tableLayoutPanel7";
            tableLayoutPanel7.RowCount = 6;
            tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel7.Size = new System.Drawing.Size(337, 174);
            tableLayoutPanel7.TabIndex = 4;
            // 
            // cmbLand
            // 
            cmbLand.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbLand.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            cmbLand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbLand.FormattingEnabled = true;
            cmbLand.ItemHeight = 17;
            cmbLand.ListViewEx = null;
            cmbLand.Location = new System.Drawing.Point(107, 139);
            cmbLand.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            cmbLand.Name = "cmbLand";
            cmbLand.Size = new System.Drawing.Size(228, 23);
            cmbLand.TabIndex = 19;
            // 
            // lblLieferant
            // 
            lblLieferant.AutoSize = true;
            lblLieferant.BorderColor = System.Drawing.Color.Transparent;
            lblLieferant.BorderWidth = 0;
            lblLieferant.ForeColor = System.Drawing.Color.Black;
            lblLieferant.FromColor = System.Drawing.Color.Transparent;
            lblLieferant.Location = new System.Drawing.Point(4, 0);
            lblLieferant.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblLieferant.Name = "lblLieferant";
            lblLieferant.OrangeBox = false;
            lblLieferant.Size = new System.Drawing.Size(68, 17);
            lblLieferant.TabIndex = 1;
            lblLieferant.Text = "Lieferant:";
            lblLieferant.ToColor = System.Drawing.Color.Transparent;
            // 
            // tbBundesland
            // 
            tbBundesland.Dock = System.Windows.Forms.DockStyle.Fill;
            tbBundesland.Location = new System.Drawing.Point(107, 112);
            tbBundesland.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            tbBundesland.Name = "tbBundesland";
            tbBundesland.Size = new System.Drawing.Size(228, 23);
            tbBundesland.TabIndex = 13;
            // 
            // lblLand
            // 
            lblLand.AutoSize = true;
            lblLand.BorderColor = System.Drawing.Color.Transparent;
            lblLand.BorderWidth = 0;
            lblLand.ForeColor = System.Drawing.Color.Black;
            lblLand.FromColor = System.Drawing.Color.Transparent;
            lblLand.Location = new System.Drawing.Point(4, 137);
            lblLand.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblLand.Name = "lblLand";
            lblLand.OrangeBox = false;
            lblLand.Size = new System.Drawing.Size(44, 17);
            lblLand.TabIndex = 18;
            lblLand.Text = "Land:";
            lblLand.ToColor = System.Drawing.Color.Transparent;
            // 
            // lblAdresszusatz
            // 
            lblAdresszusatz.AutoSize = true;
            lblAdresszusatz.BorderColor = System.Drawing.Color.Transparent;
            lblAdresszusatz.BorderWidth = 0;
            lblAdresszusatz.ForeColor = System.Drawing.Color.Black;
            lblAdresszusatz.FromColor = System.Drawing.Color.Transparent;
            lblAdresszusatz.Location = new System.Drawing.Point(4, 28);
            lblAdresszusatz.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblAdresszusatz.Name = "lblAdresszusatz";
            lblAdresszusatz.OrangeBox = false;
            lblAdresszusatz.Size = new System.Drawing.Size(97, 17);
            lblAdresszusatz.TabIndex = 4;
            lblAdresszusatz.Text = "Adresszusatz:";
            lblAdresszusatz.ToColor = System.Drawing.Color.Transparent;
            // 
            // tbStrasse
            // 
            tbStrasse.Dock = System.Windows.Forms.DockStyle.Fill;
            tbStrasse.Location = new System.Drawing.Point(107, 57);
            tbStrasse.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            tbStrasse.Name = "tbStrasse";
            tbStrasse.Size = new System.Drawing.Size(228, 23);
            tbStrasse.TabIndex = 7;
            // 
            // lblStrasse
            // 
            lblStrasse.AutoSize = true;
            lblStrasse.BorderColor = System.Drawing.Color.Transparent;
            lblStrasse.BorderWidth = 0;
            lblStrasse.ForeColor = System.Drawing.Color.Black;
            lblStrasse.FromColor = System.Drawing.Color.Transparent;
            lblStrasse.Location = new System.Drawing.Point(4, 55);
            lblStrasse.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblStrasse.Name = "lblStrasse";
            lblStrasse.OrangeBox = false;
            lblStrasse.Size = new System.Drawing.Size(55, 17);
            lblStrasse.TabIndex = 6;
            lblStrasse.Text = "Straße:";
            lblStrasse.ToColor = System.Drawing.Color.Transparent;
            // 
            // tbAdresszusatz
            // 
            tbAdresszusatz.Dock = System.Windows.Forms.DockStyle.Fill;
            tbAdresszusatz.Location = new System.Drawing.Point(107, 30);
            tbAdresszusatz.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            tbAdresszusatz.Name = "tbAdresszusatz";
            tbAdresszusatz.Size = new System.Drawing.Size(228, 23);
            tbAdresszusatz.TabIndex = 5;
            // 
            // lblBundesland
            // 
            lblBundesland.AutoSize = true;
            lblBundesland.BorderColor = System.Drawing.Color.Transparent;
            lblBundesland.BorderWidth = 0;
            lblBundesland.ForeColor = System.Drawing.Color.Black;
            lblBundesland.FromColor = System.Drawing.Color.Transparent;
            lblBundesland.Location = new System.Drawing.Point(4, 110);
            lblBundesland.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblBundesland.Name = "lblBundesland";
            lblBundesland.OrangeBox = false;
            lblBundesland.Size = new System.Drawing.Size(87, 17);
            lblBundesland.TabIndex = 17;
            lblBundesland.Text = "Bundesland:";
            lblBundesland.ToColor = System.Drawing.Color.Transparent;
            // 
            // lblPLZ
            // 
            lblPLZ.AutoSize = true;
            lblPLZ.BorderColor = System.Drawing.Color.Transparent;
            lblPLZ.BorderWidth = 0;
            lblPLZ.ForeColor = System.Drawing.Color.Black;
            lblPLZ.FromColor = System.Drawing.Color.Transparent;
            lblPLZ.Location = new System.Drawing.Point(4, 82);
            lblPLZ.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblPLZ.Name = "lblPLZ";
            lblPLZ.OrangeBox = false;
            lblPLZ.Size = new System.Drawing.Size(38, 17);
            lblPLZ.TabIndex = 8;
            lblPLZ.Text = "PLZ:";
            lblPLZ.ToColor = System.Drawing.Color.Transparent;
            // 
            // tableLayoutPanel8
            // 
            tableLayoutPanel8.ColumnCount = 2;
            tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel8.Controls.Add(btnLieferantSuchen, 1, 0);
            tableLayoutPanel8.Controls.Add(tbLieferant, 0, 0);
            tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel8.Location = new System.Drawing.Point(105, 0);
            tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            tableLayoutPanel8.Name = "tableLayoutPanel8";
            tableLayoutPanel8.RowCount = 1;
            tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel8.Size = new System.Drawing.Size(232, 28);
            tableLayoutPanel8.TabIndex = 20;
            // 
            // btnLieferantSuchen
            // 
            btnLieferantSuchen.Location = new System.Drawing.Point(187, 2);
            btnLieferantSuchen.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            btnLieferantSuchen.Name = "btnLieferantSuchen";
            btnLieferantSuchen.Size = new System.Drawing.Size(43, 24);
            btnLieferantSuchen.TabIndex = 3;
            btnLieferantSuchen.Text = "...";
            btnLieferantSuchen.UseVisualStyleBackColor = true;
            btnLieferantSuchen.Click += btnLieferantSuchen_Click;
            // 
            // tbLieferant
            // 
            tbLieferant.Dock = System.Windows.Forms.DockStyle.Fill;
            tbLieferant.Location = new System.Drawing.Point(2, 2);
            tbLieferant.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            tbLieferant.Name = "tbLieferant";
            tbLieferant.Size = new System.Drawing.Size(181, 23);
            tbLieferant.TabIndex = 2;
            // 
            // tableLayoutPanel9
            // 
            tableLayoutPanel9.ColumnCount = 3;
            tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            tableLayoutPanel9.Controls.Add(tbOrt, 2, 0);
            tableLayoutPanel9.Controls.Add(lblOrt, 1, 0);
            tableLayoutPanel9.Controls.Add(tbPLZ, 0, 0);
            tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel9.Location = new System.Drawing.Point(105, 82);
            tableLayoutPanel9.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            tableLayoutPanel9.Name = "tableLayoutPanel9";
            tableLayoutPanel9.RowCount = 1;
            tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel9.Size = new System.Drawing.Size(232, 28);
            tableLayoutPanel9.TabIndex = 21;
            // 
            // tbOrt
            // 
            tbOrt.Dock = System.Windows.Forms.DockStyle.Fill;
            tbOrt.Location = new System.Drawing.Point(99, 2);
            tbOrt.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            tbOrt.Name = "tbOrt";
            tbOrt.Size = new System.Drawing.Size(131, 23);
            tbOrt.TabIndex = 11;
            // 
            // lblOrt
            // 
            lblOrt.AutoSize = true;
            lblOrt.BorderColor = System.Drawing.Color.Transparent;
            lblOrt.BorderWidth = 0;
            lblOrt.ForeColor = System.Drawing.Color.Black;
            lblOrt.FromColor = System.Drawing.Color.Transparent;
            lblOrt.Location = new System.Drawing.Point(61, 0);
            lblOrt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblOrt.Name = "lblOrt";
            lblOrt.OrangeBox = false;
            lblOrt.Size = new System.Drawing.Size(32, 17);
            lblOrt.TabIndex = 10;
            lblOrt.Text = "Ort:";
            lblOrt.ToColor = System.Drawing.Color.Transparent;
            // 
            // tbPLZ
            // 
            tbPLZ.Dock = System.Windows.Forms.DockStyle.Fill;
            tbPLZ.Location = new System.Drawing.Point(2, 2);
            tbPLZ.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            tbPLZ.Name = "tbPLZ";
            tbPLZ.Size = new System.Drawing.Size(53, 23);
            tbPLZ.TabIndex = 9;
            // 
            // cylatroGroupBox6
            // 
            cylatroGroupBox6.Controls.Add(tableLayoutPanel4);
            cylatroGroupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            cylatroGroupBox6.Location = new System.Drawing.Point(706, 4);
            cylatroGroupBox6.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            cylatroGroupBox6.Name = "cylatroGroupBox6";
            cylatroGroupBox6.OverlayBackColor = System.Drawing.Color.Black;
            cylatroGroupBox6.OverlayOpacity = 50;
            cylatroGroupBox6.OverlayVisible = false;
            cylatroGroupBox6.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            cylatroGroupBox6.Size = new System.Drawing.Size(219, 204);
            cylatroGroupBox6.TabIndex = 24;
            cylatroGroupBox6.TabStop = false;
            cylatroGroupBox6.Text = "Enthaltene Bestellungen";
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.ColumnCount = 1;
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel4.Controls.Add(btnZeigePositionen, 0, 1);
            tableLayoutPanel4.Controls.Add(btnPositionenEntfernen, 0, 2);
            tableLayoutPanel4.Controls.Add(lbBestellungen, 0, 0);
            tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel4.Location = new System.Drawing.Point(4, 20);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 3;
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel4.Size = new System.Drawing.Size(211, 180);
            tableLayoutPanel4.TabIndex = 2;
            // 
            // btnZeigePositionen
            // 
            btnZeigePositionen.Location = new System.Drawing.Point(4, 112);
            btnZeigePositionen.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            btnZeigePositionen.Name = "btnZeigePositionen";
            btnZeigePositionen.Size = new System.Drawing.Size(203, 28);
            btnZeigePositionen.TabIndex = 0;
            btnZeigePositionen.Text = "Zeige Positionen";
            btnZeigePositionen.UseVisualStyleBackColor = true;
            btnZeigePositionen.Click += btnZeigePositionen_Click;
            // 
            // btnPositionenEntfernen
            // 
            btnPositionenEntfernen.Location = new System.Drawing.Point(4, 148);
            btnPositionenEntfernen.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            btnPositionenEntfernen.Name = "btnPositionenEntfernen";
            btnPositionenEntfernen.Size = new System.Drawing.Size(203, 28);
            btnPositionenEntfernen.TabIndex = 1;
            btnPositionenEntfernen.Text = "Entfernen";
            btnPositionenEntfernen.UseVisualStyleBackColor = true;
            btnPositionenEntfernen.Click += btnPositionenEntfernen_Click;
            // 
            // lbBestellungen
            // 
            lbBestellungen.FormattingEnabled = true;
            lbBestellungen.ItemHeight = 16;
            lbBestellungen.Location = new System.Drawing.Point(4, 4);
            lbBestellungen.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lbBestellungen.Name = "lbBestellungen";
            lbBestellungen.Size = new System.Drawing.Size(201, 100);
            lbBestellungen.TabIndex = 3;
            lbBestellungen.MouseDoubleClick += lbBestellungen_MouseDoubleClick;
            // 
            // cylatroGroupBox2
            // 
            cylatroGroupBox2.Controls.Add(tableLayoutPanel5);
            cylatroGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            cylatroGroupBox2.Location = new System.Drawing.Point(933, 4);
            cylatroGroupBox2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            cylatroGroupBox2.Name = "cylatroGroupBox2";
            cylatroGroupBox2.OverlayBackColor = System.Drawing.Color.Black;
            cylatroGroupBox2.OverlayOpacity = 50;
            cylatroGroupBox2.OverlayVisible = false;
            cylatroGroupBox2.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            cylatroGroupBox2.Size = new System.Drawing.Size(294, 204);
            cylatroGroupBox2.TabIndex = 1;
            cylatroGroupBox2.TabStop = false;
            cylatroGroupBox2.Text = "Rechnungsdaten";
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.ColumnCount = 2;
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel5.Controls.Add(lblFremdbelegnummer, 0, 0);
            tableLayoutPanel5.Controls.Add(tbFremdbelegnummer, 1, 0);
            tableLayoutPanel5.Controls.Add(lblDatum, 0, 2);
            tableLayoutPanel5.Controls.Add(lblEigeneRechnungsnummer, 0, 1);
            tableLayoutPanel5.Controls.Add(lblHinweise, 0, 3);
            tableLayoutPanel5.Controls.Add(tbEigeneRechnungsnummer, 1, 1);
            tableLayoutPanel5.Controls.Add(tbHinweise, 1, 3);
            tableLayoutPanel5.Controls.Add(dtpBelegdatum, 1, 2);
            tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel5.Location = new System.Drawing.Point(4, 20);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 4;
            tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel5.Size = new System.Drawing.Size(286, 180);
            tableLayoutPanel5.TabIndex = 25;
            // 
            // lblFremdbelegnummer
            // 
            lblFremdbelegnummer.AutoSize = true;
            lblFremdbelegnummer.BorderColor = System.Drawing.Color.Transparent;
            lblFremdbelegnummer.BorderWidth = 0;
            lblFremdbelegnummer.ForeColor = System.Drawing.Color.Black;
            lblFremdbelegnummer.FromColor = System.Drawing.Color.Transparent;
            lblFremdbelegnummer.Location = new System.Drawing.Point(4, 0);
            lblFremdbelegnummer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblFremdbelegnummer.Name = "lblFremdbelegnummer";
            lblFremdbelegnummer.OrangeBox = false;
            lblFremdbelegnummer.Size = new System.Drawing.Size(138, 17);
            lblFremdbelegnummer.TabIndex = 2;
            lblFremdbelegnummer.Text = "Fremdbelegnummer:";
            lblFremdbelegnummer.ToColor = System.Drawing.Color.Transparent;
            // 
            // tbFremdbelegnummer
            // 
            tbFremdbelegnummer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tbFremdbelegnummer.Location = new System.Drawing.Point(195, 4);
            tbFremdbelegnummer.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tbFremdbelegnummer.Name = "tbFremdbelegnummer";
            tbFremdbelegnummer.Size = new System.Drawing.Size(87, 23);
            tbFremdbelegnummer.TabIndex = 20;
            // 
            // lblDatum
            // 
            lblDatum.AutoSize = true;
            lblDatum.BorderColor = System.Drawing.Color.Transparent;
            lblDatum.BorderWidth = 0;
            lblDatum.ForeColor = System.Drawing.Color.Black;
            lblDatum.FromColor = System.Drawing.Color.Transparent;
            lblDatum.Location = new System.Drawing.Point(4, 62);
            lblDatum.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDatum.Name = "lblDatum";
            lblDatum.OrangeBox = false;
            lblDatum.Size = new System.Drawing.Size(87, 17);
            lblDatum.TabIndex = 4;
            lblDatum.Text = "Belegdatum:";
            lblDatum.ToColor = System.Drawing.Color.Transparent;
            // 
            // lblEigeneRechnungsnummer
            // 
            lblEigeneRechnungsnummer.AutoSize = true;
            lblEigeneRechnungsnummer.BorderColor = System.Drawing.Color.Transparent;
            lblEigeneRechnungsnummer.BorderWidth = 0;
            lblEigeneRechnungsnummer.ForeColor = System.Drawing.Color.Black;
            lblEigeneRechnungsnummer.FromColor = System.Drawing.Color.Transparent;
            lblEigeneRechnungsnummer.Location = new System.Drawing.Point(4, 31);
            lblEigeneRechnungsnummer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblEigeneRechnungsnummer.Name = "lblEigeneRechnungsnummer";
            lblEigeneRechnungsnummer.OrangeBox = false;
            lblEigeneRechnungsnummer.Size = new System.Drawing.Size(183, 17);
            lblEigeneRechnungsnummer.TabIndex = 3;
            lblEigeneRechnungsnummer.Text = "Eigene Rechnungsnummer:";
            lblEigeneRechnungsnummer.ToColor = System.Drawing.Color.Transparent;
            // 
            // lblHinweise
            // 
            lblHinweise.AutoSize = true;
            lblHinweise.BorderColor = System.Drawing.Color.Transparent;
            lblHinweise.BorderWidth = 0;
            lblHinweise.ForeColor = System.Drawing.Color.Black;
            lblHinweise.FromColor = System.Drawing.Color.Transparent;
            lblHinweise.Location = new System.Drawing.Point(4, 93);
            lblHinweise.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblHinweise.Name = "lblHinweise";
            lblHinweise.OrangeBox = false;
            lblHinweise.Size = new System.Drawing.Size(68, 17);
            lblHinweise.TabIndex = 12;
            lblHinweise.Text = "Hinweise:";
            lblHinweise.ToColor = System.Drawing.Color.Transparent;
            // 
            // tbEigeneRechnungsnummer
            // 
            tbEigeneRechnungsnummer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tbEigeneRechnungsnummer.Location = new System.Drawing.Point(195, 35);
            tbEigeneRechnungsnummer.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tbEigeneRechnungsnummer.Name = "tbEigeneRechnungsnummer";
            tbEigeneRechnungsnummer.ReadOnly = true;
            tbEigeneRechnungsnummer.Size = new System.Drawing.Size(87, 23);
            tbEigeneRechnungsnummer.TabIndex = 21;
            // 
            // tbHinweise
            // 
            tbHinweise.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tbHinweise.Location = new System.Drawing.Point(195, 97);
            tbHinweise.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tbHinweise.MaxLength = 65536;
            tbHinweise.Multiline = true;
            tbHinweise.Name = "tbHinweise";
            tbHinweise.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            tbHinweise.Size = new System.Drawing.Size(87, 78);
            tbHinweise.TabIndex = 23;
            // 
            // dtpBelegdatum
            // 
            dtpBelegdatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpBelegdatum.Location = new System.Drawing.Point(195, 66);
            dtpBelegdatum.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            dtpBelegdatum.Name = "dtpBelegdatum";
            dtpBelegdatum.Size = new System.Drawing.Size(87, 23);
            dtpBelegdatum.TabIndex = 24;
            // 
            // cylatroGroupBox5
            // 
            cylatroGroupBox5.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cylatroGroupBox5.Controls.Add(btnSkonto);
            cylatroGroupBox5.Controls.Add(cbLieferantenwaehrung);
            cylatroGroupBox5.Controls.Add(rbSkontoProzent);
            cylatroGroupBox5.Controls.Add(rbSkontoBetrag);
            cylatroGroupBox5.Controls.Add(panel10);
            cylatroGroupBox5.Controls.Add(panel9);
            cylatroGroupBox5.Controls.Add(panel8);
            cylatroGroupBox5.Location = new System.Drawing.Point(11, 509);
            cylatroGroupBox5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 4);
            cylatroGroupBox5.Name = "cylatroGroupBox5";
            cylatroGroupBox5.OverlayBackColor = System.Drawing.Color.Black;
            cylatroGroupBox5.OverlayOpacity = 50;
            cylatroGroupBox5.OverlayVisible = false;
            cylatroGroupBox5.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            cylatroGroupBox5.Size = new System.Drawing.Size(1225, 188);
            cylatroGroupBox5.TabIndex = 23;
            cylatroGroupBox5.TabStop = false;
            // 
            // btnSkonto
            // 
            btnSkonto.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnSkonto.AutoSize = true;
            btnSkonto.ContextMenuStrip = cmsSkonto;
            btnSkonto.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnSkonto.ImageKey = "SplitButtonImage.gif";
            btnSkonto.Location = new System.Drawing.Point(1093, 11);
            btnSkonto.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            btnSkonto.Name = "btnSkonto";
            btnSkonto.Size = new System.Drawing.Size(124, 33);
            btnSkonto.SplitMenuStrip = cmsSkonto;
            btnSkonto.TabIndex = 30;
            btnSkonto.Text = "Skonto";
            btnSkonto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnSkonto.UseVisualStyleBackColor = true;
            // 
            // cmsSkonto
            // 
            cmsSkonto.ImageScalingSize = new System.Drawing.Size(20, 20);
            cmsSkonto.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmiNetto, tsmiBrutto });
            cmsSkonto.Name = "cmsSkonto";
            cmsSkonto.Size = new System.Drawing.Size(120, 52);
            // 
            // tsmiNetto
            // 
            tsmiNetto.Name = "tsmiNetto";
            tsmiNetto.Size = new System.Drawing.Size(119, 24);
            tsmiNetto.Text = "Netto";
            tsmiNetto.Click += tsmiNetto_Click;
            // 
            // tsmiBrutto
            // 
            tsmiBrutto.Name = "tsmiBrutto";
            tsmiBrutto.Size = new System.Drawing.Size(119, 24);
            tsmiBrutto.Text = "Brutto";
            tsmiBrutto.Click += tsmiBrutto_Click;
            // 
            // cbLieferantenwaehrung
            // 
            cbLieferantenwaehrung.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            cbLieferantenwaehrung.AutoSize = true;
            cbLieferantenwaehrung.Location = new System.Drawing.Point(897, 51);
            cbLieferantenwaehrung.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            cbLieferantenwaehrung.Name = "cbLieferantenwaehrung";
            cbLieferantenwaehrung.SaveStatus = privaNix.cylatroCheckBoxSaveTarget.Invisibly;
            cbLieferantenwaehrung.Size = new System.Drawing.Size(171, 21);
            cbLieferantenwaehrung.TabIndex = 29;
            cbLieferantenwaehrung.Text = "In Lieferantenwährung";
            cbLieferantenwaehrung.UncheckOnDisable = false;
            cbLieferantenwaehrung.UseVisualStyleBackColor = true;
            cbLieferantenwaehrung.CheckedChanged += cbLieferantenwaehrung_CheckedChanged;
            // 
            // rbSkontoProzent
            // 
            rbSkontoProzent.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            rbSkontoProzent.AutoSize = true;
            rbSkontoProzent.Location = new System.Drawing.Point(997, 20);
            rbSkontoProzent.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbSkontoProzent.Name = "rbSkontoProzent";
            rbSkontoProzent.SaveStatus = privaNix.cylatroRadioButtonSaveTarget.Invisibly;
            rbSkontoProzent.Size = new System.Drawing.Size(78, 21);
            rbSkontoProzent.TabIndex = 27;
            rbSkontoProzent.TabStop = true;
            rbSkontoProzent.Text = "Prozent";
            rbSkontoProzent.UseVisualStyleBackColor = true;
            // 
            // rbSkontoBetrag
            // 
            rbSkontoBetrag.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            rbSkontoBetrag.AutoSize = true;
            rbSkontoBetrag.Location = new System.Drawing.Point(896, 20);
            rbSkontoBetrag.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbSkontoBetrag.Name = "rbSkontoBetrag";
            rbSkontoBetrag.SaveStatus = privaNix.cylatroRadioButtonSaveTarget.Invisibly;
            rbSkontoBetrag.Size = new System.Drawing.Size(71, 21);
            rbSkontoBetrag.TabIndex = 26;
            rbSkontoBetrag.TabStop = true;
            rbSkontoBetrag.Text = "Betrag";
            rbSkontoBetrag.UseVisualStyleBackColor = true;
            // 
            // panel10
            // 
            panel10.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            panel10.Controls.Add(lblZusatzkosten);
            panel10.Controls.Add(tbBruttoWert);
            panel10.Controls.Add(tbZusatzkosten);
            panel10.Controls.Add(tbNettoWert);
            panel10.Controls.Add(lblBrutto);
            panel10.Controls.Add(lblNetto);
            panel10.Location = new System.Drawing.Point(892, 74);
            panel10.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            panel10.Name = "panel10";
            panel10.Size = new System.Drawing.Size(333, 107);
            panel10.TabIndex = 25;
            // 
            // lblZusatzkosten
            // 
            lblZusatzkosten.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblZusatzkosten.AutoSize = true;
            lblZusatzkosten.BorderColor = System.Drawing.Color.Transparent;
            lblZusatzkosten.BorderWidth = 0;
            lblZusatzkosten.ForeColor = System.Drawing.Color.Black;
            lblZusatzkosten.FromColor = System.Drawing.Color.Transparent;
            lblZusatzkosten.Location = new System.Drawing.Point(5, 14);
            lblZusatzkosten.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblZusatzkosten.Name = "lblZusatzkosten";
            lblZusatzkosten.OrangeBox = false;
            lblZusatzkosten.Size = new System.Drawing.Size(143, 17);
            lblZusatzkosten.TabIndex = 41;
            lblZusatzkosten.Text = "Zusatzkosten (netto):";
            lblZusatzkosten.ToColor = System.Drawing.Color.Transparent;
            // 
            // tbBruttoWert
            // 
            tbBruttoWert.Anchor = System.Windows.Forms.AnchorStyles.Top;
            tbBruttoWert.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            tbBruttoWert.Location = new System.Drawing.Point(156, 74);
            tbBruttoWert.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tbBruttoWert.Name = "tbBruttoWert";
            tbBruttoWert.ReadOnly = true;
            tbBruttoWert.Size = new System.Drawing.Size(163, 29);
            tbBruttoWert.TabIndex = 40;
            // 
            // tbZusatzkosten
            // 
            tbZusatzkosten.Anchor = System.Windows.Forms.AnchorStyles.Top;
            tbZusatzkosten.Location = new System.Drawing.Point(156, 10);
            tbZusatzkosten.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tbZusatzkosten.Name = "tbZusatzkosten";
            tbZusatzkosten.ReadOnly = true;
            tbZusatzkosten.Size = new System.Drawing.Size(163, 23);
            tbZusatzkosten.TabIndex = 40;
            // 
            // tbNettoWert
            // 
            tbNettoWert.Anchor = System.Windows.Forms.AnchorStyles.Top;
            tbNettoWert.Location = new System.Drawing.Point(156, 42);
            tbNettoWert.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tbNettoWert.Name = "tbNettoWert";
            tbNettoWert.ReadOnly = true;
            tbNettoWert.Size = new System.Drawing.Size(163, 23);
            tbNettoWert.TabIndex = 39;
            // 
            // lblBrutto
            // 
            lblBrutto.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblBrutto.AutoSize = true;
            lblBrutto.BorderColor = System.Drawing.Color.Transparent;
            lblBrutto.BorderWidth = 0;
            lblBrutto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblBrutto.ForeColor = System.Drawing.Color.Black;
            lblBrutto.FromColor = System.Drawing.Color.Transparent;
            lblBrutto.Location = new System.Drawing.Point(5, 80);
            lblBrutto.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblBrutto.Name = "lblBrutto";
            lblBrutto.OrangeBox = false;
            lblBrutto.Size = new System.Drawing.Size(133, 20);
            lblBrutto.TabIndex = 1;
            lblBrutto.Text = "Gesamt (brutto):";
            lblBrutto.ToColor = System.Drawing.Color.Transparent;
            // 
            // lblNetto
            // 
            lblNetto.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblNetto.AutoSize = true;
            lblNetto.BorderColor = System.Drawing.Color.Transparent;
            lblNetto.BorderWidth = 0;
            lblNetto.ForeColor = System.Drawing.Color.Black;
            lblNetto.FromColor = System.Drawing.Color.Transparent;
            lblNetto.Location = new System.Drawing.Point(5, 46);
            lblNetto.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblNetto.Name = "lblNetto";
            lblNetto.OrangeBox = false;
            lblNetto.Size = new System.Drawing.Size(107, 17);
            lblNetto.TabIndex = 0;
            lblNetto.Text = "Gesamt (netto):";
            lblNetto.ToColor = System.Drawing.Color.Transparent;
            // 
            // panel9
            // 
            panel9.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            panel9.Controls.Add(lvPositionsDetails);
            panel9.Location = new System.Drawing.Point(359, 23);
            panel9.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            panel9.Name = "panel9";
            panel9.Size = new System.Drawing.Size(500, 158);
            panel9.TabIndex = 24;
            // 
            // lvPositionsDetails
            // 
            lvPositionsDetails.AllowColumnReorder = true;
            lvPositionsDetails.AutoEvents = true;
            lvPositionsDetails.AutoResizeLastColumn = false;
            lvPositionsDetails.DataCountSummary = "";
            lvPositionsDetails.DontMoveEditControl = false;
            lvPositionsDetails.DontUseNotEditableRows = false;
            lvPositionsDetails.EditableCellColor = System.Drawing.Color.LightPink;
            lvPositionsDetails.FilterVerunden = true;
            lvPositionsDetails.FullRowSelect = true;
            lvPositionsDetails.GridLines = true;
            lvPositionsDetails.HeaderImageWidth = 16;
            lvPositionsDetails.HelpButton = null;
            lvPositionsDetails.HelpURL = "http://wiki.vendor.example/";
            lvPositionsDetails.HelpURLMulti = null;
            lvPositionsDetails.HideSelection = false;
            lvPositionsDetails.InitalCheckedStatus = true;
            lvPositionsDetails.ItemHeight = 16;
            lvPositionsDetails.CYLATROCheckBoxes = false;
            lvPositionsDetails.cylatroListViewItems = new System.Windows.Forms.ListViewItem[]
            {
            };
            lvPositionsDetails.cylatroObjectType = null;
            lvPositionsDetails.ListViewID = 0;
            lvPositionsDetails.Location = new System.Drawing.Point(12, 4);
            lvPositionsDetails.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lvPositionsDetails.MultiSelect = false;
            lvPositionsDetails.Name = "lvPositionsDetails";
            lvPositionsDetails.RefreshAllowed = true;
            lvPositionsDetails.SaveButton = null;
            lvPositionsDetails.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            lvPositionsDetails.ShowEditToolTip = false;
            lvPositionsDetails.ShowEditToolTipDuration = 2000;
            lvPositionsDetails.Size = new System.Drawing.Size(483, 153);
            lvPositionsDetails.SQLFrame = null;
            lvPositionsDetails.SummaryControl = null;
            lvPositionsDetails.TabIndex = 28;
            lvPositionsDetails.ToggleWhiteAndGray = false;
            lvPositionsDetails.TopConstraintForSqlMode = 0;
            lvPositionsDetails.UseCompatibleStateImageBehavior = false;
            lvPositionsDetails.View = System.Windows.Forms.View.Details;
            lvPositionsDetails.VirtualMode = true;
            lvPositionsDetails.VisibleRows = 60;
            lvPositionsDetails.SubItemBeginEditing += lvPositionsDetails_SubItemBeginEditing;
            lvPositionsDetails.SubItemEndEditing += lvPositionsDetails_SubItemEndEditing;
            lvPositionsDetails.AfterCylatroSubItemEndEditing += lvPositionsDetails_AfterCylatroSubItemEndEditing;
            // 
            // panel8
            // 
            panel8.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            panel8.Controls.Add(cbAutomatischVerteilen);
            panel8.Controls.Add(lblVerteilung);
            panel8.Controls.Add(btnKostenVerteilen);
            panel8.Controls.Add(cmbVerteilung);
            panel8.Location = new System.Drawing.Point(1, 23);
            panel8.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            panel8.Name = "panel8";
            panel8.Size = new System.Drawing.Size(344, 158);
            panel8.TabIndex = 20;
            // 
            // cbAutomatischVerteilen
            // 
            cbAutomatischVerteilen.AutoSize = true;
            cbAutomatischVerteilen.Location = new System.Drawing.Point(129, 9);
            cbAutomatischVerteilen.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            cbAutomatischVerteilen.Name = "cbAutomatischVerteilen";
            cbAutomatischVerteilen.SaveStatus = privaNix.cylatroCheckBoxSaveTarget.Invisibly;
            cbAutomatischVerteilen.Size = new System.Drawing.Size(203, 38);
            cbAutomatischVerteilen.TabIndex = 39;
            cbAutomatischVerteilen.Text = "Automatisch verteilen beim \r\nÄndern der Positionen";
            cbAutomatischVerteilen.UncheckOnDisable = false;
            cbAutomatischVerteilen.UseVisualStyleBackColor = true;
            cbAutomatischVerteilen.CheckedChanged += cbAutomatischVerteilen_CheckedChanged;
            // 
            // lblVerteilung
            // 
            lblVerteilung.AutoSize = true;
            lblVerteilung.BorderColor = System.Drawing.Color.Transparent;
            lblVerteilung.BorderWidth = 0;
            lblVerteilung.ForeColor = System.Drawing.Color.Black;
            lblVerteilung.FromColor = System.Drawing.Color.Transparent;
            lblVerteilung.Location = new System.Drawing.Point(8, 58);
            lblVerteilung.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblVerteilung.Name = "lblVerteilung";
            lblVerteilung.OrangeBox = false;
            lblVerteilung.Size = new System.Drawing.Size(76, 17);
            lblVerteilung.TabIndex = 16;
            lblVerteilung.Text = "Verteilung:";
            lblVerteilung.ToColor = System.Drawing.Color.Transparent;
            // 
            // btnKostenVerteilen
            // 
            btnKostenVerteilen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnKostenVerteilen.Location = new System.Drawing.Point(7, 4);
            btnKostenVerteilen.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            btnKostenVerteilen.Name = "btnKostenVerteilen";
            btnKostenVerteilen.Size = new System.Drawing.Size(109, 44);
            btnKostenVerteilen.TabIndex = 15;
            btnKostenVerteilen.Text = "Zusatzkosten verteilen";
            btnKostenVerteilen.UseVisualStyleBackColor = true;
            btnKostenVerteilen.Click += btnKostenVerteilen_Click;
            // 
            // cmbVerteilung
            // 
            cmbVerteilung.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            cmbVerteilung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbVerteilung.FormattingEnabled = true;
            cmbVerteilung.ItemHeight = 17;
            cmbVerteilung.ListViewEx = null;
            cmbVerteilung.Location = new System.Drawing.Point(8, 80);
            cmbVerteilung.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            cmbVerteilung.Name = "cmbVerteilung";
            cmbVerteilung.Size = new System.Drawing.Size(164, 23);
            cmbVerteilung.TabIndex = 37;
            cmbVerteilung.SelectedIndexChanged += cmbVerteilung_SelectedIndexChanged;
            // 
            // cylatroGroupBox4
            // 
            cylatroGroupBox4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cylatroGroupBox4.Controls.Add(panel5);
            cylatroGroupBox4.Controls.Add(panel4);
            cylatroGroupBox4.Controls.Add(panel3);
            cylatroGroupBox4.Location = new System.Drawing.Point(11, 451);
            cylatroGroupBox4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            cylatroGroupBox4.Name = "cylatroGroupBox4";
            cylatroGroupBox4.OverlayBackColor = System.Drawing.Color.Black;
            cylatroGroupBox4.OverlayOpacity = 50;
            cylatroGroupBox4.OverlayVisible = false;
            cylatroGroupBox4.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            cylatroGroupBox4.Size = new System.Drawing.Size(1225, 54);
            cylatroGroupBox4.TabIndex = 22;
            cylatroGroupBox4.TabStop = false;
            // 
            // panel5
            // 
            panel5.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            panel5.Controls.Add(cbNurGeliefertePositionenÜbernehmen);
            panel5.Controls.Add(btnBestellungSuchen);
            panel5.Controls.Add(tbBestellnummer);
            panel5.Location = new System.Drawing.Point(773, 11);
            panel5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(452, 41);
            panel5.TabIndex = 3;
            // 
            // cbNurGeliefertePositionenÜbernehmen
            // 
            cbNurGeliefertePositionenÜbernehmen.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            cbNurGeliefertePositionenÜbernehmen.AutoSize = true;
            cbNurGeliefertePositionenÜbernehmen.Location = new System.Drawing.Point(51, 4);
            cbNurGeliefertePositionenÜbernehmen.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            cbNurGeliefertePositionenÜbernehmen.Name = "cbNurGeliefertePositionenÜbernehmen";
            cbNurGeliefertePositionenÜbernehmen.Size = new System.Drawing.Size(180, 38);
            cbNurGeliefertePositionenÜbernehmen.TabIndex = 36;
            cbNurGeliefertePositionenÜbernehmen.Text = "Nur gelieferte\r\nPositionen übernehmen";
            cbNurGeliefertePositionenÜbernehmen.UseVisualStyleBackColor = true;
            // 
            // btnBestellungSuchen
            // 
            btnBestellungSuchen.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnBestellungSuchen.Location = new System.Drawing.Point(400, 7);
            btnBestellungSuchen.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            btnBestellungSuchen.Name = "btnBestellungSuchen";
            btnBestellungSuchen.Size = new System.Drawing.Size(44, 28);
            btnBestellungSuchen.TabIndex = 35;
            btnBestellungSuchen.Text = "&...";
            btnBestellungSuchen.UseVisualStyleBackColor = true;
            btnBestellungSuchen.Click += btnBestellungSuchen_Click;
            // 
            // tbBestellnummer
            // 
            tbBestellnummer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            tbBestellnummer.BackColor = System.Drawing.Color.White;
            tbBestellnummer.CountDecimalPlaces = 0;
            tbBestellnummer.ExecuteSQLOnEmptyEnter = false;
            tbBestellnummer.Filter = null;
            tbBestellnummer.ForeColor = System.Drawing.Color.Gray;
            tbBestellnummer.initialValue = "Bestellnummer";
            tbBestellnummer.cylatroListViewEx = null;
            tbBestellnummer.Location = new System.Drawing.Point(236, 10);
            tbBestellnummer.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tbBestellnummer.Name = "tbBestellnummer";
            tbBestellnummer.Numeric = false;
            tbBestellnummer.OnlyThrowBeforeClicked = false;
            tbBestellnummer.Required = false;
            tbBestellnummer.Size = new System.Drawing.Size(155, 23);
            tbBestellnummer.TabIndex = 34;
            tbBestellnummer.Text = "Bestellnummer";
            tbBestellnummer.UseClearBox = true;
            tbBestellnummer.ValidateOnBlur = false;
            tbBestellnummer.Validation = privaNix.ValidationType.None;
            tbBestellnummer.KeyPress += txtBestellnummer_KeyPress;
            // 
            // panel4
            // 
            panel4.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            panel4.Controls.Add(btnFreiposition);
            panel4.Controls.Add(tbArtikel);
            panel4.Controls.Add(btnArtikelSuchen);
            panel4.Location = new System.Drawing.Point(260, 11);
            panel4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(500, 41);
            panel4.TabIndex = 2;
            // 
            // btnFreiposition
            // 
            btnFreiposition.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnFreiposition.Location = new System.Drawing.Point(317, 7);
            btnFreiposition.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            btnFreiposition.Name = "btnFreiposition";
            btnFreiposition.Size = new System.Drawing.Size(179, 28);
            btnFreiposition.TabIndex = 33;
            btnFreiposition.Text = "&Freiposition erstellen";
            btnFreiposition.UseVisualStyleBackColor = true;
            btnFreiposition.Click += btnFreiposition_Click;
            // 
            // tbArtikel
            // 
            tbArtikel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tbArtikel.BackColor = System.Drawing.Color.White;
            tbArtikel.CountDecimalPlaces = 0;
            tbArtikel.ExecuteSQLOnEmptyEnter = false;
            tbArtikel.Filter = null;
            tbArtikel.ForeColor = System.Drawing.Color.Gray;
            tbArtikel.initialValue = "ArtNr, LiefArtNr ...";
            tbArtikel.cylatroListViewEx = null;
            tbArtikel.Location = new System.Drawing.Point(12, 10);
            tbArtikel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tbArtikel.Name = "tbArtikel";
            tbArtikel.Numeric = false;
            tbArtikel.OnlyThrowBeforeClicked = false;
            tbArtikel.Required = false;
            tbArtikel.Size = new System.Drawing.Size(239, 23);
            tbArtikel.TabIndex = 31;
            tbArtikel.Text = "ArtNr, LiefArtNr ...";
            tbArtikel.UseClearBox = true;
            tbArtikel.ValidateOnBlur = false;
            tbArtikel.Validation = privaNix.ValidationType.None;
            tbArtikel.KeyPress += txtArtikel_KeyPress;
            // 
            // btnArtikelSuchen
            // 
            btnArtikelSuchen.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnArtikelSuchen.Location = new System.Drawing.Point(260, 7);
            btnArtikelSuchen.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            btnArtikelSuchen.Name = "btnArtikelSuchen";
            btnArtikelSuchen.Size = new System.Drawing.Size(44, 28);
            btnArtikelSuchen.TabIndex = 32;
            btnArtikelSuchen.Text = "&...";
            btnArtikelSuchen.UseVisualStyleBackColor = true;
            btnArtikelSuchen.Click += btnArtikelSuchen_Click;
            // 
            // panel3
            // 
            panel3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            panel3.Controls.Add(btnDelete);
            panel3.Controls.Add(btnDown);
            panel3.Controls.Add(btnUp);
            panel3.Location = new System.Drawing.Point(1, 11);
            panel3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(245, 41);
            panel3.TabIndex = 1;
            // 
            // btnDelete
            // 
            btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnDelete.Location = new System.Drawing.Point(7, 7);
            btnDelete.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new System.Drawing.Size(152, 28);
            btnDelete.TabIndex = 28;
            btnDelete.Text = "&Position entfernen";
            btnDelete.UseVisualStyleBackColor = true;
            btnDelete.Click += btnDelete_Click;
            // 
            // btnDown
            // 
            btnDown.Image = Properties.Resources.arrow_b;
            btnDown.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnDown.Location = new System.Drawing.Point(205, 7);
            btnDown.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            btnDown.Name = "btnDown";
            btnDown.Size = new System.Drawing.Size(31, 28);
            btnDown.TabIndex = 30;
            btnDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnDown.UseVisualStyleBackColor = true;
            btnDown.Click += btnDown_Click;
            // 
            // btnUp
            // 
            btnUp.Image = Properties.Resources.arrow_t;
            btnUp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnUp.Location = new System.Drawing.Point(167, 7);
            btnUp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            btnUp.Name = "btnUp";
            btnUp.Size = new System.Drawing.Size(31, 28);
            btnUp.TabIndex = 29;
            btnUp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnUp.UseVisualStyleBackColor = true;
            btnUp.Click += btnUp_Click;
            // 
            // cylatroGroupBox3
            // 
            cylatroGroupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cylatroGroupBox3.Controls.Add(btnFaktor);
            cylatroGroupBox3.Controls.Add(tbFaktor);
            cylatroGroupBox3.Controls.Add(txtStatus);
            cylatroGroupBox3.Controls.Add(dtpZahlungsziel);
            cylatroGroupBox3.Controls.Add(lblZahlbarBis);
            cylatroGroupBox3.Controls.Add(lblStatus);
            cylatroGroupBox3.Controls.Add(btnKumulierenHelp);
            cylatroGroupBox3.Controls.Add(cbKumulieren);
            cylatroGroupBox3.Controls.Add(cbFreigabe);
            cylatroGroupBox3.Location = new System.Drawing.Point(11, 206);
            cylatroGroupBox3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            cylatroGroupBox3.Name = "cylatroGroupBox3";
            cylatroGroupBox3.OverlayBackColor = System.Drawing.Color.Black;
            cylatroGroupBox3.OverlayOpacity = 50;
            cylatroGroupBox3.OverlayVisible = false;
            cylatroGroupBox3.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            cylatroGroupBox3.Size = new System.Drawing.Size(1225, 50);
            cylatroGroupBox3.TabIndex = 6;
            cylatroGroupBox3.TabStop = false;
            // 
            // btnFaktor
            // 
            btnFaktor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btnFaktor.Location = new System.Drawing.Point(512, 12);
            btnFaktor.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            btnFaktor.Name = "btnFaktor";
            btnFaktor.Size = new System.Drawing.Size(159, 28);
            btnFaktor.TabIndex = 42;
            btnFaktor.Text = "&Umrechnungsfaktor";
            btnFaktor.UseVisualStyleBackColor = true;
            btnFaktor.Visible = false;
            btnFaktor.Click += btnFaktor_Click;
            // 
            // tbFaktor
            // 
            tbFaktor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            tbFaktor.Location = new System.Drawing.Point(679, 15);
            tbFaktor.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tbFaktor.Name = "tbFaktor";
            tbFaktor.ReadOnly = true;
            tbFaktor.Size = new System.Drawing.Size(111, 23);
            tbFaktor.TabIndex = 41;
            tbFaktor.Visible = false;
            // 
            // txtStatus
            // 
            txtStatus.Location = new System.Drawing.Point(71, 14);
            txtStatus.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            txtStatus.Name = "txtStatus";
            txtStatus.ReadOnly = true;
            txtStatus.Size = new System.Drawing.Size(127, 23);
            txtStatus.TabIndex = 28;
            // 
            // dtpZahlungsziel
            // 
            dtpZahlungsziel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            dtpZahlungsziel.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpZahlungsziel.Location = new System.Drawing.Point(1093, 15);
            dtpZahlungsziel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            dtpZahlungsziel.Name = "dtpZahlungsziel";
            dtpZahlungsziel.Size = new System.Drawing.Size(123, 23);
            dtpZahlungsziel.TabIndex = 33;
            // 
            // lblZahlbarBis
            // 
            lblZahlbarBis.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblZahlbarBis.AutoSize = true;
            lblZahlbarBis.BorderColor = System.Drawing.Color.Transparent;
            lblZahlbarBis.BorderWidth = 0;
            lblZahlbarBis.ForeColor = System.Drawing.Color.Black;
            lblZahlbarBis.FromColor = System.Drawing.Color.Transparent;
            lblZahlbarBis.Location = new System.Drawing.Point(1005, 18);
            lblZahlbarBis.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblZahlbarBis.Name = "lblZahlbarBis";
            lblZahlbarBis.OrangeBox = false;
            lblZahlbarBis.Size = new System.Drawing.Size(83, 17);
            lblZahlbarBis.TabIndex = 32;
            lblZahlbarBis.Text = "Zahlbar bis:";
            lblZahlbarBis.ToColor = System.Drawing.Color.Transparent;
            // 
            // lblStatus
            // 
            lblStatus.AutoSize = true;
            lblStatus.BorderColor = System.Drawing.Color.Transparent;
            lblStatus.BorderWidth = 0;
            lblStatus.ForeColor = System.Drawing.Color.Black;
            lblStatus.FromColor = System.Drawing.Color.Transparent;
            lblStatus.Location = new System.Drawing.Point(9, 18);
            lblStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblStatus.Name = "lblStatus";
            lblStatus.OrangeBox = false;
            lblStatus.Size = new System.Drawing.Size(52, 17);
            lblStatus.TabIndex = 26;
            lblStatus.Text = "Status:";
            lblStatus.ToColor = System.Drawing.Color.Transparent;
            // 
            // btnKumulierenHelp
            // 
            btnKumulierenHelp.Image = Properties.Resources.help;
            btnKumulierenHelp.Location = new System.Drawing.Point(433, 11);
            btnKumulierenHelp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            btnKumulierenHelp.Name = "btnKumulierenHelp";
            btnKumulierenHelp.Size = new System.Drawing.Size(44, 31);
            btnKumulierenHelp.TabIndex = 31;
            btnKumulierenHelp.UseVisualStyleBackColor = true;
            btnKumulierenHelp.Click += btnKumulierenHelp_Click;
            // 
            // cbKumulieren
            // 
            cbKumulieren.AutoSize = true;
            cbKumulieren.Location = new System.Drawing.Point(219, 17);
            cbKumulieren.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            cbKumulieren.Name = "cbKumulieren";
            cbKumulieren.Size = new System.Drawing.Size(210, 21);
            cbKumulieren.TabIndex = 24;
            cbKumulieren.Text = "Positionen &zusammenfassen";
            cbKumulieren.UseVisualStyleBackColor = true;
            cbKumulieren.CheckedChanged += cbKumulieren_CheckedChanged;
            // 
            // cbFreigabe
            // 
            cbFreigabe.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            cbFreigabe.AutoSize = true;
            cbFreigabe.Location = new System.Drawing.Point(822, 17);
            cbFreigabe.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            cbFreigabe.Name = "cbFreigabe";
            cbFreigabe.Size = new System.Drawing.Size(172, 21);
            cbFreigabe.TabIndex = 25;
            cbFreigabe.Text = "Zur &Zahlung freigeben";
            cbFreigabe.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            cbFreigabe.UseVisualStyleBackColor = true;
            // 
            // lvPositionen
            // 
            lvPositionen.AllowColumnReorder = true;
            lvPositionen.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lvPositionen.AutoEvents = true;
            lvPositionen.AutoResizeLastColumn = false;
            lvPositionen.ContextMenuStrip = cmsPositionen;
            lvPositionen.DataCountSummary = "";
            lvPositionen.DontMoveEditControl = false;
            lvPositionen.DontUseNotEditableRows = false;
            lvPositionen.EditableCellColor = System.Drawing.Color.LightPink;
            lvPositionen.FilterVerunden = true;
            lvPositionen.FullRowSelect = true;
            lvPositionen.GridLines = true;
            lvPositionen.HeaderImageWidth = 16;
            lvPositionen.HelpButton = null;
            lvPositionen.HelpURL = "http://wiki.vendor.example/";
            lvPositionen.HelpURLMulti = null;
            lvPositionen.HideSelection = false;
            lvPositionen.InitalCheckedStatus = true;
            lvPositionen.ItemHeight = 16;
            lvPositionen.CYLATROCheckBoxes = false;
            lvPositionen.cylatroListViewItems = new System.Windows.Forms.ListViewItem[]
            {
            };
            lvPositionen.cylatroObjectType = null;
            lvPositionen.ListViewID = 0;
            lvPositionen.Location = new System.Drawing.Point(11, 268);
            lvPositionen.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lvPositionen.Name = "lvPositionen";
            lvPositionen.RefreshAllowed = true;
            lvPositionen.SaveButton = null;
            lvPositionen.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            lvPositionen.ShowEditToolTip = false;
            lvPositionen.ShowEditToolTipDuration = 2000;
            lvPositionen.Size = new System.Drawing.Size(1224, 174);
            lvPositionen.SQLFrame = null;
            lvPositionen.SummaryControl = null;
            lvPositionen.TabIndex = 26;
            lvPositionen.ToggleWhiteAndGray = false;
            lvPositionen.TopConstraintForSqlMode = 0;
            lvPositionen.UseCompatibleStateImageBehavior = false;
            lvPositionen.View = System.Windows.Forms.View.Details;
            lvPositionen.VirtualMode = true;
            lvPositionen.VisibleRows = 60;
            lvPositionen.cylatroKeysPressedEvent += lvPositionen_cylatroKeysPressedEvent;
            lvPositionen.SubItemBeginEditing += lvPositionen_SubItemBeginEditing;
            lvPositionen.SubItemEndEditing += lvPositionen_SubItemEndEditing;
            lvPositionen.AfterCylatroSubItemEndEditing += lvPositionen_AfterCylatroSubItemEndEditing;
            lvPositionen.SelectedIndexChanged += lvPositionen_SelectedIndexChanged;
            // 
            // cmsPositionen
            // 
            cmsPositionen.ImageScalingSize = new System.Drawing.Size(20, 20);
            cmsPositionen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmiOpenArtikel });
            cmsPositionen.Name = "cmsPositionen";
            cmsPositionen.Size = new System.Drawing.Size(169, 28);
            // 
            // tsmiOpenArtikel
            // 
            tsmiOpenArtikel.Name = "tsmiOpenArtikel";
            tsmiOpenArtikel.Size = new System.Drawing.Size(168, 24);
            tsmiOpenArtikel.Text = "Artikel öffnen";
            tsmiOpenArtikel.Click += tsmiOpenArtikel_Click;
            // 
            // EingangsrechnungHeader
            // 
            EingangsrechnungHeader.Dock = System.Windows.Forms.DockStyle.Top;
            EingangsrechnungHeader.HeaderDescription = "Hier erfassen Sie Ihre Eingangsrechnungen";
            EingangsrechnungHeader.HeaderTitle = "Eingangsrechnung";
            EingangsrechnungHeader.HotlinkTitle = "Dokumentation";
            EingangsrechnungHeader.HotlinkUrl = null;
            EingangsrechnungHeader.IconImage = Properties.Resources.jtlicon;
            EingangsrechnungHeader.Location = new System.Drawing.Point(5, 5);
            EingangsrechnungHeader.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            EingangsrechnungHeader.MaximumSize = new System.Drawing.Size(5333, 62);
            EingangsrechnungHeader.Name = "EingangsrechnungHeader";
            EingangsrechnungHeader.Size = new System.Drawing.Size(1246, 52);
            EingangsrechnungHeader.TabIndex = 3;
            // 
            // Eingangsrechnung
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1256, 823);
            Controls.Add(tableLayoutPanel1);
            Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            MinimumSize = new System.Drawing.Size(1261, 851);
            Name = "Eingangsrechnung";
            Text = "Beschaffung";
            Load += Eingangsrechnung_Load;
            Shown += Eingangsrechnung_Shown;
            tableLayoutPanel1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            cylatroGroupBox1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel6.ResumeLayout(false);
            tableLayoutPanel6.PerformLayout();
            tableLayoutPanel7.ResumeLayout(false);
            tableLayoutPanel7.PerformLayout();
            tableLayoutPanel8.ResumeLayout(false);
            tableLayoutPanel8.PerformLayout();
            tableLayoutPanel9.ResumeLayout(false);
            tableLayoutPanel9.PerformLayout();
            cylatroGroupBox6.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            cylatroGroupBox2.ResumeLayout(false);
            tableLayoutPanel5.ResumeLayout(false);
            tableLayoutPanel5.PerformLayout();
            cylatroGroupBox5.ResumeLayout(false);
            cylatroGroupBox5.PerformLayout();
            cmsSkonto.ResumeLayout(false);
            panel10.ResumeLayout(false);
            panel10.PerformLayout();
            panel9.ResumeLayout(false);
            panel8.ResumeLayout(false);
            panel8.PerformLayout();
            cylatroGroupBox4.ResumeLayout(false);
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            panel3.ResumeLayout(false);
            cylatroGroupBox3.ResumeLayout(false);
            cylatroGroupBox3.PerformLayout();
            cmsPositionen.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
