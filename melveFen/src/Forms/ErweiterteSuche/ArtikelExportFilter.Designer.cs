namespace melveFen.Forms.ErweiterteSuche
{
    partial class ArtikelExportFilter
    {
        private void InitializeComponent()
        {
            this.tabControlFilter = new System.Windows.Forms.TabControl();
            this.tabPageFilterregeln = new System.Windows.Forms.TabPage();
            this.rbFilterregelnOr = new System.Windows.Forms.RadioButton();
            this.rbFilterregelnAnd = new System.Windows.Forms.RadioButton();
            this.tbWert_lv = new System.Windows.Forms.TextBox();
            this.cbOperation_lv = new System.Windows.Forms.ComboBox();
            this.cbDatenbankfeld_lv = new System.Windows.Forms.ComboBox();
            this.btRegelEntfernen = new System.Windows.Forms.Button();
            this.btRegelHinzufuegen = new System.Windows.Forms.Button();
            this.lvFilterregeln = new privaNix.ListViewEx();
            this.chFRFeld = new System.Windows.Forms.ColumnHeader();
            this.chFROperation = new System.Windows.Forms.ColumnHeader();
            this.chFRWert = new System.Windows.Forms.ColumnHeader();
            this.tabPageKategorieFilter = new System.Windows.Forms.TabPage();
            this.btAufklappen = new System.Windows.Forms.Button();
            this.rbKategorieFilterEinzelne = new System.Windows.Forms.RadioButton();
            this.rbKategorieFilterAlle = new System.Windows.Forms.RadioButton();
            this.btKategorieFilterAuswahlUmkehren = new System.Windows.Forms.Button();
            this.cboxKategorieFilterRekursiv = new System.Windows.Forms.CheckBox();
            this.tvKategorieFilter = new System.Windows.Forms.TreeView();
            this.tabPageLieferantenFilter = new System.Windows.Forms.TabPage();
            this.cbLieferantenFilterEinzelne = new System.Windows.Forms.CheckBox();
            this.btLieferantnFilterAuswahlUmkehren = new System.Windows.Forms.Button();
            this.clbLieferantenFilter = new System.Windows.Forms.CheckedListBox();
            this.tabPageShopFilter = new System.Windows.Forms.TabPage();
            this.btShopFilterAuswahlUmkehren = new System.Windows.Forms.Button();
            this.rbShopFilterEinzelne = new System.Windows.Forms.RadioButton();
            this.rbShopFilterAlle = new System.Windows.Forms.RadioButton();
            this.clbShopFilter = new System.Windows.Forms.CheckedListBox();
            this.tabPageSonstigerFilter = new System.Windows.Forms.TabPage();
            this.tbSonstigerFilter_tb = new System.Windows.Forms.TextBox();
            this.lvSonstigerFilter = new privaNix.ListViewEx();
            this.chSOFAnwenden = new System.Windows.Forms.ColumnHeader();
            this.chSOFFilter = new System.Windows.Forms.ColumnHeader();
            this.chSOFWertX = new System.Windows.Forms.ColumnHeader();
            this.chSOFOperation = new System.Windows.Forms.ColumnHeader();
            this.chSOFWertY = new System.Windows.Forms.ColumnHeader();
            this.cbSonstigerFilter_lv = new System.Windows.Forms.ComboBox();
            this.tabPageMerkmalFilter = new System.Windows.Forms.TabPage();
            this.cbAlleArtikelOhneMerkmal = new System.Windows.Forms.CheckBox();
            this.tbMerkmal_lv = new System.Windows.Forms.TextBox();
            this.btnMerkmalEntfernen = new System.Windows.Forms.Button();
            this.btnMerkmalHinzufuegen = new System.Windows.Forms.Button();
            this.rbMerkmalEins = new System.Windows.Forms.RadioButton();
            this.rbMerkmalAlle = new System.Windows.Forms.RadioButton();
            this.lvMerkmalfilter = new privaNix.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.tabPageAttributfilter = new System.Windows.Forms.TabPage();
            this.rbAttributfilterregelnOr = new System.Windows.Forms.RadioButton();
            this.rbAttributfilterregelnAnd = new System.Windows.Forms.RadioButton();
            this.btnAttributEntfernen = new System.Windows.Forms.Button();
            this.btnAttributHinzufuegen = new System.Windows.Forms.Button();
            this.tbAttributWert = new System.Windows.Forms.TextBox();
            this.cbAttributOperation = new System.Windows.Forms.ComboBox();
            this.cbAttributFeld = new System.Windows.Forms.ComboBox();
            this.lvAttributFilter = new privaNix.ListViewEx();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.tabPageEigeneFelderFilter = new System.Windows.Forms.TabPage();
            this.rbEigeneFelderfilterregelnOr = new System.Windows.Forms.RadioButton();
            this.rbEigeneFelderfilterregelnAnd = new System.Windows.Forms.RadioButton();
            this.btnEigenesFeldEntfernen = new System.Windows.Forms.Button();
            this.btnEigenesFeldHinzufuegen = new System.Windows.Forms.Button();
            this.tbEigeneFelderWert = new System.Windows.Forms.TextBox();
            this.cbEigeneFelderOperation = new System.Windows.Forms.ComboBox();
            this.cbEigeneFelder = new System.Windows.Forms.ComboBox();
            this.lvEigeneFelder = new privaNix.ListViewEx();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.btFilterTesten = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btFilterLaden = new System.Windows.Forms.Button();
            this.btFilterSpeichern = new System.Windows.Forms.Button();
            this.lFilterName = new System.Windows.Forms.Label();
            this.lFilterAnzahl = new System.Windows.Forms.Label();
            this.cbSortierung = new System.Windows.Forms.ComboBox();
            this.cbSortierReihenfolge = new System.Windows.Forms.ComboBox();
            this.lSortierung = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.tabControlFilter.SuspendLayout();
            this.tabPageFilterregeln.SuspendLayout();
            this.tabPageKategorieFilter.SuspendLayout();
            this.tabPageLieferantenFilter.SuspendLayout();
            this.tabPageShopFilter.SuspendLayout();
            this.tabPageSonstigerFilter.SuspendLayout();
            this.tabPageMerkmalFilter.SuspendLayout();
            this.tabPageAttributfilter.SuspendLayout();
            this.tabPageEigeneFelderFilter.SuspendLayout();
            this.SuspendLayout();

            // tabControlFilter
            this.tabControlFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.tabControlFilter.Controls.Add(this.tabPageFilterregeln);
            this.tabControlFilter.Controls.Add(this.tabPageKategorieFilter);
            this.tabControlFilter.Controls.Add(this.tabPageLieferantenFilter);
            this.tabControlFilter.Controls.Add(this.tabPageShopFilter);
            this.tabControlFilter.Controls.Add(this.tabPageSonstigerFilter);
            this.tabControlFilter.Controls.Add(this.tabPageMerkmalFilter);
            this.tabControlFilter.Controls.Add(this.tabPageAttributfilter);
            this.tabControlFilter.Controls.Add(this.tabPageEigeneFelderFilter);
            this.tabControlFilter.Location = new System.Drawing.Point(3, 4);
            this.tabControlFilter.Margin = new System.Windows.Forms.Padding(4);
            this.tabControlFilter.Name = "tabControlFilter";
            this.tabControlFilter.SelectedIndex = 0;
            this.tabControlFilter.Size = new System.Drawing.Size(888, 571);
            this.tabControlFilter.TabIndex = 0;

            // tabPageFilterregeln
            this.tabPageFilterregeln.Controls.Add(this.rbFilterregelnOr);
            this.tabPageFilterregeln.Controls.Add(this.rbFilterregelnAnd);
            this.tabPageFilterregeln.Controls.Add(this.tbWert_lv);
            this.tabPageFilterregeln.Controls.Add(this.cbOperation_lv);
            this.tabPageFilterregeln.Controls.Add(this.cbDatenbankfeld_lv);
            this.tabPageFilterregeln.Controls.Add(this.btRegelEntfernen);
            this.tabPageFilterregeln.Controls.Add(this.btRegelHinzufuegen);
            this.tabPageFilterregeln.Controls.Add(this.lvFilterregeln);
            this.tabPageFilterregeln.Location = new System.Drawing.Point(4, 25);
            this.tabPageFilterregeln.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageFilterregeln.Name = "tabPageFilterregeln";
            this.tabPageFilterregeln.Padding = new System.Windows.Forms.Padding(4);
            this.tabPageFilterregeln.Size = new System.Drawing.Size(880, 542);
            this.tabPageFilterregeln.TabIndex = 0;
            this.tabPageFilterregeln.Text = "Filterregeln";
            this.tabPageFilterregeln.UseVisualStyleBackColor = true;

            // rbFilterregelnOr
            this.rbFilterregelnOr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbFilterregelnOr.AutoSize = true;
            this.rbFilterregelnOr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbFilterregelnOr.Location = new System.Drawing.Point(4, 518);
            this.rbFilterregelnOr.Margin = new System.Windows.Forms.Padding(4);
            this.rbFilterregelnOr.Name = "rbFilterregelnOr";
            this.rbFilterregelnOr.Size = new System.Drawing.Size(238, 20);
            this.rbFilterregelnOr.TabIndex = 7;
            this.rbFilterregelnOr.Text = "Mindestens eine Bedingung erfüllen";
            this.rbFilterregelnOr.UseVisualStyleBackColor = true;

            // rbFilterregelnAnd
            this.rbFilterregelnAnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbFilterregelnAnd.AutoSize = true;
            this.rbFilterregelnAnd.Checked = true;
            this.rbFilterregelnAnd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbFilterregelnAnd.Location = new System.Drawing.Point(4, 490);
            this.rbFilterregelnAnd.Margin = new System.Windows.Forms.Padding(4);
            this.rbFilterregelnAnd.Name = "rbFilterregelnAnd";
            this.rbFilterregelnAnd.Size = new System.Drawing.Size(178, 20);
            this.rbFilterregelnAnd.TabIndex = 6;
            this.rbFilterregelnAnd.TabStop = true;
            this.rbFilterregelnAnd.Text = "Alle Bedingungen erfüllen";
            this.rbFilterregelnAnd.UseVisualStyleBackColor = true;

            // tbWert_lv
            this.tbWert_lv.Location = new System.Drawing.Point(339, 456);
            this.tbWert_lv.Margin = new System.Windows.Forms.Padding(4);
            this.tbWert_lv.Name = "tbWert_lv";
            this.tbWert_lv.Size = new System.Drawing.Size(132, 22);
            this.tbWert_lv.TabIndex = 5;
            this.tbWert_lv.Visible = false;

            // cbOperation_lv
            this.cbOperation_lv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOperation_lv.FormattingEnabled = true;
            this.cbOperation_lv.Location = new System.Drawing.Point(171, 456);
            this.cbOperation_lv.Margin = new System.Windows.Forms.Padding(4);
            this.cbOperation_lv.Name = "cbOperation_lv";
            this.cbOperation_lv.Size = new System.Drawing.Size(160, 24);
            this.cbOperation_lv.TabIndex = 4;
            this.cbOperation_lv.Visible = false;

            // cbDatenbankfeld_lv
            this.cbDatenbankfeld_lv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDatenbankfeld_lv.FormattingEnabled = true;
            this.cbDatenbankfeld_lv.Location = new System.Drawing.Point(3, 456);
            this.cbDatenbankfeld_lv.Margin = new System.Windows.Forms.Padding(4);
            this.cbDatenbankfeld_lv.Name = "cbDatenbankfeld_lv";
            this.cbDatenbankfeld_lv.Size = new System.Drawing.Size(160, 24);
            this.cbDatenbankfeld_lv.TabIndex = 3;
            this.cbDatenbankfeld_lv.Visible = false;

            // btRegelEntfernen
            this.btRegelEntfernen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btRegelEntfernen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btRegelEntfernen.Location = new System.Drawing.Point(662, 506);
            this.btRegelEntfernen.Margin = new System.Windows.Forms.Padding(4);
            this.btRegelEntfernen.Name = "btRegelEntfernen";
            this.btRegelEntfernen.Size = new System.Drawing.Size(211, 28);
            this.btRegelEntfernen.TabIndex = 2;
            this.btRegelEntfernen.Text = "Regel &entfernen";
            this.btRegelEntfernen.UseVisualStyleBackColor = true;
            this.btRegelEntfernen.Click += new System.EventHandler(this.btRegelEntfernen_Click);

            // btRegelHinzufuegen
            this.btRegelHinzufuegen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btRegelHinzufuegen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btRegelHinzufuegen.Location = new System.Drawing.Point(439, 506);
            this.btRegelHinzufuegen.Margin = new System.Windows.Forms.Padding(4);
            this.btRegelHinzufuegen.Name = "btRegelHinzufuegen";
            this.btRegelHinzufuegen.Size = new System.Drawing.Size(215, 28);
            this.btRegelHinzufuegen.TabIndex = 1;
            this.btRegelHinzufuegen.Text = "&Regel hinzufügen";
            this.btRegelHinzufuegen.UseVisualStyleBackColor = true;
            this.btRegelHinzufuegen.Click += new System.EventHandler(this.btRegelHinzufuegen_Click);

            // lvFilterregeln
            this.lvFilterregeln.AllowColumnReorder = true;
            this.lvFilterregeln.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.lvFilterregeln.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chFRFeld,
            this.chFROperation,
            this.chFRWert});
            this.lvFilterregeln.DoubleClickActivation = true;
            this.lvFilterregeln.FullRowSelect = true;
            this.lvFilterregeln.GridLines = true;
            this.lvFilterregeln.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvFilterregeln.HideSelection = false;
            this.lvFilterregeln.Location = new System.Drawing.Point(0, 0);
            this.lvFilterregeln.Margin = new System.Windows.Forms.Padding(4);
            this.lvFilterregeln.MultiSelect = false;
            this.lvFilterregeln.Name = "lvFilterregeln";
            this.lvFilterregeln.Size = new System.Drawing.Size(880, 448);
            this.lvFilterregeln.TabIndex = 0;
            this.lvFilterregeln.UseCompatibleStateImageBehavior = false;
            this.lvFilterregeln.View = System.Windows.Forms.View.Details;
            this.lvFilterregeln.SubItemClicked += new privaNix.SubItemEventHandler(this.lvFilterregeln_SubItemClicked);
            this.lvFilterregeln.SubItemEndEditing += new privaNix.SubItemEndEditingEventHandler(this.lvFilterregeln_SubItemEndEditing);
            this.chFRFeld.Text = "Datenbankfeld";
            this.chFRFeld.Width = 222;
            this.chFROperation.Text = "Operation";
            this.chFROperation.Width = 122;
            this.chFRWert.Text = "Wert";
            this.chFRWert.Width = 301;

            // tabPageKategorieFilter
            this.tabPageKategorieFilter.Controls.Add(this.btAufklappen);
            this.tabPageKategorieFilter.Controls.Add(this.rbKategorieFilterEinzelne);
            this.tabPageKategorieFilter.Controls.Add(this.rbKategorieFilterAlle);
            this.tabPageKategorieFilter.Controls.Add(this.btKategorieFilterAuswahlUmkehren);
            this.tabPageKategorieFilter.Controls.Add(this.cboxKategorieFilterRekursiv);
            this.tabPageKategorieFilter.Controls.Add(this.tvKategorieFilter);
            this.tabPageKategorieFilter.Location = new System.Drawing.Point(4, 25);
            this.tabPageKategorieFilter.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageKategorieFilter.Name = "tabPageKategorieFilter";
            this.tabPageKategorieFilter.Padding = new System.Windows.Forms.Padding(4);
            this.tabPageKategorieFilter.Size = new System.Drawing.Size(880, 542);
            this.tabPageKategorieFilter.TabIndex = 1;
            this.tabPageKategorieFilter.Text = "Kategoriefilter";
            this.tabPageKategorieFilter.UseVisualStyleBackColor = true;

            // btAufklappen
            this.btAufklappen.Enabled = false;
            this.btAufklappen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btAufklappen.Location = new System.Drawing.Point(544, 459);
            this.btAufklappen.Margin = new System.Windows.Forms.Padding(4);
            this.btAufklappen.Name = "btAufklappen";
            this.btAufklappen.Size = new System.Drawing.Size(135, 28);
            this.btAufklappen.TabIndex = 5;
            this.btAufklappen.Text = "&Aufklappen";
            this.btAufklappen.UseVisualStyleBackColor = true;
            this.btAufklappen.Click += new System.EventHandler(this.btAufklappen_Click);

            // rbKategorieFilterEinzelne
            this.rbKategorieFilterEinzelne.AutoSize = true;
            this.rbKategorieFilterEinzelne.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbKategorieFilterEinzelne.Location = new System.Drawing.Point(5, 30);
            this.rbKategorieFilterEinzelne.Margin = new System.Windows.Forms.Padding(4);
            this.rbKategorieFilterEinzelne.Name = "rbKategorieFilterEinzelne";
            this.rbKategorieFilterEinzelne.Size = new System.Drawing.Size(312, 20);
            this.rbKategorieFilterEinzelne.TabIndex = 4;
            this.rbKategorieFilterEinzelne.Text = "Nur Artikel &folgender Kategorien berücksichtigen";
            this.rbKategorieFilterEinzelne.UseVisualStyleBackColor = true;
            this.rbKategorieFilterEinzelne.CheckedChanged += new System.EventHandler(this.rbKategorieFilterEinzelne_CheckedChanged);

            // rbKategorieFilterAlle
            this.rbKategorieFilterAlle.AutoSize = true;
            this.rbKategorieFilterAlle.Checked = true;
            this.rbKategorieFilterAlle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbKategorieFilterAlle.Location = new System.Drawing.Point(5, 9);
            this.rbKategorieFilterAlle.Margin = new System.Windows.Forms.Padding(4);
            this.rbKategorieFilterAlle.Name = "rbKategorieFilterAlle";
            this.rbKategorieFilterAlle.Size = new System.Drawing.Size(257, 20);
            this.rbKategorieFilterAlle.TabIndex = 3;
            this.rbKategorieFilterAlle.TabStop = true;
            this.rbKategorieFilterAlle.Text = "Artikel aller &Kategorien berücksichtigen";
            this.rbKategorieFilterAlle.UseVisualStyleBackColor = true;

            // btKategorieFilterAuswahlUmkehren
            this.btKategorieFilterAuswahlUmkehren.Enabled = false;
            this.btKategorieFilterAuswahlUmkehren.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btKategorieFilterAuswahlUmkehren.Location = new System.Drawing.Point(687, 459);
            this.btKategorieFilterAuswahlUmkehren.Margin = new System.Windows.Forms.Padding(4);
            this.btKategorieFilterAuswahlUmkehren.Name = "btKategorieFilterAuswahlUmkehren";
            this.btKategorieFilterAuswahlUmkehren.Size = new System.Drawing.Size(176, 28);
            this.btKategorieFilterAuswahlUmkehren.TabIndex = 2;
            this.btKategorieFilterAuswahlUmkehren.Text = "Auswahl &umkehren";
            this.btKategorieFilterAuswahlUmkehren.UseVisualStyleBackColor = true;
            this.btKategorieFilterAuswahlUmkehren.Click += new System.EventHandler(this.btKategorieFilterAuswahlUmkehren_Click);

            // cboxKategorieFilterRekursiv
            this.cboxKategorieFilterRekursiv.AutoSize = true;
            this.cboxKategorieFilterRekursiv.Checked = true;
            this.cboxKategorieFilterRekursiv.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cboxKategorieFilterRekursiv.Enabled = false;
            this.cboxKategorieFilterRekursiv.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cboxKategorieFilterRekursiv.Location = new System.Drawing.Point(11, 462);
            this.cboxKategorieFilterRekursiv.Margin = new System.Windows.Forms.Padding(4);
            this.cboxKategorieFilterRekursiv.Name = "cboxKategorieFilterRekursiv";
            this.cboxKategorieFilterRekursiv.Size = new System.Drawing.Size(219, 20);
            this.cboxKategorieFilterRekursiv.TabIndex = 1;
            this.cboxKategorieFilterRekursiv.Text = "Unterkategorien &mit einbeziehen";
            this.cboxKategorieFilterRekursiv.UseVisualStyleBackColor = true;
            this.cboxKategorieFilterRekursiv.CheckedChanged += new System.EventHandler(this.cboxKategorieFilterRekursiv_CheckedChanged);

            // tvKategorieFilter
            this.tvKategorieFilter.CheckBoxes = true;
            this.tvKategorieFilter.Enabled = false;
            this.tvKategorieFilter.HideSelection = false;
            this.tvKategorieFilter.Location = new System.Drawing.Point(0, 55);
            this.tvKategorieFilter.Margin = new System.Windows.Forms.Padding(4);
            this.tvKategorieFilter.Name = "tvKategorieFilter";
            this.tvKategorieFilter.Size = new System.Drawing.Size(868, 393);
            this.tvKategorieFilter.TabIndex = 0;
            this.tvKategorieFilter.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvKategorieFilter_BeforeCheck);
            this.tvKategorieFilter.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.tvKategorieFilter_AfterExpand);

            // tabPageLieferantenFilter
            this.tabPageLieferantenFilter.Controls.Add(this.cbLieferantenFilterEinzelne);
            this.tabPageLieferantenFilter.Controls.Add(this.btLieferantnFilterAuswahlUmkehren);
            this.tabPageLieferantenFilter.Controls.Add(this.clbLieferantenFilter);
            this.tabPageLieferantenFilter.Location = new System.Drawing.Point(4, 25);
            this.tabPageLieferantenFilter.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageLieferantenFilter.Name = "tabPageLieferantenFilter";
            this.tabPageLieferantenFilter.Padding = new System.Windows.Forms.Padding(4);
            this.tabPageLieferantenFilter.Size = new System.Drawing.Size(880, 542);
            this.tabPageLieferantenFilter.TabIndex = 2;
            this.tabPageLieferantenFilter.Text = "Lieferantenfilter";
            this.tabPageLieferantenFilter.UseVisualStyleBackColor = true;

            // cbLieferantenFilterEinzelne
            this.cbLieferantenFilterEinzelne.AutoSize = true;
            this.cbLieferantenFilterEinzelne.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbLieferantenFilterEinzelne.Location = new System.Drawing.Point(5, 9);
            this.cbLieferantenFilterEinzelne.Margin = new System.Windows.Forms.Padding(4);
            this.cbLieferantenFilterEinzelne.Name = "cbLieferantenFilterEinzelne";
            this.cbLieferantenFilterEinzelne.Size = new System.Drawing.Size(314, 20);
            this.cbLieferantenFilterEinzelne.TabIndex = 3;
            this.cbLieferantenFilterEinzelne.Text = "Nur Artikel folgender Lieferanten berücksichtigen";
            this.cbLieferantenFilterEinzelne.UseVisualStyleBackColor = true;
            this.cbLieferantenFilterEinzelne.CheckedChanged += new System.EventHandler(this.rbLieferantenFilterEinzelne_CheckedChanged);

            // btLieferantnFilterAuswahlUmkehren
            this.btLieferantnFilterAuswahlUmkehren.Enabled = false;
            this.btLieferantnFilterAuswahlUmkehren.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btLieferantnFilterAuswahlUmkehren.Location = new System.Drawing.Point(687, 459);
            this.btLieferantnFilterAuswahlUmkehren.Margin = new System.Windows.Forms.Padding(4);
            this.btLieferantnFilterAuswahlUmkehren.Name = "btLieferantnFilterAuswahlUmkehren";
            this.btLieferantnFilterAuswahlUmkehren.Size = new System.Drawing.Size(176, 28);
            this.btLieferantnFilterAuswahlUmkehren.TabIndex = 1;
            this.btLieferantnFilterAuswahlUmkehren.Text = "Auswahl umke&hren";
            this.btLieferantnFilterAuswahlUmkehren.UseVisualStyleBackColor = true;
            this.btLieferantnFilterAuswahlUmkehren.Click += new System.EventHandler(this.btLieferantnFilterAuswahlUmkehren_Click);

            // clbLieferantenFilter
            this.clbLieferantenFilter.CheckOnClick = true;
            this.clbLieferantenFilter.Enabled = false;
            this.clbLieferantenFilter.FormattingEnabled = true;
            this.clbLieferantenFilter.Location = new System.Drawing.Point(0, 37);
            this.clbLieferantenFilter.Margin = new System.Windows.Forms.Padding(4);
            this.clbLieferantenFilter.Name = "clbLieferantenFilter";
            this.clbLieferantenFilter.Size = new System.Drawing.Size(865, 395);
            this.clbLieferantenFilter.TabIndex = 0;

            // tabPageShopFilter
            this.tabPageShopFilter.Controls.Add(this.btShopFilterAuswahlUmkehren);
            this.tabPageShopFilter.Controls.Add(this.rbShopFilterEinzelne);
            this.tabPageShopFilter.Controls.Add(this.rbShopFilterAlle);
            this.tabPageShopFilter.Controls.Add(this.clbShopFilter);
            this.tabPageShopFilter.Location = new System.Drawing.Point(4, 25);
            this.tabPageShopFilter.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageShopFilter.Name = "tabPageShopFilter";
            this.tabPageShopFilter.Padding = new System.Windows.Forms.Padding(4);
            this.tabPageShopFilter.Size = new System.Drawing.Size(880, 542);
            this.tabPageShopFilter.TabIndex = 3;
            this.tabPageShopFilter.Text = "Onlineshop-Filter";
            this.tabPageShopFilter.UseVisualStyleBackColor = true;

            // btShopFilterAuswahlUmkehren
            this.btShopFilterAuswahlUmkehren.Enabled = false;
            this.btShopFilterAuswahlUmkehren.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btShopFilterAuswahlUmkehren.Location = new System.Drawing.Point(695, 506);
            this.btShopFilterAuswahlUmkehren.Margin = new System.Windows.Forms.Padding(4);
            this.btShopFilterAuswahlUmkehren.Name = "btShopFilterAuswahlUmkehren";
            this.btShopFilterAuswahlUmkehren.Size = new System.Drawing.Size(176, 28);
            this.btShopFilterAuswahlUmkehren.TabIndex = 3;
            this.btShopFilterAuswahlUmkehren.Text = "Auswahl umkehren";
            this.btShopFilterAuswahlUmkehren.UseVisualStyleBackColor = true;
            this.btShopFilterAuswahlUmkehren.Click += new System.EventHandler(this.btShopFilterAuswahlUmkehren_Click);

            // rbShopFilterEinzelne
            this.rbShopFilterEinzelne.AutoSize = true;
            this.rbShopFilterEinzelne.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbShopFilterEinzelne.Location = new System.Drawing.Point(5, 30);
            this.rbShopFilterEinzelne.Margin = new System.Windows.Forms.Padding(4);
            this.rbShopFilterEinzelne.Name = "rbShopFilterEinzelne";
            this.rbShopFilterEinzelne.Size = new System.Drawing.Size(338, 20);
            this.rbShopFilterEinzelne.TabIndex = 2;
            this.rbShopFilterEinzelne.TabStop = true;
            this.rbShopFilterEinzelne.Text = "Nur Artikel in folgenden Onlineshops berücksichtigen";
            this.rbShopFilterEinzelne.UseVisualStyleBackColor = true;
            this.rbShopFilterEinzelne.CheckedChanged += new System.EventHandler(this.rbShopFilterEinzelne_CheckedChanged);

            // rbShopFilterAlle
            this.rbShopFilterAlle.AutoSize = true;
            this.rbShopFilterAlle.Checked = true;
            this.rbShopFilterAlle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbShopFilterAlle.Location = new System.Drawing.Point(5, 9);
            this.rbShopFilterAlle.Margin = new System.Windows.Forms.Padding(4);
            this.rbShopFilterAlle.Name = "rbShopFilterAlle";
            this.rbShopFilterAlle.Size = new System.Drawing.Size(267, 20);
            this.rbShopFilterAlle.TabIndex = 1;
            this.rbShopFilterAlle.TabStop = true;
            this.rbShopFilterAlle.Text = "Artikel aller Onlineshops berücksichtigen";
            this.rbShopFilterAlle.UseVisualStyleBackColor = true;

            // clbShopFilter
            this.clbShopFilter.CheckOnClick = true;
            this.clbShopFilter.Enabled = false;
            this.clbShopFilter.FormattingEnabled = true;
            this.clbShopFilter.Location = new System.Drawing.Point(0, 55);
            this.clbShopFilter.Margin = new System.Windows.Forms.Padding(4);
            this.clbShopFilter.Name = "clbShopFilter";
            this.clbShopFilter.Size = new System.Drawing.Size(871, 446);
            this.clbShopFilter.TabIndex = 0;

            // tabPageSonstigerFilter
            this.tabPageSonstigerFilter.Controls.Add(this.tbSonstigerFilter_tb);
            this.tabPageSonstigerFilter.Controls.Add(this.lvSonstigerFilter);
            this.tabPageSonstigerFilter.Controls.Add(this.cbSonstigerFilter_lv);
            this.tabPageSonstigerFilter.Location = new System.Drawing.Point(4, 25);
            this.tabPageSonstigerFilter.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageSonstigerFilter.Name = "tabPageSonstigerFilter";
            this.tabPageSonstigerFilter.Padding = new System.Windows.Forms.Padding(4);
            this.tabPageSonstigerFilter.Size = new System.Drawing.Size(880, 542);
            this.tabPageSonstigerFilter.TabIndex = 4;
            this.tabPageSonstigerFilter.Text = "Sonstige Filter";
            this.tabPageSonstigerFilter.UseVisualStyleBackColor = true;

            // tbSonstigerFilter_tb
            this.tbSonstigerFilter_tb.Location = new System.Drawing.Point(176, 510);
            this.tbSonstigerFilter_tb.Margin = new System.Windows.Forms.Padding(4);
            this.tbSonstigerFilter_tb.Name = "tbSonstigerFilter_tb";
            this.tbSonstigerFilter_tb.Size = new System.Drawing.Size(132, 22);
            this.tbSonstigerFilter_tb.TabIndex = 2;
            this.tbSonstigerFilter_tb.Visible = false;

            // lvSonstigerFilter
            this.lvSonstigerFilter.AllowColumnReorder = true;
            this.lvSonstigerFilter.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chSOFAnwenden,
            this.chSOFFilter,
            this.chSOFWertX,
            this.chSOFOperation,
            this.chSOFWertY});
            this.lvSonstigerFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSonstigerFilter.DoubleClickActivation = true;
            this.lvSonstigerFilter.FullRowSelect = true;
            this.lvSonstigerFilter.GridLines = true;
            this.lvSonstigerFilter.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvSonstigerFilter.HideSelection = false;
            this.lvSonstigerFilter.Location = new System.Drawing.Point(4, 4);
            this.lvSonstigerFilter.Margin = new System.Windows.Forms.Padding(4);
            this.lvSonstigerFilter.MultiSelect = false;
            this.lvSonstigerFilter.Name = "lvSonstigerFilter";
            this.lvSonstigerFilter.Size = new System.Drawing.Size(872, 534);
            this.lvSonstigerFilter.TabIndex = 0;
            this.lvSonstigerFilter.UseCompatibleStateImageBehavior = false;
            this.lvSonstigerFilter.View = System.Windows.Forms.View.Details;
            this.lvSonstigerFilter.SubItemClicked += new privaNix.SubItemEventHandler(this.lvSonstigerFilter_SubItemClicked);
            this.lvSonstigerFilter.SubItemEndEditing += new privaNix.SubItemEndEditingEventHandler(this.lvSonstigerFilter_SubItemEndEditing);
            this.chSOFAnwenden.Text = "Filter anwenden";
            this.chSOFAnwenden.Width = 89;
            this.chSOFFilter.Text = "Filter";
            this.chSOFFilter.Width = 285;
            this.chSOFWertX.Text = "X";
            this.chSOFWertX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chSOFWertX.Width = 46;
            this.chSOFOperation.Text = "Operation";
            this.chSOFOperation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chSOFWertY.Text = "Y";
            this.chSOFWertY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chSOFWertY.Width = 158;

            // cbSonstigerFilter_lv
            this.cbSonstigerFilter_lv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSonstigerFilter_lv.FormattingEnabled = true;
            this.cbSonstigerFilter_lv.Location = new System.Drawing.Point(8, 510);
            this.cbSonstigerFilter_lv.Margin = new System.Windows.Forms.Padding(4);
            this.cbSonstigerFilter_lv.Name = "cbSonstigerFilter_lv";
            this.cbSonstigerFilter_lv.Size = new System.Drawing.Size(160, 24);
            this.cbSonstigerFilter_lv.TabIndex = 1;
            this.cbSonstigerFilter_lv.Visible = false;

            // tabPageMerkmalFilter
            this.tabPageMerkmalFilter.Controls.Add(this.cbAlleArtikelOhneMerkmal);
            this.tabPageMerkmalFilter.Controls.Add(this.tbMerkmal_lv);
            this.tabPageMerkmalFilter.Controls.Add(this.btnMerkmalEntfernen);
            this.tabPageMerkmalFilter.Controls.Add(this.btnMerkmalHinzufuegen);
            this.tabPageMerkmalFilter.Controls.Add(this.rbMerkmalEins);
            this.tabPageMerkmalFilter.Controls.Add(this.rbMerkmalAlle);
            this.tabPageMerkmalFilter.Controls.Add(this.lvMerkmalfilter);
            this.tabPageMerkmalFilter.Location = new System.Drawing.Point(4, 25);
            this.tabPageMerkmalFilter.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageMerkmalFilter.Name = "tabPageMerkmalFilter";
            this.tabPageMerkmalFilter.Size = new System.Drawing.Size(880, 542);
            this.tabPageMerkmalFilter.TabIndex = 5;
            this.tabPageMerkmalFilter.Text = "Merkmalfilter";
            this.tabPageMerkmalFilter.UseVisualStyleBackColor = true;

            // cbAlleArtikelOhneMerkmal
            this.cbAlleArtikelOhneMerkmal.AutoSize = true;
            this.cbAlleArtikelOhneMerkmal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbAlleArtikelOhneMerkmal.Location = new System.Drawing.Point(8, 5);
            this.cbAlleArtikelOhneMerkmal.Margin = new System.Windows.Forms.Padding(4);
            this.cbAlleArtikelOhneMerkmal.Name = "cbAlleArtikelOhneMerkmal";
            this.cbAlleArtikelOhneMerkmal.Size = new System.Drawing.Size(178, 20);
            this.cbAlleArtikelOhneMerkmal.TabIndex = 15;
            this.cbAlleArtikelOhneMerkmal.Text = "Alle Artikel ohne Merkmal";
            this.cbAlleArtikelOhneMerkmal.UseVisualStyleBackColor = true;
            this.cbAlleArtikelOhneMerkmal.CheckedChanged += new System.EventHandler(this.cbAlleArtikelOhneMerkmal_CheckedChanged);

            // tbMerkmal_lv
            this.tbMerkmal_lv.Location = new System.Drawing.Point(194, 5);
            this.tbMerkmal_lv.Margin = new System.Windows.Forms.Padding(4);
            this.tbMerkmal_lv.Name = "tbMerkmal_lv";
            this.tbMerkmal_lv.Size = new System.Drawing.Size(132, 22);
            this.tbMerkmal_lv.TabIndex = 14;
            this.tbMerkmal_lv.Visible = false;

            // btnMerkmalEntfernen
            this.btnMerkmalEntfernen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnMerkmalEntfernen.Location = new System.Drawing.Point(672, 505);
            this.btnMerkmalEntfernen.Margin = new System.Windows.Forms.Padding(4);
            this.btnMerkmalEntfernen.Name = "btnMerkmalEntfernen";
            this.btnMerkmalEntfernen.Size = new System.Drawing.Size(200, 28);
            this.btnMerkmalEntfernen.TabIndex = 12;
            this.btnMerkmalEntfernen.Text = "Merkmal entfernen";
            this.btnMerkmalEntfernen.UseVisualStyleBackColor = true;
            this.btnMerkmalEntfernen.Click += new System.EventHandler(this.btnMerkmalEntfernen_Click);

            // btnMerkmalHinzufuegen
            this.btnMerkmalHinzufuegen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnMerkmalHinzufuegen.Location = new System.Drawing.Point(464, 505);
            this.btnMerkmalHinzufuegen.Margin = new System.Windows.Forms.Padding(4);
            this.btnMerkmalHinzufuegen.Name = "btnMerkmalHinzufuegen";
            this.btnMerkmalHinzufuegen.Size = new System.Drawing.Size(200, 28);
            this.btnMerkmalHinzufuegen.TabIndex = 13;
            this.btnMerkmalHinzufuegen.Text = "Merkmal hinzufügen";
            this.btnMerkmalHinzufuegen.UseVisualStyleBackColor = true;
            this.btnMerkmalHinzufuegen.Click += new System.EventHandler(this.btnMerkmalHinzufuegen_Click);

            // rbMerkmalEins
            this.rbMerkmalEins.AutoSize = true;
            this.rbMerkmalEins.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbMerkmalEins.Location = new System.Drawing.Point(11, 509);
            this.rbMerkmalEins.Margin = new System.Windows.Forms.Padding(4);
            this.rbMerkmalEins.Name = "rbMerkmalEins";
            this.rbMerkmalEins.Size = new System.Drawing.Size(355, 20);
            this.rbMerkmalEins.TabIndex = 11;
            this.rbMerkmalEins.Text = "Artikel müssen min. ein Merkmal / Merkmalwert besitzen";
            this.rbMerkmalEins.UseVisualStyleBackColor = true;

            // rbMerkmalAlle
            this.rbMerkmalAlle.AutoSize = true;
            this.rbMerkmalAlle.Checked = true;
            this.rbMerkmalAlle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbMerkmalAlle.Location = new System.Drawing.Point(11, 487);
            this.rbMerkmalAlle.Margin = new System.Windows.Forms.Padding(4);
            this.rbMerkmalAlle.Name = "rbMerkmalAlle";
            this.rbMerkmalAlle.Size = new System.Drawing.Size(348, 20);
            this.rbMerkmalAlle.TabIndex = 10;
            this.rbMerkmalAlle.TabStop = true;
            this.rbMerkmalAlle.Text = "Artikel müssen alle Merkmale / Merkmalwerte besitzen";
            this.rbMerkmalAlle.UseVisualStyleBackColor = true;

            // lvMerkmalfilter
            this.lvMerkmalfilter.AllowColumnReorder = true;
            this.lvMerkmalfilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.lvMerkmalfilter.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvMerkmalfilter.DoubleClickActivation = true;
            this.lvMerkmalfilter.FullRowSelect = true;
            this.lvMerkmalfilter.GridLines = true;
            this.lvMerkmalfilter.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvMerkmalfilter.HideSelection = false;
            this.lvMerkmalfilter.Location = new System.Drawing.Point(5, 33);
            this.lvMerkmalfilter.Margin = new System.Windows.Forms.Padding(4);
            this.lvMerkmalfilter.MultiSelect = false;
            this.lvMerkmalfilter.Name = "lvMerkmalfilter";
            this.lvMerkmalfilter.Size = new System.Drawing.Size(867, 448);
            this.lvMerkmalfilter.TabIndex = 1;
            this.lvMerkmalfilter.UseCompatibleStateImageBehavior = false;
            this.lvMerkmalfilter.View = System.Windows.Forms.View.Details;
            this.lvMerkmalfilter.SubItemClicked += new privaNix.SubItemEventHandler(this.lvMerkmalfilter_SubItemClicked);
            this.lvMerkmalfilter.SubItemEndEditing += new privaNix.SubItemEndEditingEventHandler(this.lvMerkmalfilter_SubItemEndEditing);
            this.columnHeader1.Text = "Merkmal";
            this.columnHeader1.Width = 222;
            this.columnHeader2.Text = "Merkmalwert";
            this.columnHeader2.Width = 222;

            // tabPageAttributfilter
            this.tabPageAttributfilter.Controls.Add(this.rbAttributfilterregelnOr);
            this.tabPageAttributfilter.Controls.Add(this.rbAttributfilterregelnAnd);
            this.tabPageAttributfilter.Controls.Add(this.btnAttributEntfernen);
            this.tabPageAttributfilter.Controls.Add(this.btnAttributHinzufuegen);
            this.tabPageAttributfilter.Controls.Add(this.tbAttributWert);
            this.tabPageAttributfilter.Controls.Add(this.cbAttributOperation);
            this.tabPageAttributfilter.Controls.Add(this.cbAttributFeld);
            this.tabPageAttributfilter.Controls.Add(this.lvAttributFilter);
            this.tabPageAttributfilter.Location = new System.Drawing.Point(4, 25);
            this.tabPageAttributfilter.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageAttributfilter.Name = "tabPageAttributfilter";
            this.tabPageAttributfilter.Size = new System.Drawing.Size(880, 542);
            this.tabPageAttributfilter.TabIndex = 6;
            this.tabPageAttributfilter.Text = "Attributfilter";
            this.tabPageAttributfilter.UseVisualStyleBackColor = true;

            // rbAttributfilterregelnOr
            this.rbAttributfilterregelnOr.AutoSize = true;
            this.rbAttributfilterregelnOr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbAttributfilterregelnOr.Location = new System.Drawing.Point(5, 518);
            this.rbAttributfilterregelnOr.Margin = new System.Windows.Forms.Padding(4);
            this.rbAttributfilterregelnOr.Name = "rbAttributfilterregelnOr";
            this.rbAttributfilterregelnOr.Size = new System.Drawing.Size(238, 20);
            this.rbAttributfilterregelnOr.TabIndex = 16;
            this.rbAttributfilterregelnOr.Text = "Mindestens eine Bedingung erfüllen";
            this.rbAttributfilterregelnOr.UseVisualStyleBackColor = true;

            // rbAttributfilterregelnAnd
            this.rbAttributfilterregelnAnd.AutoSize = true;
            this.rbAttributfilterregelnAnd.Checked = true;
            this.rbAttributfilterregelnAnd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbAttributfilterregelnAnd.Location = new System.Drawing.Point(5, 490);
            this.rbAttributfilterregelnAnd.Margin = new System.Windows.Forms.Padding(4);
            this.rbAttributfilterregelnAnd.Name = "rbAttributfilterregelnAnd";
            this.rbAttributfilterregelnAnd.Size = new System.Drawing.Size(178, 20);
            this.rbAttributfilterregelnAnd.TabIndex = 15;
            this.rbAttributfilterregelnAnd.TabStop = true;
            this.rbAttributfilterregelnAnd.Text = "Alle Bedingungen erfüllen";
            this.rbAttributfilterregelnAnd.UseVisualStyleBackColor = true;

            // btnAttributEntfernen
            this.btnAttributEntfernen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAttributEntfernen.Location = new System.Drawing.Point(665, 510);
            this.btnAttributEntfernen.Margin = new System.Windows.Forms.Padding(4);
            this.btnAttributEntfernen.Name = "btnAttributEntfernen";
            this.btnAttributEntfernen.Size = new System.Drawing.Size(211, 28);
            this.btnAttributEntfernen.TabIndex = 14;
            this.btnAttributEntfernen.Text = "Regel entfernen";
            this.btnAttributEntfernen.UseVisualStyleBackColor = true;
            this.btnAttributEntfernen.Click += new System.EventHandler(this.btnAttributEntfernen_Click);

            // btnAttributHinzufuegen
            this.btnAttributHinzufuegen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAttributHinzufuegen.Location = new System.Drawing.Point(442, 510);
            this.btnAttributHinzufuegen.Margin = new System.Windows.Forms.Padding(4);
            this.btnAttributHinzufuegen.Name = "btnAttributHinzufuegen";
            this.btnAttributHinzufuegen.Size = new System.Drawing.Size(215, 28);
            this.btnAttributHinzufuegen.TabIndex = 13;
            this.btnAttributHinzufuegen.Text = "Regel hinzufügen";
            this.btnAttributHinzufuegen.UseVisualStyleBackColor = true;
            this.btnAttributHinzufuegen.Click += new System.EventHandler(this.btnAttributHinzufuegen_Click);

            // tbAttributWert
            this.tbAttributWert.Location = new System.Drawing.Point(340, 458);
            this.tbAttributWert.Margin = new System.Windows.Forms.Padding(4);
            this.tbAttributWert.Name = "tbAttributWert";
            this.tbAttributWert.Size = new System.Drawing.Size(132, 22);
            this.tbAttributWert.TabIndex = 11;
            this.tbAttributWert.Visible = false;

            // cbAttributOperation
            this.cbAttributOperation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAttributOperation.FormattingEnabled = true;
            this.cbAttributOperation.Location = new System.Drawing.Point(172, 458);
            this.cbAttributOperation.Margin = new System.Windows.Forms.Padding(4);
            this.cbAttributOperation.Name = "cbAttributOperation";
            this.cbAttributOperation.Size = new System.Drawing.Size(160, 24);
            this.cbAttributOperation.TabIndex = 10;
            this.cbAttributOperation.Visible = false;

            // cbAttributFeld
            this.cbAttributFeld.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAttributFeld.FormattingEnabled = true;
            this.cbAttributFeld.Location = new System.Drawing.Point(4, 458);
            this.cbAttributFeld.Margin = new System.Windows.Forms.Padding(4);
            this.cbAttributFeld.Name = "cbAttributFeld";
            this.cbAttributFeld.Size = new System.Drawing.Size(160, 24);
            this.cbAttributFeld.TabIndex = 9;
            this.cbAttributFeld.Visible = false;

            // lvAttributFilter
            this.lvAttributFilter.AllowColumnReorder = true;
            this.lvAttributFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.lvAttributFilter.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.lvAttributFilter.DoubleClickActivation = true;
            this.lvAttributFilter.FullRowSelect = true;
            this.lvAttributFilter.GridLines = true;
            this.lvAttributFilter.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvAttributFilter.HideSelection = false;
            this.lvAttributFilter.Location = new System.Drawing.Point(4, 4);
            this.lvAttributFilter.Margin = new System.Windows.Forms.Padding(4);
            this.lvAttributFilter.MultiSelect = false;
            this.lvAttributFilter.Name = "lvAttributFilter";
            this.lvAttributFilter.Size = new System.Drawing.Size(865, 450);
            this.lvAttributFilter.TabIndex = 1;
            this.lvAttributFilter.UseCompatibleStateImageBehavior = false;
            this.lvAttributFilter.View = System.Windows.Forms.View.Details;
            this.lvAttributFilter.SubItemClicked += new privaNix.SubItemEventHandler(this.lvAttribute_SubItemClicked);
            this.lvAttributFilter.SubItemEndEditing += new privaNix.SubItemEndEditingEventHandler(this.lvAttribute_SubItemEndEditing);
            this.columnHeader4.Text = "Datenbankfeld";
            this.columnHeader4.Width = 222;
            this.columnHeader5.Text = "Operation";
            this.columnHeader5.Width = 122;
            this.columnHeader6.Text = "Wert";
            this.columnHeader6.Width = 301;

            // tabPageEigeneFelderFilter
            this.tabPageEigeneFelderFilter.Controls.Add(this.rbEigeneFelderfilterregelnOr);
            this.tabPageEigeneFelderFilter.Controls.Add(this.rbEigeneFelderfilterregelnAnd);
            this.tabPageEigeneFelderFilter.Controls.Add(this.btnEigenesFeldEntfernen);
            this.tabPageEigeneFelderFilter.Controls.Add(this.btnEigenesFeldHinzufuegen);
            this.tabPageEigeneFelderFilter.Controls.Add(this.tbEigeneFelderWert);
            this.tabPageEigeneFelderFilter.Controls.Add(this.cbEigeneFelderOperation);
            this.tabPageEigeneFelderFilter.Controls.Add(this.cbEigeneFelder);
            this.tabPageEigeneFelderFilter.Controls.Add(this.lvEigeneFelder);
            this.tabPageEigeneFelderFilter.Location = new System.Drawing.Point(4, 25);
            this.tabPageEigeneFelderFilter.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageEigeneFelderFilter.Name = "tabPageEigeneFelderFilter";
            this.tabPageEigeneFelderFilter.Size = new System.Drawing.Size(880, 542);
            this.tabPageEigeneFelderFilter.TabIndex = 7;
            this.tabPageEigeneFelderFilter.Text = "Eigene Felder-Filter";
            this.tabPageEigeneFelderFilter.UseVisualStyleBackColor = true;

            // rbEigeneFelderfilterregelnOr
            this.rbEigeneFelderfilterregelnOr.AutoSize = true;
            this.rbEigeneFelderfilterregelnOr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbEigeneFelderfilterregelnOr.Location = new System.Drawing.Point(14, 513);
            this.rbEigeneFelderfilterregelnOr.Margin = new System.Windows.Forms.Padding(4);
            this.rbEigeneFelderfilterregelnOr.Name = "rbEigeneFelderfilterregelnOr";
            this.rbEigeneFelderfilterregelnOr.Size = new System.Drawing.Size(238, 20);
            this.rbEigeneFelderfilterregelnOr.TabIndex = 16;
            this.rbEigeneFelderfilterregelnOr.Text = "Mindestens eine Bedingung erfüllen";
            this.rbEigeneFelderfilterregelnOr.UseVisualStyleBackColor = true;

            // rbEigeneFelderfilterregelnAnd
            this.rbEigeneFelderfilterregelnAnd.AutoSize = true;
            this.rbEigeneFelderfilterregelnAnd.Checked = true;
            this.rbEigeneFelderfilterregelnAnd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbEigeneFelderfilterregelnAnd.Location = new System.Drawing.Point(14, 495);
            this.rbEigeneFelderfilterregelnAnd.Margin = new System.Windows.Forms.Padding(4);
            this.rbEigeneFelderfilterregelnAnd.Name = "rbEigeneFelderfilterregelnAnd";
            this.rbEigeneFelderfilterregelnAnd.Size = new System.Drawing.Size(178, 20);
            this.rbEigeneFelderfilterregelnAnd.TabIndex = 15;
            this.rbEigeneFelderfilterregelnAnd.TabStop = true;
            this.rbEigeneFelderfilterregelnAnd.Text = "Alle Bedingungen erfüllen";
            this.rbEigeneFelderfilterregelnAnd.UseVisualStyleBackColor = true;

            // btnEigenesFeldEntfernen
            this.btnEigenesFeldEntfernen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnEigenesFeldEntfernen.Location = new System.Drawing.Point(657, 500);
            this.btnEigenesFeldEntfernen.Margin = new System.Windows.Forms.Padding(4);
            this.btnEigenesFeldEntfernen.Name = "btnEigenesFeldEntfernen";
            this.btnEigenesFeldEntfernen.Size = new System.Drawing.Size(211, 28);
            this.btnEigenesFeldEntfernen.TabIndex = 14;
            this.btnEigenesFeldEntfernen.Text = "Regel entfernen";
            this.btnEigenesFeldEntfernen.UseVisualStyleBackColor = true;
            this.btnEigenesFeldEntfernen.Click += new System.EventHandler(this.btnEigenesFeldEntfernen_Click);

            // btnEigenesFeldHinzufuegen
            this.btnEigenesFeldHinzufuegen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnEigenesFeldHinzufuegen.Location = new System.Drawing.Point(434, 500);
            this.btnEigenesFeldHinzufuegen.Margin = new System.Windows.Forms.Padding(4);
            this.btnEigenesFeldHinzufuegen.Name = "btnEigenesFeldHinzufuegen";
            this.btnEigenesFeldHinzufuegen.Size = new System.Drawing.Size(215, 28);
            this.btnEigenesFeldHinzufuegen.TabIndex = 13;
            this.btnEigenesFeldHinzufuegen.Text = "Regel hinzufügen";
            this.btnEigenesFeldHinzufuegen.UseVisualStyleBackColor = true;
            this.btnEigenesFeldHinzufuegen.Click += new System.EventHandler(this.btnEigenesFeldHinzufuegen_Click);

            // tbEigeneFelderWert
            this.tbEigeneFelderWert.Location = new System.Drawing.Point(341, 464);
            this.tbEigeneFelderWert.Margin = new System.Windows.Forms.Padding(4);
            this.tbEigeneFelderWert.Name = "tbEigeneFelderWert";
            this.tbEigeneFelderWert.Size = new System.Drawing.Size(132, 22);
            this.tbEigeneFelderWert.TabIndex = 11;
            this.tbEigeneFelderWert.Visible = false;

            // cbEigeneFelderOperation
            this.cbEigeneFelderOperation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEigeneFelderOperation.FormattingEnabled = true;
            this.cbEigeneFelderOperation.Location = new System.Drawing.Point(173, 462);
            this.cbEigeneFelderOperation.Margin = new System.Windows.Forms.Padding(4);
            this.cbEigeneFelderOperation.Name = "cbEigeneFelderOperation";
            this.cbEigeneFelderOperation.Size = new System.Drawing.Size(160, 24);
            this.cbEigeneFelderOperation.TabIndex = 10;
            this.cbEigeneFelderOperation.Visible = false;

            // cbEigeneFelder
            this.cbEigeneFelder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEigeneFelder.FormattingEnabled = true;
            this.cbEigeneFelder.Location = new System.Drawing.Point(5, 462);
            this.cbEigeneFelder.Margin = new System.Windows.Forms.Padding(4);
            this.cbEigeneFelder.Name = "cbEigeneFelder";
            this.cbEigeneFelder.Size = new System.Drawing.Size(160, 24);
            this.cbEigeneFelder.TabIndex = 9;
            this.cbEigeneFelder.Visible = false;

            // lvEigeneFelder
            this.lvEigeneFelder.AllowColumnReorder = true;
            this.lvEigeneFelder.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9});
            this.lvEigeneFelder.DoubleClickActivation = true;
            this.lvEigeneFelder.FullRowSelect = true;
            this.lvEigeneFelder.GridLines = true;
            this.lvEigeneFelder.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvEigeneFelder.HideSelection = false;
            this.lvEigeneFelder.Location = new System.Drawing.Point(4, 4);
            this.lvEigeneFelder.Margin = new System.Windows.Forms.Padding(4);
            this.lvEigeneFelder.MultiSelect = false;
            this.lvEigeneFelder.Name = "lvEigeneFelder";
            this.lvEigeneFelder.Size = new System.Drawing.Size(865, 450);
            this.lvEigeneFelder.TabIndex = 1;
            this.lvEigeneFelder.UseCompatibleStateImageBehavior = false;
            this.lvEigeneFelder.View = System.Windows.Forms.View.Details;
            this.lvEigeneFelder.SubItemClicked += new privaNix.SubItemEventHandler(this.lvEigeneFelder_SubItemClicked);
            this.lvEigeneFelder.SubItemEndEditing += new privaNix.SubItemEndEditingEventHandler(this.lvEigeneFelder_SubItemEndEditing);
            this.columnHeader7.Text = "Datenbankfeld";
            this.columnHeader7.Width = 222;
            this.columnHeader8.Text = "Operation";
            this.columnHeader8.Width = 122;
            this.columnHeader9.Text = "Wert";
            this.columnHeader9.Width = 301;

            // btFilterTesten
            this.btFilterTesten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btFilterTesten.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btFilterTesten.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btFilterTesten.Location = new System.Drawing.Point(432, 683);
            this.btFilterTesten.Margin = new System.Windows.Forms.Padding(4);
            this.btFilterTesten.Name = "btFilterTesten";
            this.btFilterTesten.Size = new System.Drawing.Size(153, 28);
            this.btFilterTesten.TabIndex = 1;
            this.btFilterTesten.Text = "Filter &testen";
            this.btFilterTesten.UseVisualStyleBackColor = true;
            this.btFilterTesten.Visible = false;
            this.btFilterTesten.Click += new System.EventHandler(this.btFilterTesten_Click);

            // btOK
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btOK.Location = new System.Drawing.Point(593, 683);
            this.btOK.Margin = new System.Windows.Forms.Padding(4);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(140, 28);
            this.btOK.TabIndex = 2;
            this.btOK.Text = "&OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);

            // btFilterLaden
            this.btFilterLaden.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btFilterLaden.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btFilterLaden.Location = new System.Drawing.Point(12, 683);
            this.btFilterLaden.Margin = new System.Windows.Forms.Padding(4);
            this.btFilterLaden.Name = "btFilterLaden";
            this.btFilterLaden.Size = new System.Drawing.Size(196, 28);
            this.btFilterLaden.TabIndex = 3;
            this.btFilterLaden.Text = "&Filter laden";
            this.btFilterLaden.UseVisualStyleBackColor = true;
            this.btFilterLaden.Click += new System.EventHandler(this.btFilterLaden_Click);

            // btFilterSpeichern
            this.btFilterSpeichern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btFilterSpeichern.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btFilterSpeichern.Location = new System.Drawing.Point(216, 683);
            this.btFilterSpeichern.Margin = new System.Windows.Forms.Padding(4);
            this.btFilterSpeichern.Name = "btFilterSpeichern";
            this.btFilterSpeichern.Size = new System.Drawing.Size(195, 28);
            this.btFilterSpeichern.TabIndex = 4;
            this.btFilterSpeichern.Text = "Filter &speichern";
            this.btFilterSpeichern.UseVisualStyleBackColor = true;
            this.btFilterSpeichern.Click += new System.EventHandler(this.btFilterSpeichern_Click);

            // lFilterName
            this.lFilterName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lFilterName.AutoSize = true;
            this.lFilterName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lFilterName.Location = new System.Drawing.Point(13, 631);
            this.lFilterName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lFilterName.Name = "lFilterName";
            this.lFilterName.Size = new System.Drawing.Size(74, 16);
            this.lFilterName.TabIndex = 5;
            this.lFilterName.Text = "Filtername:";

            // lFilterAnzahl
            this.lFilterAnzahl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lFilterAnzahl.AutoSize = true;
            this.lFilterAnzahl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lFilterAnzahl.Location = new System.Drawing.Point(13, 657);
            this.lFilterAnzahl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lFilterAnzahl.Name = "lFilterAnzahl";
            this.lFilterAnzahl.Size = new System.Drawing.Size(61, 16);
            this.lFilterAnzahl.TabIndex = 6;
            this.lFilterAnzahl.Text = "Filtertest:";

            // cbSortierung
            this.cbSortierung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSortierung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSortierung.FormattingEnabled = true;
            this.cbSortierung.Location = new System.Drawing.Point(544, 633);
            this.cbSortierung.Margin = new System.Windows.Forms.Padding(4);
            this.cbSortierung.Name = "cbSortierung";
            this.cbSortierung.Size = new System.Drawing.Size(192, 24);
            this.cbSortierung.TabIndex = 7;

            // cbSortierReihenfolge
            this.cbSortierReihenfolge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSortierReihenfolge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSortierReihenfolge.FormattingEnabled = true;
            this.cbSortierReihenfolge.Location = new System.Drawing.Point(752, 633);
            this.cbSortierReihenfolge.Margin = new System.Windows.Forms.Padding(4);
            this.cbSortierReihenfolge.Name = "cbSortierReihenfolge";
            this.cbSortierReihenfolge.Size = new System.Drawing.Size(131, 24);
            this.cbSortierReihenfolge.TabIndex = 8;

            // lSortierung
            this.lSortierung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lSortierung.AutoSize = true;
            this.lSortierung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lSortierung.Location = new System.Drawing.Point(393, 636);
            this.lSortierung.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lSortierung.Name = "lSortierung";
            this.lSortierung.Size = new System.Drawing.Size(133, 16);
            this.lSortierung.TabIndex = 9;
            this.lSortierung.Text = "Export sortieren nach";

            // btnClose
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClose.Location = new System.Drawing.Point(740, 683);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(140, 28);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "Abbrechen";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);

            // ArtikelExportFilter
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(891, 721);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lSortierung);
            this.Controls.Add(this.cbSortierReihenfolge);
            this.Controls.Add(this.cbSortierung);
            this.Controls.Add(this.lFilterAnzahl);
            this.Controls.Add(this.lFilterName);
            this.Controls.Add(this.btFilterSpeichern);
            this.Controls.Add(this.btFilterLaden);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btFilterTesten);
            this.Controls.Add(this.tabControlFilter);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(907, 737);
            this.Name = "ArtikelExportFilter";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Erweiterte Suche";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ArtikelExportFilter_KeyPress);
            this.tabControlFilter.ResumeLayout(false);
            this.tabPageFilterregeln.ResumeLayout(false);
            this.tabPageFilterregeln.PerformLayout();
            this.tabPageKategorieFilter.ResumeLayout(false);
            this.tabPageKategorieFilter.PerformLayout();
            this.tabPageLieferantenFilter.ResumeLayout(false);
            this.tabPageLieferantenFilter.PerformLayout();
            this.tabPageShopFilter.ResumeLayout(false);
            this.tabPageShopFilter.PerformLayout();
            this.tabPageSonstigerFilter.ResumeLayout(false);
            this.tabPageSonstigerFilter.PerformLayout();
            this.tabPageMerkmalFilter.ResumeLayout(false);
            this.tabPageMerkmalFilter.PerformLayout();
            this.tabPageAttributfilter.ResumeLayout(false);
            this.tabPageAttributfilter.PerformLayout();
            this.tabPageEigeneFelderFilter.ResumeLayout(false);
            this.tabPageEigeneFelderFilter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TabControl tabControlFilter;
        private System.Windows.Forms.TabPage tabPageFilterregeln;
        private System.Windows.Forms.RadioButton rbFilterregelnOr;
        private System.Windows.Forms.RadioButton rbFilterregelnAnd;
        private System.Windows.Forms.TextBox tbWert_lv;
        private System.Windows.Forms.ComboBox cbOperation_lv;
        private System.Windows.Forms.ComboBox cbDatenbankfeld_lv;
        private System.Windows.Forms.Button btRegelEntfernen;
        private System.Windows.Forms.Button btRegelHinzufuegen;
        private privaNix.ListViewEx lvFilterregeln;
        private System.Windows.Forms.ColumnHeader chFRFeld;
        private System.Windows.Forms.ColumnHeader chFROperation;
        private System.Windows.Forms.ColumnHeader chFRWert;
        private System.Windows.Forms.TabPage tabPageKategorieFilter;
        private System.Windows.Forms.Button btAufklappen;
        private System.Windows.Forms.RadioButton rbKategorieFilterEinzelne;
        private System.Windows.Forms.RadioButton rbKategorieFilterAlle;
        private System.Windows.Forms.Button btKategorieFilterAuswahlUmkehren;
        private System.Windows.Forms.CheckBox cboxKategorieFilterRekursiv;
        private System.Windows.Forms.TreeView tvKategorieFilter;
        private System.Windows.Forms.TabPage tabPageLieferantenFilter;
        private System.Windows.Forms.CheckBox cbLieferantenFilterEinzelne;
        private System.Windows.Forms.Button btLieferantnFilterAuswahlUmkehren;
        private System.Windows.Forms.CheckedListBox clbLieferantenFilter;
        private System.Windows.Forms.TabPage tabPageShopFilter;
        private System.Windows.Forms.Button btShopFilterAuswahlUmkehren;
        private System.Windows.Forms.RadioButton rbShopFilterEinzelne;
        private System.Windows.Forms.RadioButton rbShopFilterAlle;
        private System.Windows.Forms.CheckedListBox clbShopFilter;
        private System.Windows.Forms.TabPage tabPageSonstigerFilter;
        private System.Windows.Forms.TextBox tbSonstigerFilter_tb;
        private privaNix.ListViewEx lvSonstigerFilter;
        private System.Windows.Forms.ColumnHeader chSOFAnwenden;
        private System.Windows.Forms.ColumnHeader chSOFFilter;
        private System.Windows.Forms.ColumnHeader chSOFWertX;
        private System.Windows.Forms.ColumnHeader chSOFOperation;
        private System.Windows.Forms.ColumnHeader chSOFWertY;
        private System.Windows.Forms.ComboBox cbSonstigerFilter_lv;
        private System.Windows.Forms.TabPage tabPageMerkmalFilter;
        private System.Windows.Forms.CheckBox cbAlleArtikelOhneMerkmal;
        private System.Windows.Forms.TextBox tbMerkmal_lv;
        private System.Windows.Forms.Button btnMerkmalEntfernen;
        private System.Windows.Forms.Button btnMerkmalHinzufuegen;
        private System.Windows.Forms.RadioButton rbMerkmalEins;
        private System.Windows.Forms.RadioButton rbMerkmalAlle;
        private privaNix.ListViewEx lvMerkmalfilter;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.TabPage tabPageAttributfilter;
        private System.Windows.Forms.RadioButton rbAttributfilterregelnOr;
        private System.Windows.Forms.RadioButton rbAttributfilterregelnAnd;
        private System.Windows.Forms.Button btnAttributEntfernen;
        private System.Windows.Forms.Button btnAttributHinzufuegen;
        private System.Windows.Forms.TextBox tbAttributWert;
        private System.Windows.Forms.ComboBox cbAttributOperation;
        private System.Windows.Forms.ComboBox cbAttributFeld;
        private privaNix.ListViewEx lvAttributFilter;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.TabPage tabPageEigeneFelderFilter;
        private System.Windows.Forms.RadioButton rbEigeneFelderfilterregelnOr;
        private System.Windows.Forms.RadioButton rbEigeneFelderfilterregelnAnd;
        private System.Windows.Forms.Button btnEigenesFeldEntfernen;
        private System.Windows.Forms.Button btnEigenesFeldHinzufuegen;
        private System.Windows.Forms.TextBox tbEigeneFelderWert;
        private System.Windows.Forms.ComboBox cbEigeneFelderOperation;
        private System.Windows.Forms.ComboBox cbEigeneFelder;
        private privaNix.ListViewEx lvEigeneFelder;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.Button btFilterTesten;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btFilterLaden;
        private System.Windows.Forms.Button btFilterSpeichern;
        private System.Windows.Forms.Label lFilterName;
        private System.Windows.Forms.Label lFilterAnzahl;
        private System.Windows.Forms.ComboBox cbSortierung;
        private System.Windows.Forms.ComboBox cbSortierReihenfolge;
        private System.Windows.Forms.Label lSortierung;
        private System.Windows.Forms.Button btnClose;
    }
}
