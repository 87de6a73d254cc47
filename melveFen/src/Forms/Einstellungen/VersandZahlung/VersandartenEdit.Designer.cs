namespace melveFen.Forms.Einstellungen.VersandZahlung
{
    public partial class VersandartenEdit : talteNor.cylatroForm.cylatroForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cbSprache = new talteNor.cylatroComboBoxAmazon();
            this.cbKontoDaten = new System.Windows.Forms.CheckBox();
            this.cbKreditkarte = new System.Windows.Forms.CheckBox();
            this.tbVersandkostenFrei = new System.Windows.Forms.TextBox();
            this.tbZusatzgewicht = new System.Windows.Forms.TextBox();
            this.tbBruttopreis = new System.Windows.Forms.TextBox();
            this.tlpFormLayout = new System.Windows.Forms.TableLayoutPanel();
            this.cylatroGbBeschreibungen = new privaNix.cylatroGroupBox();
            this.tlpBeschreibungen = new System.Windows.Forms.TableLayoutPanel();
            this.lblMarktplatzLieferservice = new privaNix.cylatroLabel();
            this.tbMarktplatzLieferservice = new talteNor.cylatroTextBox();
            this.lbName = new privaNix.cylatroLabel();
            this.lblRechnungsText = new privaNix.cylatroLabel();
            this.lblAuftragstext = new privaNix.cylatroLabel();
            this.tbName = new talteNor.cylatroTextBox();
            this.tbRechnungstext = new System.Windows.Forms.TextBox();
            this.tbAuftragstext = new talteNor.cylatroTextBox();
            this.cylatroGbDetails = new privaNix.cylatroGroupBox();
            this.tlpEigenschaften = new System.Windows.Forms.TableLayoutPanel();
            this.gbTrackingIDConfig = new privaNix.cylatroGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbTrackingNummerPflicht = new System.Windows.Forms.Label();
            this.cbTrackingNummerPflicht = new System.Windows.Forms.ComboBox();
            this.cylatroLabel8 = new privaNix.cylatroLabel();
            this.cylatroLabel9 = new privaNix.cylatroLabel();
            this.tbRegex = new System.Windows.Forms.TextBox();
            this.nudBisTrackingId = new System.Windows.Forms.NumericUpDown();
            this.nudVonTrackingId = new System.Windows.Forms.NumericUpDown();
            this.cylatroLabel10 = new privaNix.cylatroLabel();
            this.cylatroLabel11 = new privaNix.cylatroLabel();
            this.gbEigenschaften = new privaNix.cylatroGroupBox();
            this.tplEigenschaften = new System.Windows.Forms.TableLayoutPanel();
            this.cylatroLabel1 = new privaNix.cylatroLabel();
            this.lEinkaufsPreis = new privaNix.cylatroLabel();
            this.cylatroLabel2 = new privaNix.cylatroLabel();
            this.lblSteuerklasse = new System.Windows.Forms.Label();
            this.tbEinkaufspreis = new System.Windows.Forms.TextBox();
            this.cbVerwiegepflicht = new System.Windows.Forms.ComboBox();
            this.cbSteuerklasse = new System.Windows.Forms.ComboBox();
            this.cylatroLabel4 = new privaNix.cylatroLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.PrioritaetUpDown = new System.Windows.Forms.NumericUpDown();
            this.lbFreightShipment = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.cbEnableFreightShipment = new System.Windows.Forms.CheckBox();
            this.btConfigureFreightShipment = new System.Windows.Forms.Button();
            this.gbVerknuepfungen = new privaNix.cylatroGroupBox();
            this.tlpVerknuepfungen = new System.Windows.Forms.TableLayoutPanel();
            this.tbEigenerCarrierCodeEbay = new System.Windows.Forms.TextBox();
            this.tbEigenerCarrierCodeAmazon = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbVersandMailSenden = new privaNix.cylatroCheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblExportVorlage = new System.Windows.Forms.Label();
            this.lblImportVorlage = new System.Windows.Forms.Label();
            this.cmbAmazonCarrierCode = new System.Windows.Forms.ComboBox();
            this.cmbEbayCarrierCode = new System.Windows.Forms.ComboBox();
            this.cmbExportVorlage = new System.Windows.Forms.ComboBox();
            this.cmbImportVorlage = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbVersandartTyp = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnAmazonConfig = new System.Windows.Forms.Button();
            this.lblAmazonSfpKonfig = new System.Windows.Forms.Label();
            this.cylatroGbZahlungsinformationen = new privaNix.cylatroGroupBox();
            this.tplZahlungsinformationen = new System.Windows.Forms.TableLayoutPanel();
            this.gbWMSConfig = new privaNix.cylatroGroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tbTracking = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.gbEtiketten = new System.Windows.Forms.GroupBox();
            this.tlpEtiketten = new System.Windows.Forms.TableLayoutPanel();
            this.cbEtikettenDrucken = new System.Windows.Forms.CheckBox();
            this.cbEtikettenRückfrage = new System.Windows.Forms.CheckBox();
            this.cmbFormular = new System.Windows.Forms.ComboBox();
            this.lblFormular = new System.Windows.Forms.Label();
            this.cmbShippingCloudMethods = new System.Windows.Forms.ComboBox();
            this.cbVersanddienstleister = new System.Windows.Forms.ComboBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.VersandartbearbeitenHeader = new privaNix.cylatroDialogHeader();
            this.cylatroDialogFooter1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btCancel = new System.Windows.Forms.Button();
            this.btSave = new System.Windows.Forms.Button();
            this.tlpFormLayout.SuspendLayout();
            this.cylatroGbBeschreibungen.SuspendLayout();
            this.tlpBeschreibungen.SuspendLayout();
            this.cylatroGbDetails.SuspendLayout();
            this.tlpEigenschaften.SuspendLayout();
            this.gbTrackingIDConfig.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBisTrackingId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVonTrackingId)).BeginInit();
            this.gbEigenschaften.SuspendLayout();
            this.tplEigenschaften.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PrioritaetUpDown)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.gbVerknuepfungen.SuspendLayout();
            this.tlpVerknuepfungen.SuspendLayout();
            this.cylatroGbZahlungsinformationen.SuspendLayout();
            this.tplZahlungsinformationen.SuspendLayout();
            this.gbWMSConfig.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.gbEtiketten.SuspendLayout();
            this.tlpEtiketten.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.cylatroDialogFooter1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbSprache
            // 
            this.cbSprache.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbSprache.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSprache.Filter = null;
            this.cbSprache.FormattingEnabled = true;
            this.cbSprache.ItemHeight = 17;
            this.cbSprache.Location = new System.Drawing.Point(958, 5);
            this.cbSprache.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbSprache.Name = "cbSprache";
            this.cbSprache.Size = new System.Drawing.Size(345, 23);
            this.cbSprache.TabIndex = 1;
            this.cbSprache.SelectedIndexChanged += new System.EventHandler(this.cbSprache_SelectedIndexChanged);
            // 
            // cbKontoDaten
            // 
            this.cbKontoDaten.AutoSize = true;
            this.cbKontoDaten.Location = new System.Drawing.Point(4, 5);
            this.cbKontoDaten.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbKontoDaten.Name = "cbKontoDaten";
            this.cbKontoDaten.Size = new System.Drawing.Size(118, 24);
            this.cbKontoDaten.TabIndex = 0;
            this.cbKontoDaten.Text = "Konto&daten";
            this.cbKontoDaten.UseVisualStyleBackColor = true;
            this.cbKontoDaten.CheckedChanged += new System.EventHandler(this.ConvertCheckBoxIntoRadioButton);
            // 
            // cbKreditkarte
            // 
            this.cbKreditkarte.AutoSize = true;
            this.cbKreditkarte.Location = new System.Drawing.Point(4, 39);
            this.cbKreditkarte.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbKreditkarte.Name = "cbKreditkarte";
            this.cbKreditkarte.Size = new System.Drawing.Size(112, 24);
            this.cbKreditkarte.TabIndex = 1;
            this.cbKreditkarte.Text = "&Kreditkarte";
            this.cbKreditkarte.UseVisualStyleBackColor = true;
            this.cbKreditkarte.CheckedChanged += new System.EventHandler(this.ConvertCheckBoxIntoRadioButton);
            // 
            // tbVersandkostenFrei
            // 
            this.tbVersandkostenFrei.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbVersandkostenFrei.Location = new System.Drawing.Point(177, 151);
            this.tbVersandkostenFrei.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbVersandkostenFrei.Name = "tbVersandkostenFrei";
            this.tbVersandkostenFrei.Size = new System.Drawing.Size(456, 26);
            this.tbVersandkostenFrei.TabIndex = 3;
            this.tbVersandkostenFrei.Validating += new System.ComponentModel.CancelEventHandler(this.tbVersandkostenFrei_Validating);
            // 
            // tbZusatzgewicht
            // 
            this.tbZusatzgewicht.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbZusatzgewicht.Location = new System.Drawing.Point(177, 77);
            this.tbZusatzgewicht.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbZusatzgewicht.Name = "tbZusatzgewicht";
            this.tbZusatzgewicht.Size = new System.Drawing.Size(456, 26);
            this.tbZusatzgewicht.TabIndex = 1;
            this.tbZusatzgewicht.Validating += new System.ComponentModel.CancelEventHandler(this.tbZusatzgewicht_Validating);
            // 
            // tbBruttopreis
            // 
            this.tbBruttopreis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbBruttopreis.Location = new System.Drawing.Point(177, 5);
            this.tbBruttopreis.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbBruttopreis.Name = "tbBruttopreis";
            this.tbBruttopreis.Size = new System.Drawing.Size(456, 26);
            this.tbBruttopreis.TabIndex = 0;
            this.tbBruttopreis.Validating += new System.ComponentModel.CancelEventHandler(this.tbBruttopreis_Validating);
            // 
            // tlpFormLayout
            // 
            this.tlpFormLayout.AutoSize = true;
            this.tlpFormLayout.ColumnCount = 1;
            this.tlpFormLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFormLayout.Controls.Add(this.cylatroGbBeschreibungen, 0, 0);
            this.tlpFormLayout.Controls.Add(this.cylatroGbDetails, 0, 1);
            this.tlpFormLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFormLayout.Location = new System.Drawing.Point(0, 78);
            this.tlpFormLayout.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tlpFormLayout.Name = "tlpFormLayout";
            this.tlpFormLayout.RowCount = 4;
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tlpFormLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 31F));
            this.tlpFormLayout.Size = new System.Drawing.Size(1323, 965);
            this.tlpFormLayout.TabIndex = 6;
            // 
            // cylatroGbBeschreibungen
            // 
            this.cylatroGbBeschreibungen.Controls.Add(this.tlpBeschreibungen);
            this.cylatroGbBeschreibungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroGbBeschreibungen.Location = new System.Drawing.Point(4, 5);
            this.cylatroGbBeschreibungen.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cylatroGbBeschreibungen.Name = "cylatroGbBeschreibungen";
            this.cylatroGbBeschreibungen.OverlayBackColor = System.Drawing.Color.Black;
            this.cylatroGbBeschreibungen.OverlayOpacity = 50;
            this.cylatroGbBeschreibungen.OverlayVisible = false;
            this.cylatroGbBeschreibungen.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cylatroGbBeschreibungen.Size = new System.Drawing.Size(1315, 198);
            this.cylatroGbBeschreibungen.TabIndex = 0;
            this.cylatroGbBeschreibungen.TabStop = false;
            this.cylatroGbBeschreibungen.Text = "Bezeichnungen (mehrsprachig)";
            // 
            // tlpBeschreibungen
            // 
            this.tlpBeschreibungen.ColumnCount = 3;
            this.tlpBeschreibungen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBeschreibungen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBeschreibungen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBeschreibungen.Controls.Add(this.lblMarktplatzLieferservice, 0, 3);
            this.tlpBeschreibungen.Controls.Add(this.tbMarktplatzLieferservice, 1, 3);
            this.tlpBeschreibungen.Controls.Add(this.lbName, 0, 0);
            this.tlpBeschreibungen.Controls.Add(this.lblRechnungsText, 0, 1);
            this.tlpBeschreibungen.Controls.Add(this.lblAuftragstext, 0, 2);
            this.tlpBeschreibungen.Controls.Add(this.cbSprache, 2, 0);
            this.tlpBeschreibungen.Controls.Add(this.tbName, 1, 0);
            this.tlpBeschreibungen.Controls.Add(this.tbRechnungstext, 1, 1);
            this.tlpBeschreibungen.Controls.Add(this.tbAuftragstext, 1, 2);
            this.tlpBeschreibungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBeschreibungen.Location = new System.Drawing.Point(4, 24);
            this.tlpBeschreibungen.Margin = new System.Windows.Forms.Padding(0);
            this.tlpBeschreibungen.Name = "tlpBeschreibungen";
            this.tlpBeschreibungen.RowCount = 4;
            this.tlpBeschreibungen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpBeschreibungen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpBeschreibungen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpBeschreibungen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpBeschreibungen.Size = new System.Drawing.Size(1307, 169);
            this.tlpBeschreibungen.TabIndex = 0;
            // 
            // lblMarktplatzLieferservice
            // 
            this.lblMarktplatzLieferservice.AutoSize = true;
            this.lblMarktplatzLieferservice.BorderColor = System.Drawing.Color.Transparent;
            this.lblMarktplatzLieferservice.BorderWidth = 0;
            this.lblMarktplatzLieferservice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMarktplatzLieferservice.ForeColor = System.Drawing.Color.Black;
            this.lblMarktplatzLieferservice.FromColor = System.Drawing.Color.Transparent;
            this.lblMarktplatzLieferservice.Location = new System.Drawing.Point(4, 126);
            this.lblMarktplatzLieferservice.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMarktplatzLieferservice.Name = "lblMarktplatzLieferservice";
            this.lblMarktplatzLieferservice.OrangeBox = false;
            this.lblMarktplatzLieferservice.Size = new System.Drawing.Size(187, 43);
            this.lblMarktplatzLieferservice.TabIndex = 5;
            this.lblMarktplatzLieferservice.Text = "Marktplatz-Lieferservice:";
            this.lblMarktplatzLieferservice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMarktplatzLieferservice.ToColor = System.Drawing.Color.Transparent;
            // 
            // tbMarktplatzLieferservice
            // 
            this.tbMarktplatzLieferservice.BackColor = System.Drawing.Color.White;
            this.tlpBeschreibungen.SetColumnSpan(this.tbMarktplatzLieferservice, 2);
            this.tbMarktplatzLieferservice.CountDecimalPlaces = 0;
            this.tbMarktplatzLieferservice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbMarktplatzLieferservice.ExecuteSQLOnEmptyEnter = false;
            this.tbMarktplatzLieferservice.Filter = null;
            this.tbMarktplatzLieferservice.ForeColor = System.Drawing.Color.Black;
            this.tbMarktplatzLieferservice.initialValue = null;
            this.tbMarktplatzLieferservice.cylatroListViewEx = null;
            this.tbMarktplatzLieferservice.Location = new System.Drawing.Point(199, 131);
            this.tbMarktplatzLieferservice.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbMarktplatzLieferservice.Name = "tbMarktplatzLieferservice";
            this.tbMarktplatzLieferservice.Numeric = false;
            this.tbMarktplatzLieferservice.OnlyThrowBeforeClicked = false;
            this.tbMarktplatzLieferservice.Required = false;
            this.tbMarktplatzLieferservice.Size = new System.Drawing.Size(1104, 26);
            this.tbMarktplatzLieferservice.TabIndex = 4;
            this.tbMarktplatzLieferservice.UseClearBox = false;
            this.tbMarktplatzLieferservice.ValidateOnBlur = false;
            this.tbMarktplatzLieferservice.Validation = privaNix.ValidationType.None;
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.BorderColor = System.Drawing.Color.Transparent;
            this.lbName.BorderWidth = 0;
            this.lbName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbName.ForeColor = System.Drawing.Color.Black;
            this.lbName.FromColor = System.Drawing.Color.Transparent;
            this.lbName.Location = new System.Drawing.Point(4, 0);
            this.lbName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbName.Name = "lbName";
            this.lbName.OrangeBox = false;
            this.lbName.Size = new System.Drawing.Size(187, 42);
            this.lbName.TabIndex = 0;
            this.lbName.Text = "Name:";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbName.ToColor = System.Drawing.Color.Transparent;
            // 
            // lblRechnungsText
            // 
            this.lblRechnungsText.AutoSize = true;
            this.lblRechnungsText.BorderColor = System.Drawing.Color.Transparent;
            this.lblRechnungsText.BorderWidth = 0;
            this.lblRechnungsText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRechnungsText.ForeColor = System.Drawing.Color.Black;
            this.lblRechnungsText.FromColor = System.Drawing.Color.Transparent;
            this.lblRechnungsText.Location = new System.Drawing.Point(4, 42);
            this.lblRechnungsText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRechnungsText.Name = "lblRechnungsText";
            this.lblRechnungsText.OrangeBox = false;
            this.lblRechnungsText.Size = new System.Drawing.Size(187, 42);
            this.lblRechnungsText.TabIndex = 1;
            this.lblRechnungsText.Text = "Rechnungstext (veraltet):";
            this.lblRechnungsText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRechnungsText.ToColor = System.Drawing.Color.Transparent;
            // 
            // lblAuftragstext
            // 
            this.lblAuftragstext.AutoSize = true;
            this.lblAuftragstext.BorderColor = System.Drawing.Color.Transparent;
            this.lblAuftragstext.BorderWidth = 0;
            this.lblAuftragstext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAuftragstext.ForeColor = System.Drawing.Color.Black;
            this.lblAuftragstext.FromColor = System.Drawing.Color.Transparent;
            this.lblAuftragstext.Location = new System.Drawing.Point(4, 84);
            this.lblAuftragstext.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAuftragstext.Name = "lblAuftragstext";
            this.lblAuftragstext.OrangeBox = false;
            this.lblAuftragstext.Size = new System.Drawing.Size(187, 42);
            this.lblAuftragstext.TabIndex = 2;
            this.lblAuftragstext.Text = "Auftragstext (veraltet):";
            this.lblAuftragstext.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAuftragstext.ToColor = System.Drawing.Color.Transparent;
            // 
            // tbName
            // 
            this.tbName.BackColor = System.Drawing.Color.White;
            this.tbName.CountDecimalPlaces = 0;
            this.tbName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbName.ExecuteSQLOnEmptyEnter = false;
            this.tbName.Filter = null;
            this.tbName.ForeColor = System.Drawing.Color.Black;
            this.tbName.initialValue = null;
            this.tbName.cylatroListViewEx = null;
            this.tbName.Location = new System.Drawing.Point(199, 5);
            this.tbName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbName.Name = "tbName";
            this.tbName.Numeric = false;
            this.tbName.OnlyThrowBeforeClicked = false;
            this.tbName.Required = false;
            this.tbName.Size = new System.Drawing.Size(751, 26);
            this.tbName.TabIndex = 0;
            this.tbName.UseClearBox = false;
            this.tbName.ValidateOnBlur = false;
            this.tbName.Validation = privaNix.ValidationType.EMail;
            // 
            // tbRechnungstext
            // 
            this.tbRechnungstext.BackColor = System.Drawing.Color.White;
            this.tlpBeschreibungen.SetColumnSpan(this.tbRechnungstext, 2);
            this.tbRechnungstext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbRechnungstext.ForeColor = System.Drawing.Color.Black;
            this.tbRechnungstext.Location = new System.Drawing.Point(199, 47);
            this.tbRechnungstext.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbRechnungstext.Name = "tbRechnungstext";
            this.tbRechnungstext.Size = new System.Drawing.Size(1104, 26);
            this.tbRechnungstext.TabIndex = 2;
            // 
            // tbAuftragstext
            // 
            this.tbAuftragstext.BackColor = System.Drawing.Color.White;
            this.tlpBeschreibungen.SetColumnSpan(this.tbAuftragstext, 2);
            this.tbAuftragstext.CountDecimalPlaces = 0;
            this.tbAuftragstext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbAuftragstext.ExecuteSQLOnEmptyEnter = false;
            this.tbAuftragstext.Filter = null;
            this.tbAuftragstext.ForeColor = System.Drawing.Color.Black;
            this.tbAuftragstext.initialValue = null;
            this.tbAuftragstext.cylatroListViewEx = null;
            this.tbAuftragstext.Location = new System.Drawing.Point(199, 89);
            this.tbAuftragstext.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbAuftragstext.Name = "tbAuftragstext";
            this.tbAuftragstext.Numeric = false;
            this.tbAuftragstext.OnlyThrowBeforeClicked = false;
            this.tbAuftragstext.Required = false;
            this.tbAuftragstext.Size = new System.Drawing.Size(1104, 26);
            this.tbAuftragstext.TabIndex = 3;
            this.tbAuftragstext.UseClearBox = false;
            this.tbAuftragstext.ValidateOnBlur = false;
            this.tbAuftragstext.Validation = privaNix.ValidationType.None;
            // 
            // cylatroGbDetails
            // 
            this.cylatroGbDetails.AutoSize = true;
            this.cylatroGbDetails.Controls.Add(this.tlpEigenschaften);
            this.cylatroGbDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroGbDetails.Location = new System.Drawing.Point(4, 213);
            this.cylatroGbDetails.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cylatroGbDetails.Name = "cylatroGbDetails";
            this.cylatroGbDetails.OverlayBackColor = System.Drawing.Color.Black;
            this.cylatroGbDetails.OverlayOpacity = 50;
            this.cylatroGbDetails.OverlayVisible = false;
            this.cylatroGbDetails.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cylatroGbDetails.Size = new System.Drawing.Size(1315, 796);
            this.cylatroGbDetails.TabIndex = 1;
            this.cylatroGbDetails.TabStop = false;
            this.cylatroGbDetails.Text = "Eigenschaften (in jeder Sprache identisch)";
            // 
            // tlpEigenschaften
            // 
            this.tlpEigenschaften.AutoSize = true;
            this.tlpEigenschaften.ColumnCount = 2;
            this.tlpEigenschaften.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpEigenschaften.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpEigenschaften.Controls.Add(this.gbTrackingIDConfig, 1, 3);
            this.tlpEigenschaften.Controls.Add(this.gbEigenschaften, 0, 0);
            this.tlpEigenschaften.Controls.Add(this.gbVerknuepfungen, 1, 0);
            this.tlpEigenschaften.Controls.Add(this.cylatroGbZahlungsinformationen, 0, 1);
            this.tlpEigenschaften.Controls.Add(this.gbWMSConfig, 1, 1);
            this.tlpEigenschaften.Controls.Add(this.gbEtiketten, 0, 3);
            this.tlpEigenschaften.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpEigenschaften.Location = new System.Drawing.Point(4, 24);
            this.tlpEigenschaften.Margin = new System.Windows.Forms.Padding(0);
            this.tlpEigenschaften.Name = "tlpEigenschaften";
            this.tlpEigenschaften.RowCount = 4;
            this.tlpEigenschaften.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpEigenschaften.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpEigenschaften.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 31F));
            this.tlpEigenschaften.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpEigenschaften.Size = new System.Drawing.Size(1307, 767);
            this.tlpEigenschaften.TabIndex = 1;
            // 
            // gbTrackingIDConfig
            // 
            this.gbTrackingIDConfig.AutoSize = true;
            this.gbTrackingIDConfig.Controls.Add(this.tableLayoutPanel1);
            this.gbTrackingIDConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbTrackingIDConfig.Enabled = false;
            this.gbTrackingIDConfig.Location = new System.Drawing.Point(657, 567);
            this.gbTrackingIDConfig.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbTrackingIDConfig.Name = "gbTrackingIDConfig";
            this.gbTrackingIDConfig.OverlayBackColor = System.Drawing.Color.Black;
            this.gbTrackingIDConfig.OverlayOpacity = 50;
            this.gbTrackingIDConfig.OverlayVisible = false;
            this.gbTrackingIDConfig.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbTrackingIDConfig.Size = new System.Drawing.Size(646, 195);
            this.gbTrackingIDConfig.TabIndex = 3;
            this.gbTrackingIDConfig.TabStop = false;
            this.gbTrackingIDConfig.Text = "Tracking-ID-Einstellungen für CYLATRO-WMS  / CYLATRO-Packtisch+";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.lbTrackingNummerPflicht, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbTrackingNummerPflicht, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cylatroLabel8, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.cylatroLabel9, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tbRegex, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.nudBisTrackingId, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.nudVonTrackingId, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.cylatroLabel10, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.cylatroLabel11, 3, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 24);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(638, 166);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // lbTrackingNummerPflicht
            // 
            this.lbTrackingNummerPflicht.AutoSize = true;
            this.lbTrackingNummerPflicht.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTrackingNummerPflicht.Location = new System.Drawing.Point(4, 0);
            this.lbTrackingNummerPflicht.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbTrackingNummerPflicht.Name = "lbTrackingNummerPflicht";
            this.lbTrackingNummerPflicht.Size = new System.Drawing.Size(173, 38);
            this.lbTrackingNummerPflicht.TabIndex = 8;
            this.lbTrackingNummerPflicht.Text = "Tracking-ID-Eingabe:";
            this.lbTrackingNummerPflicht.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbTrackingNummerPflicht
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.cbTrackingNummerPflicht, 4);
            this.cbTrackingNummerPflicht.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbTrackingNummerPflicht.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTrackingNummerPflicht.FormattingEnabled = true;
            this.cbTrackingNummerPflicht.Location = new System.Drawing.Point(185, 5);
            this.cbTrackingNummerPflicht.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbTrackingNummerPflicht.Name = "cbTrackingNummerPflicht";
            this.cbTrackingNummerPflicht.Size = new System.Drawing.Size(449, 28);
            this.cbTrackingNummerPflicht.TabIndex = 0;
            this.cbTrackingNummerPflicht.SelectedIndexChanged += new System.EventHandler(this.cbTrackingNummerPflicht_SelectedIndexChanged);
            // 
            // cylatroLabel8
            // 
            this.cylatroLabel8.AutoSize = true;
            this.cylatroLabel8.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel8.BorderWidth = 0;
            this.cylatroLabel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroLabel8.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel8.Location = new System.Drawing.Point(4, 74);
            this.cylatroLabel8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cylatroLabel8.Name = "cylatroLabel8";
            this.cylatroLabel8.OrangeBox = false;
            this.cylatroLabel8.Size = new System.Drawing.Size(173, 36);
            this.cylatroLabel8.TabIndex = 0;
            this.cylatroLabel8.Text = "Text zurechtschneiden:";
            this.cylatroLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cylatroLabel8.ToColor = System.Drawing.Color.Transparent;
            // 
            // cylatroLabel9
            // 
            this.cylatroLabel9.AutoSize = true;
            this.cylatroLabel9.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel9.BorderWidth = 0;
            this.cylatroLabel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroLabel9.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel9.Location = new System.Drawing.Point(4, 38);
            this.cylatroLabel9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cylatroLabel9.Name = "cylatroLabel9";
            this.cylatroLabel9.OrangeBox = false;
            this.cylatroLabel9.Size = new System.Drawing.Size(173, 36);
            this.cylatroLabel9.TabIndex = 1;
            this.cylatroLabel9.Text = "Format (Regex):";
            this.cylatroLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cylatroLabel9.ToColor = System.Drawing.Color.Transparent;
            // 
            // tbRegex
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tbRegex, 4);
            this.tbRegex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbRegex.Location = new System.Drawing.Point(185, 43);
            this.tbRegex.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbRegex.Name = "tbRegex";
            this.tbRegex.Size = new System.Drawing.Size(449, 26);
            this.tbRegex.TabIndex = 1;
            // 
            // nudBisTrackingId
            // 
            this.nudBisTrackingId.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.nudBisTrackingId.Location = new System.Drawing.Point(527, 79);
            this.nudBisTrackingId.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.nudBisTrackingId.Name = "nudBisTrackingId";
            this.nudBisTrackingId.Size = new System.Drawing.Size(107, 26);
            this.nudBisTrackingId.TabIndex = 3;
            this.nudBisTrackingId.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // nudVonTrackingId
            // 
            this.nudVonTrackingId.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.nudVonTrackingId.Location = new System.Drawing.Point(299, 79);
            this.nudVonTrackingId.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.nudVonTrackingId.Name = "nudVonTrackingId";
            this.nudVonTrackingId.Size = new System.Drawing.Size(106, 26);
            this.nudVonTrackingId.TabIndex = 2;
            this.nudVonTrackingId.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cylatroLabel10
            // 
            this.cylatroLabel10.AutoSize = true;
            this.cylatroLabel10.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel10.BorderWidth = 0;
            this.cylatroLabel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroLabel10.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel10.Location = new System.Drawing.Point(185, 74);
            this.cylatroLabel10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cylatroLabel10.Name = "cylatroLabel10";
            this.cylatroLabel10.OrangeBox = false;
            this.cylatroLabel10.Size = new System.Drawing.Size(106, 36);
            this.cylatroLabel10.TabIndex = 2;
            this.cylatroLabel10.Text = "Von:";
            this.cylatroLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cylatroLabel10.ToColor = System.Drawing.Color.Transparent;
            // 
            // cylatroLabel11
            // 
            this.cylatroLabel11.AutoSize = true;
            this.cylatroLabel11.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel11.BorderWidth = 0;
            this.cylatroLabel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroLabel11.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel11.Location = new System.Drawing.Point(413, 74);
            this.cylatroLabel11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cylatroLabel11.Name = "cylatroLabel11";
            this.cylatroLabel11.OrangeBox = false;
            this.cylatroLabel11.Size = new System.Drawing.Size(106, 36);
            this.cylatroLabel11.TabIndex = 0;
            this.cylatroLabel11.Text = "Bis:";
            this.cylatroLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cylatroLabel11.ToColor = System.Drawing.Color.Transparent;
            // 
            // gbEigenschaften
            // 
            this.gbEigenschaften.AutoSize = true;
            this.gbEigenschaften.Controls.Add(this.tplEigenschaften);
            this.gbEigenschaften.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbEigenschaften.Location = new System.Drawing.Point(4, 5);
            this.gbEigenschaften.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbEigenschaften.Name = "gbEigenschaften";
            this.gbEigenschaften.OverlayBackColor = System.Drawing.Color.Black;
            this.gbEigenschaften.OverlayOpacity = 50;
            this.gbEigenschaften.OverlayVisible = false;
            this.gbEigenschaften.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbEigenschaften.Size = new System.Drawing.Size(645, 386);
            this.gbEigenschaften.TabIndex = 0;
            this.gbEigenschaften.TabStop = false;
            this.gbEigenschaften.Text = "Eigenschaften";
            // 
            // tplEigenschaften
            // 
            this.tplEigenschaften.AutoSize = true;
            this.tplEigenschaften.ColumnCount = 2;
            this.tplEigenschaften.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tplEigenschaften.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tplEigenschaften.Controls.Add(this.cylatroLabel1, 0, 0);
            this.tplEigenschaften.Controls.Add(this.lEinkaufsPreis, 0, 1);
            this.tplEigenschaften.Controls.Add(this.cylatroLabel2, 0, 2);
            this.tplEigenschaften.Controls.Add(this.lblSteuerklasse, 0, 3);
            this.tplEigenschaften.Controls.Add(this.tbVersandkostenFrei, 1, 4);
            this.tplEigenschaften.Controls.Add(this.tbBruttopreis, 1, 0);
            this.tplEigenschaften.Controls.Add(this.tbEinkaufspreis, 1, 1);
            this.tplEigenschaften.Controls.Add(this.cbVerwiegepflicht, 1, 6);
            this.tplEigenschaften.Controls.Add(this.tbZusatzgewicht, 1, 2);
            this.tplEigenschaften.Controls.Add(this.cbSteuerklasse, 1, 3);
            this.tplEigenschaften.Controls.Add(this.cylatroLabel4, 0, 4);
            this.tplEigenschaften.Controls.Add(this.label1, 0, 5);
            this.tplEigenschaften.Controls.Add(this.PrioritaetUpDown, 1, 5);
            this.tplEigenschaften.Controls.Add(this.lbFreightShipment, 0, 7);
            this.tplEigenschaften.Controls.Add(this.tableLayoutPanel3, 1, 7);
            this.tplEigenschaften.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tplEigenschaften.Location = new System.Drawing.Point(4, 24);
            this.tplEigenschaften.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tplEigenschaften.Name = "tplEigenschaften";
            this.tplEigenschaften.RowCount = 9;
            this.tplEigenschaften.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tplEigenschaften.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tplEigenschaften.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tplEigenschaften.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tplEigenschaften.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tplEigenschaften.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tplEigenschaften.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tplEigenschaften.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tplEigenschaften.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tplEigenschaften.Size = new System.Drawing.Size(637, 357);
            this.tplEigenschaften.TabIndex = 0;
            // 
            // cylatroLabel1
            // 
            this.cylatroLabel1.AutoSize = true;
            this.cylatroLabel1.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel1.BorderWidth = 0;
            this.cylatroLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroLabel1.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel1.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel1.Location = new System.Drawing.Point(4, 0);
            this.cylatroLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cylatroLabel1.Name = "cylatroLabel1";
            this.cylatroLabel1.OrangeBox = false;
            this.cylatroLabel1.Size = new System.Drawing.Size(165, 36);
            this.cylatroLabel1.TabIndex = 2;
            this.cylatroLabel1.Text = "Bruttopreis:";
            this.cylatroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cylatroLabel1.ToColor = System.Drawing.Color.Transparent;
            // 
            // lEinkaufsPreis
            // 
            this.lEinkaufsPreis.AutoSize = true;
            this.lEinkaufsPreis.BorderColor = System.Drawing.Color.Transparent;
            this.lEinkaufsPreis.BorderWidth = 0;
            this.lEinkaufsPreis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lEinkaufsPreis.ForeColor = System.Drawing.Color.Black;
            this.lEinkaufsPreis.FromColor = System.Drawing.Color.Transparent;
            this.lEinkaufsPreis.Location = new System.Drawing.Point(4, 36);
            this.lEinkaufsPreis.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lEinkaufsPreis.Name = "lEinkaufsPreis";
            this.lEinkaufsPreis.OrangeBox = false;
            this.lEinkaufsPreis.Size = new System.Drawing.Size(165, 36);
            this.lEinkaufsPreis.TabIndex = 12;
            this.lEinkaufsPreis.Text = "Einkaufspreis (netto):";
            this.lEinkaufsPreis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lEinkaufsPreis.ToColor = System.Drawing.Color.Transparent;
            // 
            // cylatroLabel2
            // 
            this.cylatroLabel2.AutoSize = true;
            this.cylatroLabel2.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel2.BorderWidth = 0;
            this.cylatroLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroLabel2.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel2.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel2.Location = new System.Drawing.Point(4, 72);
            this.cylatroLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cylatroLabel2.Name = "cylatroLabel2";
            this.cylatroLabel2.OrangeBox = false;
            this.cylatroLabel2.Size = new System.Drawing.Size(165, 36);
            this.cylatroLabel2.TabIndex = 3;
            this.cylatroLabel2.Text = "Zusatzgewicht:";
            this.cylatroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cylatroLabel2.ToColor = System.Drawing.Color.Transparent;
            // 
            // lblSteuerklasse
            // 
            this.lblSteuerklasse.AutoSize = true;
            this.lblSteuerklasse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSteuerklasse.Location = new System.Drawing.Point(4, 108);
            this.lblSteuerklasse.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSteuerklasse.Name = "lblSteuerklasse";
            this.lblSteuerklasse.Size = new System.Drawing.Size(165, 38);
            this.lblSteuerklasse.TabIndex = 9;
            this.lblSteuerklasse.Text = "Steuerklasse:";
            this.lblSteuerklasse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbEinkaufspreis
            // 
            this.tbEinkaufspreis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbEinkaufspreis.Location = new System.Drawing.Point(177, 41);
            this.tbEinkaufspreis.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbEinkaufspreis.Name = "tbEinkaufspreis";
            this.tbEinkaufspreis.Size = new System.Drawing.Size(456, 26);
            this.tbEinkaufspreis.TabIndex = 11;
            this.tbEinkaufspreis.Validating += new System.ComponentModel.CancelEventHandler(this.tbEinkaufspreis_Validating);
            // 
            // cbVerwiegepflicht
            // 
            this.cbVerwiegepflicht.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbVerwiegepflicht.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVerwiegepflicht.DropDownWidth = 200;
            this.cbVerwiegepflicht.FormattingEnabled = true;
            this.cbVerwiegepflicht.Location = new System.Drawing.Point(177, 223);
            this.cbVerwiegepflicht.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbVerwiegepflicht.Name = "cbVerwiegepflicht";
            this.cbVerwiegepflicht.Size = new System.Drawing.Size(456, 28);
            this.cbVerwiegepflicht.TabIndex = 8;
            // 
            // cbSteuerklasse
            // 
            this.cbSteuerklasse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbSteuerklasse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSteuerklasse.FormattingEnabled = true;
            this.cbSteuerklasse.Location = new System.Drawing.Point(177, 113);
            this.cbSteuerklasse.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbSteuerklasse.Name = "cbSteuerklasse";
            this.cbSteuerklasse.Size = new System.Drawing.Size(456, 28);
            this.cbSteuerklasse.TabIndex = 10;
            // 
            // cylatroLabel4
            // 
            this.cylatroLabel4.AutoSize = true;
            this.cylatroLabel4.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel4.BorderWidth = 0;
            this.cylatroLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroLabel4.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel4.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel4.Location = new System.Drawing.Point(4, 146);
            this.cylatroLabel4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cylatroLabel4.Name = "cylatroLabel4";
            this.cylatroLabel4.OrangeBox = false;
            this.cylatroLabel4.Size = new System.Drawing.Size(165, 36);
            this.cylatroLabel4.TabIndex = 5;
            this.cylatroLabel4.Text = "Versandkostenfrei ab:";
            this.cylatroLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cylatroLabel4.ToColor = System.Drawing.Color.Transparent;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(4, 182);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(165, 36);
            this.label1.TabIndex = 6;
            this.label1.Text = "Priorität:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PrioritaetUpDown
            // 
            this.PrioritaetUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PrioritaetUpDown.Location = new System.Drawing.Point(177, 187);
            this.PrioritaetUpDown.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.PrioritaetUpDown.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.PrioritaetUpDown.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            -2147483648});
            this.PrioritaetUpDown.Name = "PrioritaetUpDown";
            this.PrioritaetUpDown.Size = new System.Drawing.Size(456, 26);
            this.PrioritaetUpDown.TabIndex = 7;
            // 
            // lbFreightShipment
            // 
            this.lbFreightShipment.AutoSize = true;
            this.lbFreightShipment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbFreightShipment.Location = new System.Drawing.Point(3, 256);
            this.lbFreightShipment.Name = "lbFreightShipment";
            this.lbFreightShipment.Size = new System.Drawing.Size(167, 43);
            this.lbFreightShipment.TabIndex = 13;
            this.lbFreightShipment.Text = "Speditionsversand";
            this.lbFreightShipment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.cbEnableFreightShipment, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.btConfigureFreightShipment, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(176, 259);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 37F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(458, 37);
            this.tableLayoutPanel3.TabIndex = 14;
            // 
            // cbEnableFreightShipment
            // 
            this.cbEnableFreightShipment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbEnableFreightShipment.Location = new System.Drawing.Point(3, 3);
            this.cbEnableFreightShipment.Name = "cbEnableFreightShipment";
            this.cbEnableFreightShipment.Size = new System.Drawing.Size(34, 31);
            this.cbEnableFreightShipment.TabIndex = 0;
            this.cbEnableFreightShipment.UseVisualStyleBackColor = true;
            this.cbEnableFreightShipment.CheckedChanged += new System.EventHandler(this.cbEnableFreightShipment_CheckedChanged);
            // 
            // btConfigureFreightShipment
            // 
            this.btConfigureFreightShipment.AutoSize = true;
            this.btConfigureFreightShipment.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btConfigureFreightShipment.Location = new System.Drawing.Point(43, 3);
            this.btConfigureFreightShipment.Name = "btConfigureFreightShipment";
            this.btConfigureFreightShipment.Size = new System.Drawing.Size(115, 31);
            this.btConfigureFreightShipment.TabIndex = 1;
            this.btConfigureFreightShipment.Text = "Einstellungen";
            this.btConfigureFreightShipment.UseVisualStyleBackColor = true;
            this.btConfigureFreightShipment.Click += new System.EventHandler(this.btConfigureFreightShipment_Click);
            // 
            // gbVerknuepfungen
            // 
            this.gbVerknuepfungen.AutoSize = true;
            this.gbVerknuepfungen.Controls.Add(this.tlpVerknuepfungen);
            this.gbVerknuepfungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbVerknuepfungen.Location = new System.Drawing.Point(657, 5);
            this.gbVerknuepfungen.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbVerknuepfungen.Name = "gbVerknuepfungen";
            this.gbVerknuepfungen.OverlayBackColor = System.Drawing.Color.Black;
            this.gbVerknuepfungen.OverlayOpacity = 50;
            this.gbVerknuepfungen.OverlayVisible = false;
            this.gbVerknuepfungen.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbVerknuepfungen.Size = new System.Drawing.Size(646, 386);
            this.gbVerknuepfungen.TabIndex = 1;
            this.gbVerknuepfungen.TabStop = false;
            this.gbVerknuepfungen.Text = "Verknüpfungen";
            // 
            // tlpVerknuepfungen
            // 
            this.tlpVerknuepfungen.AutoSize = true;
            this.tlpVerknuepfungen.ColumnCount = 2;
            this.tlpVerknuepfungen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpVerknuepfungen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpVerknuepfungen.Controls.Add(this.tbEigenerCarrierCodeEbay, 1, 4);
            this.tlpVerknuepfungen.Controls.Add(this.tbEigenerCarrierCodeAmazon, 1, 2);
            this.tlpVerknuepfungen.Controls.Add(this.label5, 0, 2);
            this.tlpVerknuepfungen.Controls.Add(this.label4, 0, 4);
            this.tlpVerknuepfungen.Controls.Add(this.cbVersandMailSenden, 1, 0);
            this.tlpVerknuepfungen.Controls.Add(this.label2, 0, 1);
            this.tlpVerknuepfungen.Controls.Add(this.label3, 0, 3);
            this.tlpVerknuepfungen.Controls.Add(this.lblExportVorlage, 0, 6);
            this.tlpVerknuepfungen.Controls.Add(this.lblImportVorlage, 0, 7);
            this.tlpVerknuepfungen.Controls.Add(this.cmbAmazonCarrierCode, 1, 1);
            this.tlpVerknuepfungen.Controls.Add(this.cmbEbayCarrierCode, 1, 3);
            this.tlpVerknuepfungen.Controls.Add(this.cmbExportVorlage, 1, 6);
            this.tlpVerknuepfungen.Controls.Add(this.cmbImportVorlage, 1, 8);
            this.tlpVerknuepfungen.Controls.Add(this.label6, 0, 0);
            this.tlpVerknuepfungen.Controls.Add(this.cbVersandartTyp, 1, 5);
            this.tlpVerknuepfungen.Controls.Add(this.label9, 0, 5);
            this.tlpVerknuepfungen.Controls.Add(this.btnAmazonConfig, 1, 9);
            this.tlpVerknuepfungen.Controls.Add(this.lblAmazonSfpKonfig, 0, 9);
            this.tlpVerknuepfungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpVerknuepfungen.Location = new System.Drawing.Point(4, 24);
            this.tlpVerknuepfungen.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tlpVerknuepfungen.Name = "tlpVerknuepfungen";
            this.tlpVerknuepfungen.RowCount = 10;
            this.tlpVerknuepfungen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpVerknuepfungen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpVerknuepfungen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpVerknuepfungen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpVerknuepfungen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpVerknuepfungen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpVerknuepfungen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpVerknuepfungen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpVerknuepfungen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpVerknuepfungen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpVerknuepfungen.Size = new System.Drawing.Size(638, 357);
            this.tlpVerknuepfungen.TabIndex = 1;
            // 
            // tbEigenerCarrierCodeEbay
            // 
            this.tbEigenerCarrierCodeEbay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbEigenerCarrierCodeEbay.Location = new System.Drawing.Point(282, 148);
            this.tbEigenerCarrierCodeEbay.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbEigenerCarrierCodeEbay.Name = "tbEigenerCarrierCodeEbay";
            this.tbEigenerCarrierCodeEbay.Size = new System.Drawing.Size(352, 26);
            this.tbEigenerCarrierCodeEbay.TabIndex = 32;
            // 
            // tbEigenerCarrierCodeAmazon
            // 
            this.tbEigenerCarrierCodeAmazon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbEigenerCarrierCodeAmazon.Location = new System.Drawing.Point(282, 74);
            this.tbEigenerCarrierCodeAmazon.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbEigenerCarrierCodeAmazon.Name = "tbEigenerCarrierCodeAmazon";
            this.tbEigenerCarrierCodeAmazon.Size = new System.Drawing.Size(352, 26);
            this.tbEigenerCarrierCodeAmazon.TabIndex = 31;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Location = new System.Drawing.Point(4, 69);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(270, 36);
            this.label5.TabIndex = 30;
            this.label5.Text = "Eigener CarrierCode Amazon:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(4, 143);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(270, 36);
            this.label4.TabIndex = 29;
            this.label4.Text = "Eigener CarrierCode eBay:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbVersandMailSenden
            // 
            this.cbVersandMailSenden.AutoSize = true;
            this.cbVersandMailSenden.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbVersandMailSenden.Location = new System.Drawing.Point(282, 5);
            this.cbVersandMailSenden.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbVersandMailSenden.Name = "cbVersandMailSenden";
            this.cbVersandMailSenden.SaveStatus = privaNix.cylatroCheckBoxSaveTarget.NoSave;
            this.cbVersandMailSenden.Size = new System.Drawing.Size(352, 21);
            this.cbVersandMailSenden.TabIndex = 15;
            this.cbVersandMailSenden.UncheckOnDisable = false;
            this.cbVersandMailSenden.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(4, 31);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(270, 38);
            this.label2.TabIndex = 16;
            this.label2.Text = "Amazon Carrier Code:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(4, 105);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(270, 38);
            this.label3.TabIndex = 17;
            this.label3.Text = "eBay Carrier Code:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblExportVorlage
            // 
            this.lblExportVorlage.AutoSize = true;
            this.lblExportVorlage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExportVorlage.Location = new System.Drawing.Point(4, 217);
            this.lblExportVorlage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblExportVorlage.Name = "lblExportVorlage";
            this.lblExportVorlage.Size = new System.Drawing.Size(270, 38);
            this.lblExportVorlage.TabIndex = 18;
            this.lblExportVorlage.Text = "Versanddaten-Exportvorlage:";
            this.lblExportVorlage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblImportVorlage
            // 
            this.lblImportVorlage.AutoSize = true;
            this.lblImportVorlage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblImportVorlage.Location = new System.Drawing.Point(4, 255);
            this.lblImportVorlage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblImportVorlage.Name = "lblImportVorlage";
            this.lblImportVorlage.Size = new System.Drawing.Size(270, 20);
            this.lblImportVorlage.TabIndex = 19;
            this.lblImportVorlage.Text = "Versanddaten-Importvorlage:";
            this.lblImportVorlage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbAmazonCarrierCode
            // 
            this.cmbAmazonCarrierCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbAmazonCarrierCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAmazonCarrierCode.FormattingEnabled = true;
            this.cmbAmazonCarrierCode.Location = new System.Drawing.Point(282, 36);
            this.cmbAmazonCarrierCode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cmbAmazonCarrierCode.Name = "cmbAmazonCarrierCode";
            this.cmbAmazonCarrierCode.Size = new System.Drawing.Size(352, 28);
            this.cmbAmazonCarrierCode.TabIndex = 20;
            // 
            // cmbEbayCarrierCode
            // 
            this.cmbEbayCarrierCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbEbayCarrierCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEbayCarrierCode.FormattingEnabled = true;
            this.cmbEbayCarrierCode.Location = new System.Drawing.Point(282, 110);
            this.cmbEbayCarrierCode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cmbEbayCarrierCode.Name = "cmbEbayCarrierCode";
            this.cmbEbayCarrierCode.Size = new System.Drawing.Size(352, 28);
            this.cmbEbayCarrierCode.TabIndex = 21;
            // 
            // cmbExportVorlage
            // 
            this.cmbExportVorlage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbExportVorlage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExportVorlage.FormattingEnabled = true;
            this.cmbExportVorlage.Location = new System.Drawing.Point(282, 222);
            this.cmbExportVorlage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cmbExportVorlage.Name = "cmbExportVorlage";
            this.cmbExportVorlage.Size = new System.Drawing.Size(352, 28);
            this.cmbExportVorlage.TabIndex = 22;
            // 
            // cmbImportVorlage
            // 
            this.cmbImportVorlage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbImportVorlage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbImportVorlage.FormattingEnabled = true;
            this.cmbImportVorlage.Location = new System.Drawing.Point(282, 280);
            this.cmbImportVorlage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cmbImportVorlage.Name = "cmbImportVorlage";
            this.cmbImportVorlage.Size = new System.Drawing.Size(352, 28);
            this.cmbImportVorlage.TabIndex = 24;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Location = new System.Drawing.Point(4, 0);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(270, 31);
            this.label6.TabIndex = 25;
            this.label6.Text = "Versandmail senden:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbVersandartTyp
            // 
            this.cbVersandartTyp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbVersandartTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVersandartTyp.FormattingEnabled = true;
            this.cbVersandartTyp.Location = new System.Drawing.Point(282, 184);
            this.cbVersandartTyp.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbVersandartTyp.Name = "cbVersandartTyp";
            this.cbVersandartTyp.Size = new System.Drawing.Size(352, 28);
            this.cbVersandartTyp.TabIndex = 26;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Location = new System.Drawing.Point(4, 179);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(270, 38);
            this.label9.TabIndex = 27;
            this.label9.Text = "Versanddatenexport:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnAmazonConfig
            // 
            this.btnAmazonConfig.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnAmazonConfig.Enabled = false;
            this.btnAmazonConfig.Location = new System.Drawing.Point(282, 318);
            this.btnAmazonConfig.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnAmazonConfig.Name = "btnAmazonConfig";
            this.btnAmazonConfig.Size = new System.Drawing.Size(143, 34);
            this.btnAmazonConfig.TabIndex = 28;
            this.btnAmazonConfig.Text = "Bearbeiten";
            this.btnAmazonConfig.UseVisualStyleBackColor = true;
            this.btnAmazonConfig.Click += new System.EventHandler(this.btnConfigAmazonShipping_Click);
            // 
            // lblAmazonSfpKonfig
            // 
            this.lblAmazonSfpKonfig.AutoSize = true;
            this.lblAmazonSfpKonfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAmazonSfpKonfig.Location = new System.Drawing.Point(4, 313);
            this.lblAmazonSfpKonfig.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAmazonSfpKonfig.Name = "lblAmazonSfpKonfig";
            this.lblAmazonSfpKonfig.Size = new System.Drawing.Size(270, 44);
            this.lblAmazonSfpKonfig.TabIndex = 33;
            this.lblAmazonSfpKonfig.Text = "Prime durch Verkäufer-Konfiguration:";
            this.lblAmazonSfpKonfig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cylatroGbZahlungsinformationen
            // 
            this.cylatroGbZahlungsinformationen.AutoSize = true;
            this.cylatroGbZahlungsinformationen.Controls.Add(this.tplZahlungsinformationen);
            this.cylatroGbZahlungsinformationen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroGbZahlungsinformationen.Location = new System.Drawing.Point(4, 401);
            this.cylatroGbZahlungsinformationen.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cylatroGbZahlungsinformationen.Name = "cylatroGbZahlungsinformationen";
            this.cylatroGbZahlungsinformationen.OverlayBackColor = System.Drawing.Color.Black;
            this.cylatroGbZahlungsinformationen.OverlayOpacity = 50;
            this.cylatroGbZahlungsinformationen.OverlayVisible = false;
            this.cylatroGbZahlungsinformationen.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cylatroGbZahlungsinformationen.Size = new System.Drawing.Size(645, 125);
            this.cylatroGbZahlungsinformationen.TabIndex = 2;
            this.cylatroGbZahlungsinformationen.TabStop = false;
            this.cylatroGbZahlungsinformationen.Text = "Zahlungsinformationen (CYLATRO-Shop)";
            // 
            // tplZahlungsinformationen
            // 
            this.tplZahlungsinformationen.AutoSize = true;
            this.tplZahlungsinformationen.ColumnCount = 1;
            this.tplZahlungsinformationen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tplZahlungsinformationen.Controls.Add(this.cbKreditkarte, 0, 1);
            this.tplZahlungsinformationen.Controls.Add(this.cbKontoDaten, 0, 0);
            this.tplZahlungsinformationen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tplZahlungsinformationen.Location = new System.Drawing.Point(4, 24);
            this.tplZahlungsinformationen.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tplZahlungsinformationen.Name = "tplZahlungsinformationen";
            this.tplZahlungsinformationen.RowCount = 3;
            this.tplZahlungsinformationen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tplZahlungsinformationen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tplZahlungsinformationen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tplZahlungsinformationen.Size = new System.Drawing.Size(637, 96);
            this.tplZahlungsinformationen.TabIndex = 1;
            // 
            // gbWMSConfig
            // 
            this.gbWMSConfig.AutoSize = true;
            this.gbWMSConfig.Controls.Add(this.tableLayoutPanel2);
            this.gbWMSConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbWMSConfig.Location = new System.Drawing.Point(657, 401);
            this.gbWMSConfig.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbWMSConfig.Name = "gbWMSConfig";
            this.gbWMSConfig.OverlayBackColor = System.Drawing.Color.Black;
            this.gbWMSConfig.OverlayOpacity = 50;
            this.gbWMSConfig.OverlayVisible = false;
            this.gbWMSConfig.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbWMSConfig.Size = new System.Drawing.Size(646, 125);
            this.gbWMSConfig.TabIndex = 4;
            this.gbWMSConfig.TabStop = false;
            this.gbWMSConfig.Text = "Tracking";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tbTracking, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label7, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label8, 0, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(4, 24);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(638, 96);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // tbTracking
            // 
            this.tbTracking.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbTracking.Location = new System.Drawing.Point(4, 5);
            this.tbTracking.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbTracking.Name = "tbTracking";
            this.tbTracking.Size = new System.Drawing.Size(630, 26);
            this.tbTracking.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Location = new System.Drawing.Point(4, 41);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(630, 20);
            this.label7.TabIndex = 1;
            this.label7.Text = "Es sind folgende Platzhalter erlaubt:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Location = new System.Drawing.Point(4, 71);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(630, 20);
            this.label8.TabIndex = 2;
            this.label8.Text = "#IdentCode#, #PLZ#, #Tag#, #Monat#, #Jahr#";
            // 
            // gbEtiketten
            // 
            this.gbEtiketten.Controls.Add(this.tlpEtiketten);
            this.gbEtiketten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbEtiketten.Location = new System.Drawing.Point(4, 567);
            this.gbEtiketten.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbEtiketten.Name = "gbEtiketten";
            this.gbEtiketten.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbEtiketten.Size = new System.Drawing.Size(645, 195);
            this.gbEtiketten.TabIndex = 5;
            this.gbEtiketten.TabStop = false;
            this.gbEtiketten.Text = "Etikettendruck bei Auslieferung";
            // 
            // tlpEtiketten
            // 
            this.tlpEtiketten.AutoSize = true;
            this.tlpEtiketten.ColumnCount = 2;
            this.tlpEtiketten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpEtiketten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpEtiketten.Controls.Add(this.cbEtikettenDrucken, 0, 0);
            this.tlpEtiketten.Controls.Add(this.cbEtikettenRückfrage, 0, 1);
            this.tlpEtiketten.Controls.Add(this.cmbFormular, 1, 2);
            this.tlpEtiketten.Controls.Add(this.lblFormular, 0, 2);
            this.tlpEtiketten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpEtiketten.Location = new System.Drawing.Point(4, 24);
            this.tlpEtiketten.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tlpEtiketten.Name = "tlpEtiketten";
            this.tlpEtiketten.RowCount = 4;
            this.tlpEtiketten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpEtiketten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpEtiketten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpEtiketten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpEtiketten.Size = new System.Drawing.Size(637, 166);
            this.tlpEtiketten.TabIndex = 6;
            // 
            // cbEtikettenDrucken
            // 
            this.cbEtikettenDrucken.AutoSize = true;
            this.tlpEtiketten.SetColumnSpan(this.cbEtikettenDrucken, 2);
            this.cbEtikettenDrucken.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbEtikettenDrucken.Location = new System.Drawing.Point(4, 5);
            this.cbEtikettenDrucken.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbEtikettenDrucken.Name = "cbEtikettenDrucken";
            this.cbEtikettenDrucken.Size = new System.Drawing.Size(643, 24);
            this.cbEtikettenDrucken.TabIndex = 0;
            this.cbEtikettenDrucken.Text = "Etiketten drucken (Es erfolgt kein Versanddatenexport.)";
            this.cbEtikettenDrucken.UseVisualStyleBackColor = true;
            this.cbEtikettenDrucken.CheckedChanged += new System.EventHandler(this.cbEtikettenDrucken_CheckedChanged);
            // 
            // cbEtikettenRückfrage
            // 
            this.cbEtikettenRückfrage.AutoSize = true;
            this.tlpEtiketten.SetColumnSpan(this.cbEtikettenRückfrage, 2);
            this.cbEtikettenRückfrage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbEtikettenRückfrage.Location = new System.Drawing.Point(4, 39);
            this.cbEtikettenRückfrage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbEtikettenRückfrage.Name = "cbEtikettenRückfrage";
            this.cbEtikettenRückfrage.Size = new System.Drawing.Size(643, 24);
            this.cbEtikettenRückfrage.TabIndex = 1;
            this.cbEtikettenRückfrage.Text = "Rückfrage nach Startposition stellen";
            this.cbEtikettenRückfrage.UseVisualStyleBackColor = true;
            // 
            // cmbFormular
            // 
            this.cmbFormular.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbFormular.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormular.FormattingEnabled = true;
            this.cmbFormular.Location = new System.Drawing.Point(88, 73);
            this.cmbFormular.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cmbFormular.Name = "cmbFormular";
            this.cmbFormular.Size = new System.Drawing.Size(559, 28);
            this.cmbFormular.TabIndex = 3;
            // 
            // lblFormular
            // 
            this.lblFormular.AutoSize = true;
            this.lblFormular.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFormular.Location = new System.Drawing.Point(4, 68);
            this.lblFormular.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFormular.Name = "lblFormular";
            this.lblFormular.Size = new System.Drawing.Size(76, 38);
            this.lblFormular.TabIndex = 4;
            this.lblFormular.Text = "Formular:";
            this.lblFormular.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbShippingCloudMethods
            // 
            this.cmbShippingCloudMethods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbShippingCloudMethods.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShippingCloudMethods.FormattingEnabled = true;
            this.cmbShippingCloudMethods.Location = new System.Drawing.Point(255, 219);
            this.cmbShippingCloudMethods.Margin = new System.Windows.Forms.Padding(4);
            this.cmbShippingCloudMethods.Name = "cmbShippingCloudMethods";
            this.cmbShippingCloudMethods.Size = new System.Drawing.Size(305, 28);
            this.cmbShippingCloudMethods.TabIndex = 23;
            // 
            // cbVersanddienstleister
            // 
            this.cbVersanddienstleister.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVersanddienstleister.FormattingEnabled = true;
            this.cbVersanddienstleister.Location = new System.Drawing.Point(56, 76);
            this.cbVersanddienstleister.Name = "cbVersanddienstleister";
            this.cbVersanddienstleister.Size = new System.Drawing.Size(121, 28);
            this.cbVersanddienstleister.TabIndex = 5;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // VersandartbearbeitenHeader
            // 
            this.VersandartbearbeitenHeader.Description = "Hier k�nnen Sie eine Versandart bearbeiten und spezifische Einstellungen zu (Druck" +
    "-)Ausgaben, Versandkosten, Tracking etc. vornehmen.";
            this.VersandartbearbeitenHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.VersandartbearbeitenHeader.HelpText = "Dokumentation";
            this.VersandartbearbeitenHeader.HelpUrl = "http://help-links.example/ypr1h";
            this.VersandartbearbeitenHeader.Location = new System.Drawing.Point(0, 0);
            this.VersandartbearbeitenHeader.Margin = new System.Windows.Forms.Padding(6);
            this.VersandartbearbeitenHeader.MaximumSize = new System.Drawing.Size(6000, 78);
            this.VersandartbearbeitenHeader.Name = "VersandartbearbeitenHeader";
            this.VersandartbearbeitenHeader.Size = new System.Drawing.Size(1323, 78);
            this.VersandartbearbeitenHeader.TabIndex = 8;
            this.VersandartbearbeitenHeader.Text = "Versandart X bearbeiten";
            // 
            // cylatroDialogFooter1
            // 
            this.cylatroDialogFooter1.AutoSize = true;
            this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroDialogFooter1.Controls.Add(this.btCancel);
            this.cylatroDialogFooter1.Controls.Add(this.btSave);
            this.cylatroDialogFooter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cylatroDialogFooter1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.cylatroDialogFooter1.Location = new System.Drawing.Point(0, 1043);
            this.cylatroDialogFooter1.MinimumSize = new System.Drawing.Size(0, 56);
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.Padding = new System.Windows.Forms.Padding(8);
            this.cylatroDialogFooter1.Size = new System.Drawing.Size(1323, 56);
            this.cylatroDialogFooter1.TabIndex = 7;
            this.cylatroDialogFooter1.Text = "cylatroDialogFooter1";
            // 
            // btCancel
            // 
            this.btCancel.AutoSize = true;
            this.btCancel.Location = new System.Drawing.Point(1184, 11);
            this.btCancel.MinimumSize = new System.Drawing.Size(120, 0);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(120, 34);
            this.btCancel.TabIndex = 0;
            this.btCancel.Text = "Abbrechen";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.cylatroDialogFooter1_ClickedCancel);
            // 
            // btSave
            // 
            this.btSave.Location = new System.Drawing.Point(998, 11);
            this.btSave.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.btSave.MinimumSize = new System.Drawing.Size(120, 0);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(180, 34);
            this.btSave.TabIndex = 1;
            this.btSave.Text = "Speichern";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.Save);
            // 
            // VersandartenEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1323, 1099);
            this.Controls.Add(this.tlpFormLayout);
            this.Controls.Add(this.cylatroDialogFooter1);
            this.Controls.Add(this.VersandartbearbeitenHeader);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1335, 1062);
            this.Name = "VersandartenEdit";
            this.Text = "Versand";
            this.tlpFormLayout.ResumeLayout(false);
            this.tlpFormLayout.PerformLayout();
            this.cylatroGbBeschreibungen.ResumeLayout(false);
            this.tlpBeschreibungen.ResumeLayout(false);
            this.tlpBeschreibungen.PerformLayout();
            this.cylatroGbDetails.ResumeLayout(false);
            this.cylatroGbDetails.PerformLayout();
            this.tlpEigenschaften.ResumeLayout(false);
            this.tlpEigenschaften.PerformLayout();
            this.gbTrackingIDConfig.ResumeLayout(false);
            this.gbTrackingIDConfig.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBisTrackingId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVonTrackingId)).EndInit();
            this.gbEigenschaften.ResumeLayout(false);
            this.gbEigenschaften.PerformLayout();
            this.tplEigenschaften.ResumeLayout(false);
            this.tplEigenschaften.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PrioritaetUpDown)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.gbVerknuepfungen.ResumeLayout(false);
            this.gbVerknuepfungen.PerformLayout();
            this.tlpVerknuepfungen.ResumeLayout(false);
            this.tlpVerknuepfungen.PerformLayout();
            this.cylatroGbZahlungsinformationen.ResumeLayout(false);
            this.cylatroGbZahlungsinformationen.PerformLayout();
            this.tplZahlungsinformationen.ResumeLayout(false);
            this.tplZahlungsinformationen.PerformLayout();
            this.gbWMSConfig.ResumeLayout(false);
            this.gbWMSConfig.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.gbEtiketten.ResumeLayout(false);
            this.gbEtiketten.PerformLayout();
            this.tlpEtiketten.ResumeLayout(false);
            this.tlpEtiketten.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.cylatroDialogFooter1.ResumeLayout(false);
            this.cylatroDialogFooter1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private talteNor.cylatroComboBoxAmazon cbSprache;
        private System.Windows.Forms.CheckBox cbKontoDaten;
        private System.Windows.Forms.CheckBox cbKreditkarte;
        private System.Windows.Forms.TextBox tbVersandkostenFrei;
        private System.Windows.Forms.TextBox tbZusatzgewicht;
        private System.Windows.Forms.TextBox tbBruttopreis;
        private System.Windows.Forms.TableLayoutPanel tlpFormLayout;
        private privaNix.cylatroGroupBox cylatroGbBeschreibungen;
        private System.Windows.Forms.TableLayoutPanel tlpBeschreibungen;
        private privaNix.cylatroLabel lblMarktplatzLieferservice;
        private talteNor.cylatroTextBox tbMarktplatzLieferservice;
        private privaNix.cylatroLabel lbName;
        private privaNix.cylatroLabel lblRechnungsText;
        private privaNix.cylatroLabel lblAuftragstext;
        private talteNor.cylatroTextBox tbName;
        private System.Windows.Forms.TextBox tbRechnungstext;
        private talteNor.cylatroTextBox tbAuftragstext;
        private privaNix.cylatroGroupBox cylatroGbDetails;
        private System.Windows.Forms.TableLayoutPanel tlpEigenschaften;
        private privaNix.cylatroGroupBox gbTrackingIDConfig;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbTrackingNummerPflicht;
        private System.Windows.Forms.ComboBox cbTrackingNummerPflicht;
        private privaNix.cylatroLabel cylatroLabel8;
        private privaNix.cylatroLabel cylatroLabel9;
        private System.Windows.Forms.TextBox tbRegex;
        private System.Windows.Forms.NumericUpDown nudBisTrackingId;
        private System.Windows.Forms.NumericUpDown nudVonTrackingId;
        private privaNix.cylatroLabel cylatroLabel10;
        private privaNix.cylatroLabel cylatroLabel11;
        private privaNix.cylatroGroupBox gbEigenschaften;
        private System.Windows.Forms.TableLayoutPanel tplEigenschaften;
        private privaNix.cylatroLabel cylatroLabel1;
        private privaNix.cylatroLabel lEinkaufsPreis;
        private privaNix.cylatroLabel cylatroLabel2;
        private System.Windows.Forms.Label lblSteuerklasse;
        private System.Windows.Forms.TextBox tbEinkaufspreis;
        private System.Windows.Forms.ComboBox cbVerwiegepflicht;
        private System.Windows.Forms.ComboBox cbSteuerklasse;
        private privaNix.cylatroLabel cylatroLabel4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown PrioritaetUpDown;
        private System.Windows.Forms.Label lbFreightShipment;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.CheckBox cbEnableFreightShipment;
        private System.Windows.Forms.Button btConfigureFreightShipment;
        private privaNix.cylatroGroupBox gbVerknuepfungen;
        private System.Windows.Forms.TableLayoutPanel tlpVerknuepfungen;
        private System.Windows.Forms.TextBox tbEigenerCarrierCodeEbay;
        private System.Windows.Forms.TextBox tbEigenerCarrierCodeAmazon;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private privaNix.cylatroCheckBox cbVersandMailSenden;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblExportVorlage;
        private System.Windows.Forms.Label lblImportVorlage;
        private System.Windows.Forms.ComboBox cmbAmazonCarrierCode;
        private System.Windows.Forms.ComboBox cmbEbayCarrierCode;
        private System.Windows.Forms.ComboBox cmbExportVorlage;
        private System.Windows.Forms.ComboBox cmbImportVorlage;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbVersandartTyp;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnAmazonConfig;
        private System.Windows.Forms.Label lblAmazonSfpKonfig;
        private privaNix.cylatroGroupBox cylatroGbZahlungsinformationen;
        private System.Windows.Forms.TableLayoutPanel tplZahlungsinformationen;
        private privaNix.cylatroGroupBox gbWMSConfig;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TextBox tbTracking;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox gbEtiketten;
        private System.Windows.Forms.TableLayoutPanel tlpEtiketten;
        private System.Windows.Forms.CheckBox cbEtikettenDrucken;
        private System.Windows.Forms.CheckBox cbEtikettenRückfrage;
        private System.Windows.Forms.ComboBox cmbFormular;
        private System.Windows.Forms.Label lblFormular;
        private System.Windows.Forms.ComboBox cmbShippingCloudMethods;
        private System.Windows.Forms.ComboBox cbVersanddienstleister;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private privaNix.cylatroDialogHeader VersandartbearbeitenHeader;
        private System.Windows.Forms.FlowLayoutPanel cylatroDialogFooter1;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btSave;
    }
}
