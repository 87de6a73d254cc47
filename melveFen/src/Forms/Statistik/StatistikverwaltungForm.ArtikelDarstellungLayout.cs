namespace melveFen.Forms.Statistik {
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Die StatistikverwaltungForm Klasse.
    /// </summary>
    public partial class StatistikverwaltungForm : System.Windows.Forms.Form {

        /// <summary>
        /// Initialisiert die Komponenten der Form
        /// </summary>
        private void InitializeComponentPart4() {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(StatistikverwaltungForm));
            this.tpArtikelAuswahl.UseVisualStyleBackColor = true;

            this.gbArtikelAuswahl.Controls.Add(this.lvArtikelAuswahl);
            this.gbArtikelAuswahl.Controls.Add(this.btnArtikelAuswahlDeleteAll);
            this.gbArtikelAuswahl.Controls.Add(this.btnArtikelAuswahlDelete);
            this.gbArtikelAuswahl.Controls.Add(this.rbArtikelAuswahlAuswahlAusschließen);
            this.gbArtikelAuswahl.Controls.Add(this.rbArtikelAuswahlNurAuswahl);
            this.gbArtikelAuswahl.Controls.Add(this.rbArtikelAuswahlAlle);
            this.gbArtikelAuswahl.Controls.Add(this.btnArtikelAuswahlAuswahl);
            this.gbArtikelAuswahl.Dock = DockStyle.Fill;
            this.gbArtikelAuswahl.Location = new System.Drawing.Point(0, 0);
            this.gbArtikelAuswahl.Name = "gbArtikelAuswahl";
            this.gbArtikelAuswahl.Size = new System.Drawing.Size(410, 368);
            this.gbArtikelAuswahl.TabIndex = 0;
            this.gbArtikelAuswahl.TabStop = false;
            this.gbArtikelAuswahl.Text = "Artikelauswahl";

            this.lvArtikelAuswahl.AllowColumnReorder = true;
            this.lvArtikelAuswahl.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            this.lvArtikelAuswahl.AutoEvents = true;
            this.lvArtikelAuswahl.AutoResizeLastColumn = false;
            this.lvArtikelAuswahl.DataCountSummary = "";
            this.lvArtikelAuswahl.DontMoveEditControl = false;
            this.lvArtikelAuswahl.DontUseNotEditableRows = false;
            this.lvArtikelAuswahl.EditableCellColor = Color.LightPink;
            this.lvArtikelAuswahl.FilterVerunden = true;
            this.lvArtikelAuswahl.FullRowSelect = true;
            this.lvArtikelAuswahl.GridLines = true;
            this.lvArtikelAuswahl.HeaderImageWidth = 16;
            this.lvArtikelAuswahl.HelpButton = null;
            this.lvArtikelAuswahl.HelpURL = "http://wiki.vendor.example/";
            this.lvArtikelAuswahl.HelpURLMulti = null;
            this.lvArtikelAuswahl.HideSelection = false;
            this.lvArtikelAuswahl.InitalCheckedStatus = true;
            this.lvArtikelAuswahl.ItemHeight = 16;
            this.lvArtikelAuswahl.CYLATROCheckBoxes = false;
            this.lvArtikelAuswahl.cylatroListViewItems = new ListViewItem[0];
            this.lvArtikelAuswahl.cylatroObjectType = null;
            this.lvArtikelAuswahl.ListViewID = 0;
            this.lvArtikelAuswahl.Location = new System.Drawing.Point(6, 123);
            this.lvArtikelAuswahl.Name = "lvArtikelAuswahl";
            this.lvArtikelAuswahl.NotEditableRows = ((List<int>)(resources.GetObject("lvArtikelAuswahl.NotEditableRows")));
            this.lvArtikelAuswahl.OptSQL = ((List<string>)(resources.GetObject("lvArtikelAuswahl.OptSQL")));
            this.lvArtikelAuswahl.RefreshAllowed = true;
            this.lvArtikelAuswahl.SaveButton = null;
            this.lvArtikelAuswahl.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.ClearFilter;
            this.lvArtikelAuswahl.ShowEditToolTip = false;
            this.lvArtikelAuswahl.ShowEditToolTipDuration = 2000;
            this.lvArtikelAuswahl.Size = new System.Drawing.Size(398, 239);
            this.lvArtikelAuswahl.SQLFrame = null;
            this.lvArtikelAuswahl.SQLOverFill = ((List<string>)(resources.GetObject("lvArtikelAuswahl.SQLOverFill")));
            this.lvArtikelAuswahl.SummaryControl = null;
            this.lvArtikelAuswahl.TabIndex = 7;
            this.lvArtikelAuswahl.ToggleWhiteAndGray = false;
            this.lvArtikelAuswahl.TopConstraintForSqlMode = 0;
            this.lvArtikelAuswahl.UseCompatibleStateImageBehavior = false;
            this.lvArtikelAuswahl.View = View.Details;
            this.lvArtikelAuswahl.VirtualMode = true;
            this.lvArtikelAuswahl.VisibleRows = 60;
            // 
            // btnArtikelAuswahlDeleteAll
            // 
            this.btnArtikelAuswahlDeleteAll.BackColor = SystemColors.Control;
            this.btnArtikelAuswahlDeleteAll.Enabled = false;
            this.btnArtikelAuswahlDeleteAll.Location = new System.Drawing.Point(198, 94);
            this.btnArtikelAuswahlDeleteAll.Name = "btnArtikelAuswahlDeleteAll";
            this.btnArtikelAuswahlDeleteAll.Size = new System.Drawing.Size(90, 23);
            this.btnArtikelAuswahlDeleteAll.TabIndex = 6;
            this.btnArtikelAuswahlDeleteAll.Text = "Alle Löschen";
            this.btnArtikelAuswahlDeleteAll.UseVisualStyleBackColor = true;
            this.btnArtikelAuswahlDeleteAll.Click += this.btnArtikelAuswahlDeleteAll_Click;
            // 
            // btnArtikelAuswahlDelete
            // 
            this.btnArtikelAuswahlDelete.BackColor = SystemColors.Control;
            this.btnArtikelAuswahlDelete.Enabled = false;
            this.btnArtikelAuswahlDelete.Location = new System.Drawing.Point(102, 94);
            this.btnArtikelAuswahlDelete.Name = "btnArtikelAuswahlDelete";
            this.btnArtikelAuswahlDelete.Size = new System.Drawing.Size(90, 23);
            this.btnArtikelAuswahlDelete.TabIndex = 5;
            this.btnArtikelAuswahlDelete.Text = "Löschen";
            this.btnArtikelAuswahlDelete.UseVisualStyleBackColor = true;
            this.btnArtikelAuswahlDelete.Click += this.btnArtikelAuswahlDelete_Click;
            // 
            // rbArtikelAuswahlAuswahlAusschließen
            // 
            this.rbArtikelAuswahlAuswahlAusschließen.AutoSize = true;
            this.rbArtikelAuswahlAuswahlAusschließen.Location = new System.Drawing.Point(6, 65);
            this.rbArtikelAuswahlAuswahlAusschließen.Name = "rbArtikelAuswahlAuswahlAusschließen";
            this.rbArtikelAuswahlAuswahlAusschließen.Size = new System.Drawing.Size(246, 17);
            this.rbArtikelAuswahlAuswahlAusschließen.TabIndex = 4;
            this.rbArtikelAuswahlAuswahlAusschließen.TabStop = true;
            this.rbArtikelAuswahlAuswahlAusschließen.Text = "Die ausgewählten Artikel nicht berücksichtigen";
            this.rbArtikelAuswahlAuswahlAusschließen.UseVisualStyleBackColor = true;
            this.rbArtikelAuswahlAuswahlAusschließen.CheckedChanged += this.rbArtikelAuswahlAuswahlAusschließen_CheckedChanged;
            // 
            // rbArtikelAuswahlNurAuswahl
            // 
            this.rbArtikelAuswahlNurAuswahl.AutoSize = true;
            this.rbArtikelAuswahlNurAuswahl.Location = new System.Drawing.Point(6, 42);
            this.rbArtikelAuswahlNurAuswahl.Name = "rbArtikelAuswahlNurAuswahl";
            this.rbArtikelAuswahlNurAuswahl.Size = new System.Drawing.Size(215, 17);
            this.rbArtikelAuswahlNurAuswahl.TabIndex = 3;
            this.rbArtikelAuswahlNurAuswahl.Text = "Nur ausgewählte Artikel berücksichtigen";
            this.rbArtikelAuswahlNurAuswahl.UseVisualStyleBackColor = true;
            this.rbArtikelAuswahlNurAuswahl.CheckedChanged += this.rbArtikelAuswahlNurAuswahl_CheckedChanged;
            // 
            // rbArtikelAuswahlAlle
            // 
            this.rbArtikelAuswahlAlle.AutoSize = true;
            this.rbArtikelAuswahlAlle.Checked = true;
            this.rbArtikelAuswahlAlle.Location = new System.Drawing.Point(7, 20);
            this.rbArtikelAuswahlAlle.Name = "rbArtikelAuswahlAlle";
            this.rbArtikelAuswahlAlle.Size = new System.Drawing.Size(152, 17);
            this.rbArtikelAuswahlAlle.TabIndex = 2;
            this.rbArtikelAuswahlAlle.TabStop = true;
            this.rbArtikelAuswahlAlle.Text = "Alle Artikel berücksichtigen";
            this.rbArtikelAuswahlAlle.UseVisualStyleBackColor = true;
            this.rbArtikelAuswahlAlle.CheckedChanged += this.rbArtikelAuswahlAlle_CheckedChanged;
            // 
            // btnArtikelAuswahlAuswahl
            // 
            this.btnArtikelAuswahlAuswahl.BackColor = SystemColors.Control;
            this.btnArtikelAuswahlAuswahl.Enabled = false;
            this.btnArtikelAuswahlAuswahl.Location = new System.Drawing.Point(6, 94);
            this.btnArtikelAuswahlAuswahl.Name = "btnArtikelAuswahlAuswahl";
            this.btnArtikelAuswahlAuswahl.Size = new System.Drawing.Size(90, 23);
            this.btnArtikelAuswahlAuswahl.TabIndex = 1;
            this.btnArtikelAuswahlAuswahl.Text = "Hinzufügen";
            this.btnArtikelAuswahlAuswahl.UseVisualStyleBackColor = true;
            this.btnArtikelAuswahlAuswahl.Click += this.btnArtikelAuswahlAuswahl_Click;
            // 
            // tpWarengruppen
            // 
            this.tpWarengruppen.AutoScroll = true;
            this.tpWarengruppen.Controls.Add(this.gbWarengruppen);
            this.tpWarengruppen.Location = new System.Drawing.Point(4, 22);
            this.tpWarengruppen.Name = "tpWarengruppen";
            this.tpWarengruppen.Size = new System.Drawing.Size(410, 368);
            this.tpWarengruppen.TabIndex = 2;
            this.tpWarengruppen.Text = "Warengruppen";
            this.tpWarengruppen.UseVisualStyleBackColor = true;

            this.gbWarengruppen.Controls.Add(this.clbWarengruppen);
            this.gbWarengruppen.Controls.Add(this.lblWarengruppenAuswahl);
            this.gbWarengruppen.Controls.Add(this.rbWarengruppenAuswahlAusschließen);
            this.gbWarengruppen.Controls.Add(this.rbWarengruppenNurAuswahl);
            this.gbWarengruppen.Controls.Add(this.rbWarengruppenAlle);
            this.gbWarengruppen.Dock = DockStyle.Fill;
            this.gbWarengruppen.Location = new System.Drawing.Point(0, 0);
            this.gbWarengruppen.Name = "gbWarengruppen";
            this.gbWarengruppen.Size = new System.Drawing.Size(410, 368);
            this.gbWarengruppen.TabIndex = 6;
            this.gbWarengruppen.TabStop = false;
            this.gbWarengruppen.Text = "Warengruppen";
            // 
            // clbWarengruppen
            // 
            this.clbWarengruppen.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            this.clbWarengruppen.CheckOnClick = true;
            this.clbWarengruppen.Enabled = false;
            this.clbWarengruppen.FormattingEnabled = true;
            this.clbWarengruppen.Location = new System.Drawing.Point(9, 112);
            this.clbWarengruppen.Name = "clbWarengruppen";
            this.clbWarengruppen.Size = new System.Drawing.Size(386, 214);
            this.clbWarengruppen.TabIndex = 5;
            this.clbWarengruppen.EnabledChanged += this.clbWarengruppen_EnabledChanged;
            // 
            // lblWarengruppenAuswahl
            // 
            this.lblWarengruppenAuswahl.AutoSize = true;
            this.lblWarengruppenAuswahl.Location = new System.Drawing.Point(6, 96);
            this.lblWarengruppenAuswahl.Name = "lblWarengruppenAuswahl";
            this.lblWarengruppenAuswahl.Size = new System.Drawing.Size(50, 13);
            this.lblWarengruppenAuswahl.TabIndex = 4;
            this.lblWarengruppenAuswahl.Text = "Auswahl:";
            // 
            // rbWarengruppenAuswahlAusschließen
            // 
            this.rbWarengruppenAuswahlAusschließen.AutoSize = true;
            this.rbWarengruppenAuswahlAusschließen.Location = new System.Drawing.Point(6, 65);
            this.rbWarengruppenAuswahlAusschließen.Name = "rbWarengruppenAuswahlAusschließen";
            this.rbWarengruppenAuswahlAusschließen.Size = new System.Drawing.Size(288, 17);
            this.rbWarengruppenAuswahlAusschließen.TabIndex = 3;
            this.rbWarengruppenAuswahlAusschließen.Text = "Die ausgewählten Warengruppen nicht berücksichtigen";
            this.rbWarengruppenAuswahlAusschließen.UseVisualStyleBackColor = true;
            this.rbWarengruppenAuswahlAusschließen.CheckedChanged += this.rbWarengruppenAuswahlAusschließen_CheckedChanged;
            // 
            // rbWarengruppenNurAuswahl
            // 
            this.rbWarengruppenNurAuswahl.AutoSize = true;
            this.rbWarengruppenNurAuswahl.Location = new System.Drawing.Point(6, 42);
            this.rbWarengruppenNurAuswahl.Name = "rbWarengruppenNurAuswahl";
            this.rbWarengruppenNurAuswahl.Size = new System.Drawing.Size(257, 17);
            this.rbWarengruppenNurAuswahl.TabIndex = 2;
            this.rbWarengruppenNurAuswahl.Text = "Nur ausgewählte Warengruppen berücksichtigen";
            this.rbWarengruppenNurAuswahl.UseVisualStyleBackColor = true;
            this.rbWarengruppenNurAuswahl.CheckedChanged += this.rbWarengruppenNurAuswahl_CheckedChanged;
            // 
            // rbWarengruppenAlle
            // 
            this.rbWarengruppenAlle.AutoSize = true;
            this.rbWarengruppenAlle.Checked = true;
            this.rbWarengruppenAlle.Location = new System.Drawing.Point(6, 19);
            this.rbWarengruppenAlle.Name = "rbWarengruppenAlle";
            this.rbWarengruppenAlle.Size = new System.Drawing.Size(194, 17);
            this.rbWarengruppenAlle.TabIndex = 1;
            this.rbWarengruppenAlle.TabStop = true;
            this.rbWarengruppenAlle.Text = "Alle Warengruppen berücksichtigen";
            this.rbWarengruppenAlle.UseVisualStyleBackColor = true;
            this.rbWarengruppenAlle.CheckedChanged += this.rbWarengruppenAlle_CheckedChanged;
            // 
            // tpHersteller
            // 
            this.tpHersteller.AutoScroll = true;
            this.tpHersteller.Controls.Add(this.gbHersteller);
            this.tpHersteller.Location = new System.Drawing.Point(4, 22);
            this.tpHersteller.Name = "tpHersteller";
            this.tpHersteller.Size = new System.Drawing.Size(410, 368);
            this.tpHersteller.TabIndex = 3;
            this.tpHersteller.Text = "Hersteller";
            this.tpHersteller.UseVisualStyleBackColor = true;

            this.gbHersteller.Controls.Add(this.clbHersteller);
            this.gbHersteller.Controls.Add(this.lblHerstellerAuswahl);
            this.gbHersteller.Controls.Add(this.rbHerstellerAuswahlAusschließen);
            this.gbHersteller.Controls.Add(this.rbHerstellerNurAuswahl);
            this.gbHersteller.Controls.Add(this.rbHerstellerAlle);
            this.gbHersteller.Dock = DockStyle.Fill;
            this.gbHersteller.Location = new System.Drawing.Point(0, 0);
            this.gbHersteller.Name = "gbHersteller";
            this.gbHersteller.Size = new System.Drawing.Size(410, 368);
            this.gbHersteller.TabIndex = 6;
            this.gbHersteller.TabStop = false;
            this.gbHersteller.Text = "Hersteller";
            // 
            // clbHersteller
            // 
            this.clbHersteller.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            this.clbHersteller.CheckOnClick = true;
            this.clbHersteller.Enabled = false;
            this.clbHersteller.FormattingEnabled = true;
            this.clbHersteller.Location = new System.Drawing.Point(9, 112);
            this.clbHersteller.Name = "clbHersteller";
            this.clbHersteller.Size = new System.Drawing.Size(386, 214);
            this.clbHersteller.Sorted = true;
            this.clbHersteller.TabIndex = 5;
            this.clbHersteller.EnabledChanged += this.clbHersteller_EnabledChanged;
            // 
            // lblHerstellerAuswahl
            // 
            this.lblHerstellerAuswahl.AutoSize = true;
            this.lblHerstellerAuswahl.Location = new System.Drawing.Point(6, 96);
            this.lblHerstellerAuswahl.Name = "lblHerstellerAuswahl";
            this.lblHerstellerAuswahl.Size = new System.Drawing.Size(50, 13);
            this.lblHerstellerAuswahl.TabIndex = 4;
            this.lblHerstellerAuswahl.Text = "Auswahl:";
            // 
            // rbHerstellerAuswahlAusschließen
            // 
            this.rbHerstellerAuswahlAusschließen.AutoSize = true;
            this.rbHerstellerAuswahlAusschließen.Location = new System.Drawing.Point(6, 65);
            this.rbHerstellerAuswahlAusschließen.Name = "rbHerstellerAuswahlAusschließen";
            this.rbHerstellerAuswahlAusschließen.Size = new System.Drawing.Size(261, 17);
            this.rbHerstellerAuswahlAusschließen.TabIndex = 3;
            this.rbHerstellerAuswahlAusschließen.Text = "Die ausgewählten Hersteller nicht berücksichtigen";
            this.rbHerstellerAuswahlAusschließen.UseVisualStyleBackColor = true;
            this.rbHerstellerAuswahlAusschließen.CheckedChanged += this.rbHerstellerAuswahlAusschließen_CheckedChanged;
            // 
            // rbHerstellerNurAuswahl
            // 
            this.rbHerstellerNurAuswahl.AutoSize = true;
            this.rbHerstellerNurAuswahl.Location = new System.Drawing.Point(6, 42);
            this.rbHerstellerNurAuswahl.Name = "rbHerstellerNurAuswahl";
            this.rbHerstellerNurAuswahl.Size = new System.Drawing.Size(230, 17);
            this.rbHerstellerNurAuswahl.TabIndex = 2;
            this.rbHerstellerNurAuswahl.Text = "Nur ausgewählte Hersteller berücksichtigen";
            this.rbHerstellerNurAuswahl.UseVisualStyleBackColor = true;
            this.rbHerstellerNurAuswahl.CheckedChanged += this.rbHerstellerNurAuswahl_CheckedChanged;
            // 
            // rbHerstellerAlle
            // 
            this.rbHerstellerAlle.AutoSize = true;
            this.rbHerstellerAlle.Checked = true;
            this.rbHerstellerAlle.Location = new System.Drawing.Point(6, 19);
            this.rbHerstellerAlle.Name = "rbHerstellerAlle";
            this.rbHerstellerAlle.Size = new System.Drawing.Size(167, 17);
            this.rbHerstellerAlle.TabIndex = 1;
            this.rbHerstellerAlle.TabStop = true;
            this.rbHerstellerAlle.Text = "Alle Hersteller berücksichtigen";
            this.rbHerstellerAlle.UseVisualStyleBackColor = true;
            this.rbHerstellerAlle.CheckedChanged += this.rbHerstellerAlle_CheckedChanged;
            // 
            // tpArtikeltyp
            // 
            this.tpArtikeltyp.Controls.Add(this.gbArtikeltyp);
            this.tpArtikeltyp.Location = new System.Drawing.Point(4, 22);
            this.tpArtikeltyp.Name = "tpArtikeltyp";
            this.tpArtikeltyp.Size = new System.Drawing.Size(410, 368);
            this.tpArtikeltyp.TabIndex = 4;
            this.tpArtikeltyp.Text = "Artikeltyp";
            this.tpArtikeltyp.UseVisualStyleBackColor = true;

            this.gbArtikeltyp.Controls.Add(this.rbArtikeltypAuswahlKeineStuecklisteAlle);
            this.gbArtikeltyp.Controls.Add(this.rbArtikeltypAuswahlNurStueckliste);
            this.gbArtikeltyp.Controls.Add(this.rbArtikeltypAuswahlAlle);
            this.gbArtikeltyp.Location = new System.Drawing.Point(0, 0);
            this.gbArtikeltyp.Name = "gbArtikeltyp";
            this.gbArtikeltyp.Size = new System.Drawing.Size(410, 368);
            this.gbArtikeltyp.TabIndex = 0;
            this.gbArtikeltyp.TabStop = false;
            this.gbArtikeltyp.Text = "Artikeltyp";
            // 
            // rbArtikeltypAuswahlKeineStuecklisteAlle
            // 
            this.rbArtikeltypAuswahlKeineStuecklisteAlle.AutoSize = true;
            this.rbArtikeltypAuswahlKeineStuecklisteAlle.Location = new System.Drawing.Point(6, 65);
            this.rbArtikeltypAuswahlKeineStuecklisteAlle.Name = "rbArtikeltypAuswahlKeineStuecklisteAlle";
            this.rbArtikeltypAuswahlKeineStuecklisteAlle.Size = new System.Drawing.Size(185, 17);
            this.rbArtikeltypAuswahlKeineStuecklisteAlle.TabIndex = 7;
            this.rbArtikeltypAuswahlKeineStuecklisteAlle.TabStop = true;
            this.rbArtikeltypAuswahlKeineStuecklisteAlle.Text = "Keine Stücklisten berücksichtigen";
            this.rbArtikeltypAuswahlKeineStuecklisteAlle.UseVisualStyleBackColor = true;
            this.rbArtikeltypAuswahlKeineStuecklisteAlle.CheckedChanged += this.rbArtikeltypAuswahlKeineStuecklisteAlle_CheckedChanged;
            // 
            // rbArtikeltypAuswahlNurStueckliste
            // 
            this.rbArtikeltypAuswahlNurStueckliste.AutoSize = true;
            this.rbArtikeltypAuswahlNurStueckliste.Location = new System.Drawing.Point(6, 42);
            this.rbArtikeltypAuswahlNurStueckliste.Name = "rbArtikeltypAuswahlNurStueckliste";
            this.rbArtikeltypAuswahlNurStueckliste.Size = new System.Drawing.Size(175, 17);
            this.rbArtikeltypAuswahlNurStueckliste.TabIndex = 6;
            this.rbArtikeltypAuswahlNurStueckliste.Text = "Nur Stücklisten berücksichtigen";
            this.rbArtikeltypAuswahlNurStueckliste.UseVisualStyleBackColor = true;
            this.rbArtikeltypAuswahlNurStueckliste.CheckedChanged += this.rbArtikeltypAuswahlNurStueckliste_CheckedChanged;
            // 
            // rbArtikeltypAuswahlAlle
            // 
            this.rbArtikeltypAuswahlAlle.AutoSize = true;
            this.rbArtikeltypAuswahlAlle.Checked = true;
            this.rbArtikeltypAuswahlAlle.Location = new System.Drawing.Point(7, 20);
            this.rbArtikeltypAuswahlAlle.Name = "rbArtikeltypAuswahlAlle";
            this.rbArtikeltypAuswahlAlle.Size = new System.Drawing.Size(152, 17);
            this.rbArtikeltypAuswahlAlle.TabIndex = 5;
            this.rbArtikeltypAuswahlAlle.TabStop = true;
            this.rbArtikeltypAuswahlAlle.Text = "Alle Artikel berücksichtigen";
            this.rbArtikeltypAuswahlAlle.UseVisualStyleBackColor = true;
            this.rbArtikeltypAuswahlAlle.CheckedChanged += this.rbArtikeltypAuswahlAlle_CheckedChanged;
            // 
            // tpArtikelzustand
            // 
            this.tpArtikelzustand.Controls.Add(this.groupBox1);
            this.tpArtikelzustand.Location = new System.Drawing.Point(4, 22);
            this.tpArtikelzustand.Name = "tpArtikelzustand";
            this.tpArtikelzustand.Padding = new Padding(3);
            this.tpArtikelzustand.Size = new System.Drawing.Size(410, 368);
            this.tpArtikelzustand.TabIndex = 5;
            this.tpArtikelzustand.Text = "Artikelzustand";
            this.tpArtikelzustand.UseVisualStyleBackColor = true;

            this.groupBox1.Controls.Add(this.clbArtikelzustände);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.rbAusgewählteArtikelzuständeIgnorieren);
            this.groupBox1.Controls.Add(this.rbNurAusgewählteArtikelzuständeBerücksichtigen);
            this.groupBox1.Controls.Add(this.rbAlleArtikelzuständeBerücksichtigen);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(404, 362);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Artikelzustand";
            // 
            // clbArtikelzustände
            // 
            this.clbArtikelzustände.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            this.clbArtikelzustände.CheckOnClick = true;
            this.clbArtikelzustände.Enabled = false;
            this.clbArtikelzustände.FormattingEnabled = true;
            this.clbArtikelzustände.Location = new System.Drawing.Point(11, 121);
            this.clbArtikelzustände.Name = "clbArtikelzustände";
            this.clbArtikelzustände.Size = new System.Drawing.Size(386, 214);
            this.clbArtikelzustände.Sorted = true;
            this.clbArtikelzustände.TabIndex = 10;
            this.clbArtikelzustände.EnabledChanged += this.clbArtikelzustände_EnabledChanged;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 105);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Auswahl:";
            // 
            // rbAusgewählteArtikelzuständeIgnorieren
            // 
            this.rbAusgewählteArtikelzuständeIgnorieren.AutoSize = true;
            this.rbAusgewählteArtikelzuständeIgnorieren.Location = new System.Drawing.Point(8, 74);
            this.rbAusgewählteArtikelzuständeIgnorieren.Name = "rbAusgewählteArtikelzuständeIgnorieren";
            this.rbAusgewählteArtikelzuständeIgnorieren.Size = new System.Drawing.Size(289, 17);
            this.rbAusgewählteArtikelzuständeIgnorieren.TabIndex = 8;
            this.rbAusgewählteArtikelzuständeIgnorieren.Text = "Die ausgewählten Artikelzustände nicht berücksichtigen";
            this.rbAusgewählteArtikelzuständeIgnorieren.UseVisualStyleBackColor = true;
            this.rbAusgewählteArtikelzuständeIgnorieren.CheckedChanged += this.rbAusgewählteArtikelzuständeIgnorieren_CheckedChanged;
            // 
            // rbNurAusgewählteArtikelzuständeBerücksichtigen
            // 
            this.rbNurAusgewählteArtikelzuständeBerücksichtigen.AutoSize = true;
            this.rbNurAusgewählteArtikelzuständeBerücksichtigen.Location = new System.Drawing.Point(8, 51);
            this.rbNurAusgewählteArtikelzuständeBerücksichtigen.Name = "rbNurAusgewählteArtikelzuständeBerücksichtigen";
            this.rbNurAusgewählteArtikelzuständeBerücksichtigen.Size = new System.Drawing.Size(258, 17);
            this.rbNurAusgewählteArtikelzuständeBerücksichtigen.TabIndex = 7;
            this.rbNurAusgewählteArtikelzuständeBerücksichtigen.Text = "Nur ausgewählte Artikelzustände berücksichtigen";
            this.rbNurAusgewählteArtikelzuständeBerücksichtigen.UseVisualStyleBackColor = true;
            this.rbNurAusgewählteArtikelzuständeBerücksichtigen.CheckedChanged += this.rbNurAusgewählteArtikelzuständeBerücksichtigen_CheckedChanged;
            // 
            // rbAlleArtikelzuständeBerücksichtigen
            // 
            this.rbAlleArtikelzuständeBerücksichtigen.AutoSize = true;
            this.rbAlleArtikelzuständeBerücksichtigen.Checked = true;
            this.rbAlleArtikelzuständeBerücksichtigen.Location = new System.Drawing.Point(8, 28);
            this.rbAlleArtikelzuständeBerücksichtigen.Name = "rbAlleArtikelzuständeBerücksichtigen";
            this.rbAlleArtikelzuständeBerücksichtigen.Size = new System.Drawing.Size(195, 17);
            this.rbAlleArtikelzuständeBerücksichtigen.TabIndex = 6;
            this.rbAlleArtikelzuständeBerücksichtigen.TabStop = true;
            this.rbAlleArtikelzuständeBerücksichtigen.Text = "Alle Artikelzustände berücksichtigen";
            this.rbAlleArtikelzuständeBerücksichtigen.UseVisualStyleBackColor = true;
            this.rbAlleArtikelzuständeBerücksichtigen.CheckedChanged += this.rbAlleArtikelzuständeBerücksichtigen_CheckedChanged;
            // 
            // tpDarstellung
            // 
            this.tpDarstellung.Controls.Add(this.btnResetChartEinstellungen);
            this.tpDarstellung.Controls.Add(this.tcDarstellung);
            this.tpDarstellung.Location = new System.Drawing.Point(4, 22);
            this.tpDarstellung.Name = "tpDarstellung";
            this.tpDarstellung.Size = new System.Drawing.Size(418, 394);
            this.tpDarstellung.TabIndex = 2;
            this.tpDarstellung.Text = "Darstellung";
            this.tpDarstellung.UseVisualStyleBackColor = true;
            // 
            // btnResetChartEinstellungen
            // 
            this.btnResetChartEinstellungen.BackColor = SystemColors.Control;
            this.btnResetChartEinstellungen.Location = new System.Drawing.Point(7, 362);
            this.btnResetChartEinstellungen.Name = "btnResetChartEinstellungen";
            this.btnResetChartEinstellungen.Size = new System.Drawing.Size(176, 29);
            this.btnResetChartEinstellungen.TabIndex = 19;
            this.btnResetChartEinstellungen.Text = "&Darstellung zurücksetzen";
            this.btnResetChartEinstellungen.UseVisualStyleBackColor = true;
            this.btnResetChartEinstellungen.Click += this.btnResetChartEinstellungen_Click;
            // 
            // tcDarstellung
            // 
            this.tcDarstellung.Controls.Add(this.tpDarstellungAllgemein);
            this.tcDarstellung.Controls.Add(this.tpDarstellung3d);
            this.tcDarstellung.HoverColor = Color.FromArgb(((int) (((byte) (224)))), ((int) (((byte) (232)))), ((int) (((byte) (246)))));
            this.tcDarstellung.Location = new System.Drawing.Point(0, 0);
            this.tcDarstellung.Name = "tcDarstellung";
            this.tcDarstellung.SelectedColor = Color.FromArgb(((int) (((byte) (178)))), ((int) (((byte) (201)))), ((int) (((byte) (228)))));
            this.tcDarstellung.SelectedIndex = 0;
            this.tcDarstellung.Size = new System.Drawing.Size(418, 359);
            this.tcDarstellung.SizeMode = TabSizeMode.Fixed;
            this.tcDarstellung.TabIndex = 0;
            this.tcDarstellung.TextColor = Color.Black;
            this.tcDarstellung.TextHoverColor = Color.Black;
            this.tcDarstellung.TextSelectedColor = Color.Black;
            // 
            // tpDarstellungAllgemein
            // 
            this.tpDarstellungAllgemein.AutoScroll = true;
            this.tpDarstellungAllgemein.Controls.Add(this.gbTabellarischeAuswertung);
            this.tpDarstellungAllgemein.Controls.Add(this.gbFarben);
            this.tpDarstellungAllgemein.Controls.Add(this.gbDiagramm);
            this.tpDarstellungAllgemein.Location = new System.Drawing.Point(4, 22);
            this.tpDarstellungAllgemein.Name = "tpDarstellungAllgemein";
            this.tpDarstellungAllgemein.Size = new System.Drawing.Size(410, 333);
            this.tpDarstellungAllgemein.TabIndex = 1;
            this.tpDarstellungAllgemein.Text = "Allgemein";
            this.tpDarstellungAllgemein.UseVisualStyleBackColor = true;
            // 
            // gbTabellarischeAuswertung
            // 
            this.gbTabellarischeAuswertung.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.gbTabellarischeAuswertung.Controls.Add(this.cbDurchschnittswerteAnzeigen);
            this.gbTabellarischeAuswertung.Controls.Add(this.cbGesamtWerteAnzeigen);
            this.gbTabellarischeAuswertung.Location = new System.Drawing.Point(3, 284);
            this.gbTabellarischeAuswertung.Name = "gbTabellarischeAuswertung";
            this.gbTabellarischeAuswertung.Size = new System.Drawing.Size(404, 49);
            this.gbTabellarischeAuswertung.TabIndex = 2;
            this.gbTabellarischeAuswertung.TabStop = false;
            this.gbTabellarischeAuswertung.Text = "Tabellarische Auswertung";
            // 
            // cbDurchschnittswerteAnzeigen
            // 
            this.cbDurchschnittswerteAnzeigen.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
            this.cbDurchschnittswerteAnzeigen.AutoSize = true;
            this.cbDurchschnittswerteAnzeigen.Location = new System.Drawing.Point(205, 20);
            this.cbDurchschnittswerteAnzeigen.Name = "cbDurchschnittswerteAnzeigen";
            this.cbDurchschnittswerteAnzeigen.Size = new System.Drawing.Size(163, 17);
            this.cbDurchschnittswerteAnzeigen.TabIndex = 1;
            this.cbDurchschnittswerteAnzeigen.Text = "Durchschnittswerte anzeigen";
            this.cbDurchschnittswerteAnzeigen.UseVisualStyleBackColor = true;
            this.cbDurchschnittswerteAnzeigen.Click += this.cbDurchschnittswerteAnzeigen_Clicked;
            // 
            // cbGesamtWerteAnzeigen
            // 
            this.cbGesamtWerteAnzeigen.AutoSize = true;
            this.cbGesamtWerteAnzeigen.Checked = true;
            this.cbGesamtWerteAnzeigen.CheckState = CheckState.Checked;
            this.cbGesamtWerteAnzeigen.Location = new System.Drawing.Point(14, 20);
            this.cbGesamtWerteAnzeigen.Name = "cbGesamtWerteAnzeigen";
            this.cbGesamtWerteAnzeigen.Size = new System.Drawing.Size(134, 17);
            this.cbGesamtWerteAnzeigen.TabIndex = 0;
            this.cbGesamtWerteAnzeigen.Text = "Gesamtwerte anzeigen";
            this.cbGesamtWerteAnzeigen.UseVisualStyleBackColor = true;
            this.cbGesamtWerteAnzeigen.Click += this.cbGesamtWerteAnzeigen_Clicked;
            // 
            // gbFarben
            // 
            this.gbFarben.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.gbFarben.Controls.Add(this.trbTransparenz);
            this.gbFarben.Controls.Add(this.cbTransparent);
            this.gbFarben.Controls.Add(this.cbTabelleEinfaerben);
            this.gbFarben.Location = new System.Drawing.Point(3, 161);
            this.gbFarben.Name = "gbFarben";
            this.gbFarben.Size = new System.Drawing.Size(404, 117);
            this.gbFarben.TabIndex = 1;
            this.gbFarben.TabStop = false;
            this.gbFarben.Text = "Farben";
            // 
            // trbTransparenz
            // 
            this.trbTransparenz.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.trbTransparenz.Enabled = false;
            this.trbTransparenz.Location = new System.Drawing.Point(14, 65);
            this.trbTransparenz.Maximum = 255;
            this.trbTransparenz.Name = "trbTransparenz";
            this.trbTransparenz.RightToLeft = RightToLeft.Yes;
            this.trbTransparenz.Size = new System.Drawing.Size(384, 45);
            this.trbTransparenz.TabIndex = 8;
            this.trbTransparenz.TickStyle = TickStyle.Both;
            this.trbTransparenz.Value = 255;
            this.trbTransparenz.Scroll += this.trbTransparenz_Scroll;
            // 
            // cbTransparent
            // 
            this.cbTransparent.AutoSize = true;
            this.cbTransparent.Location = new System.Drawing.Point(14, 42);
            this.cbTransparent.Name = "cbTransparent";
            this.cbTransparent.Size = new System.Drawing.Size(83, 17);
            this.cbTransparent.TabIndex = 1;
            this.cbTransparent.Text = "Transparent";
            this.cbTransparent.UseVisualStyleBackColor = true;
            this.cbTransparent.CheckedChanged += this.cbTransparent_CheckedChanged;
            // 
            // cbTabelleEinfaerben
            // 
            this.cbTabelleEinfaerben.AutoSize = true;
            this.cbTabelleEinfaerben.Location = new System.Drawing.Point(14, 19);
            this.cbTabelleEinfaerben.Name = "cbTabelleEinfaerben";
            this.cbTabelleEinfaerben.Size = new System.Drawing.Size(266, 17);
            this.cbTabelleEinfaerben.TabIndex = 0;
            this.cbTabelleEinfaerben.Text = "Tabelle mit den Farben der Auffächerung einfärben";
            this.cbTabelleEinfaerben.UseVisualStyleBackColor = true;
            this.cbTabelleEinfaerben.CheckedChanged += this.cbTabelleEinfaerben_CheckedChanged;
            // 
            // gbDiagramm
            // 
            this.gbDiagramm.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.gbDiagramm.Controls.Add(this.cbShowCylinders);
            this.gbDiagramm.Controls.Add(this.trbLinienBreite);
            this.gbDiagramm.Controls.Add(this.lblLinienBreite);
            this.gbDiagramm.Controls.Add(this.cbShowTrendLine);
            this.gbDiagramm.Controls.Add(this.cbDiagrammTyp);
            this.gbDiagramm.Controls.Add(this.lblDiagrammTyp);
            this.gbDiagramm.Location = new System.Drawing.Point(3, 3);
            this.gbDiagramm.Name = "gbDiagramm";
            this.gbDiagramm.Size = new System.Drawing.Size(404, 153);
            this.gbDiagramm.TabIndex = 0;
            this.gbDiagramm.TabStop = false;
            this.gbDiagramm.Text = "Diagramm";
            // 
            // cbShowCylinders
            // 
            this.cbShowCylinders.AutoSize = true;
            this.cbShowCylinders.Checked = true;
            this.cbShowCylinders.CheckState = CheckState.Checked;
            this.cbShowCylinders.Location = new System.Drawing.Point(197, 128);
            this.cbShowCylinders.Name = "cbShowCylinders";
            this.cbShowCylinders.Size = new System.Drawing.Size(164, 17);
            this.cbShowCylinders.TabIndex = 10;
            this.cbShowCylinders.Text = "Säulen statt Balken anzeigen";
            this.cbShowCylinders.UseVisualStyleBackColor = true;
            this.cbShowCylinders.CheckedChanged += this.cbShowCylinders_CheckedChanged;
            // 
            // trbLinienBreite
            // 
            this.trbLinienBreite.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.trbLinienBreite.Enabled = false;
            this.trbLinienBreite.Location = new System.Drawing.Point(14, 67);
            this.trbLinienBreite.Maximum = 30;
            this.trbLinienBreite.Name = "trbLinienBreite";
            this.trbLinienBreite.Size = new System.Drawing.Size(384, 45);
            this.trbLinienBreite.TabIndex = 9;
            this.trbLinienBreite.TickStyle = TickStyle.Both;
            this.trbLinienBreite.Value = 5;
            this.trbLinienBreite.Scroll += this.trbLinienBreite_Scroll;
            // 
            // lblLinienBreite
            // 
            this.lblLinienBreite.AutoSize = true;
            this.lblLinienBreite.BorderColor = Color.Transparent;
            this.lblLinienBreite.BorderWidth = 0;
            this.lblLinienBreite.ForeColor = Color.Black;
            this.lblLinienBreite.FromColor = Color.Transparent;
            this.lblLinienBreite.Location = new System.Drawing.Point(11, 51);
            this.lblLinienBreite.Name = "lblLinienBreite";
            this.lblLinienBreite.OrangeBox = false;
            this.lblLinienBreite.Size = new System.Drawing.Size(61, 13);
            this.lblLinienBreite.TabIndex = 3;
            this.lblLinienBreite.Text = "Linienbreite";
            this.lblLinienBreite.ToColor = Color.Transparent;
            // 
            // cbShowTrendLine
            // 
            this.cbShowTrendLine.AutoSize = true;
            this.cbShowTrendLine.Location = new System.Drawing.Point(14, 128);
            this.cbShowTrendLine.Name = "cbShowTrendLine";
            this.cbShowTrendLine.Size = new System.Drawing.Size(177, 17);
            this.cbShowTrendLine.TabIndex = 2;
            this.cbShowTrendLine.Text = "Trend ermitteln und einzeichnen";
            this.cbShowTrendLine.UseVisualStyleBackColor = true;
            this.cbShowTrendLine.CheckedChanged += this.cbShowTrendLine_CheckedChanged;
            // 
            // cbDiagrammTyp
            // 
            this.cbDiagrammTyp.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
            this.cbDiagrammTyp.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDiagrammTyp.FormattingEnabled = true;
            this.cbDiagrammTyp.Location = new System.Drawing.Point(221, 18);
            this.cbDiagrammTyp.Name = "cbDiagrammTyp";
            this.cbDiagrammTyp.Size = new System.Drawing.Size(177, 21);
            this.cbDiagrammTyp.TabIndex = 1;
            this.cbDiagrammTyp.SelectedIndexChanged += this.cbDiagrammTyp_SelectedIndexChanged;
            // 
            // lblDiagrammTyp
            // 
            this.lblDiagrammTyp.AutoSize = true;
            this.lblDiagrammTyp.Location = new System.Drawing.Point(11, 21);
            this.lblDiagrammTyp.Name = "lblDiagrammTyp";
            this.lblDiagrammTyp.Size = new System.Drawing.Size(68, 13);
            this.lblDiagrammTyp.TabIndex = 0;
            this.lblDiagrammTyp.Text = "Diagrammtyp";
            // 
            // tpDarstellung3d
            // 
            this.tpDarstellung3d.AutoScroll = true;
            this.tpDarstellung3d.Controls.Add(this.gbSonstige);
            this.tpDarstellung3d.Controls.Add(this.gbTiefen);
            this.tpDarstellung3d.Controls.Add(this.gbRotation);
            this.tpDarstellung3d.Controls.Add(this.cb3dAktivieren);
            this.tpDarstellung3d.Location = new System.Drawing.Point(4, 22);
            this.tpDarstellung3d.Name = "tpDarstellung3d";
            this.tpDarstellung3d.Padding = new Padding(3);
            this.tpDarstellung3d.Size = new System.Drawing.Size(410, 333);
            this.tpDarstellung3d.TabIndex = 0;
            this.tpDarstellung3d.Text = "3D Einstellungen";
            this.tpDarstellung3d.UseVisualStyleBackColor = true;
            // 
            // gbSonstige
            // 
            this.gbSonstige.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.gbSonstige.Controls.Add(this.trbPerspektive);
            this.gbSonstige.Controls.Add(this.lblPerspektive);
            this.gbSonstige.Enabled = false;
            this.gbSonstige.Location = new System.Drawing.Point(3, 233);
            this.gbSonstige.Name = "gbSonstige";
            this.gbSonstige.Size = new System.Drawing.Size(394, 96);
            this.gbSonstige.TabIndex = 3;
            this.gbSonstige.TabStop = false;
            this.gbSonstige.Text = "Sonstige";
            // 
            // trbPerspektive
            // 
            this.trbPerspektive.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.trbPerspektive.Location = new System.Drawing.Point(14, 37);
            this.trbPerspektive.Maximum = 100;
            this.trbPerspektive.Name = "trbPerspektive";
            this.trbPerspektive.Size = new System.Drawing.Size(367, 45);
            this.trbPerspektive.TabIndex = 7;
            this.trbPerspektive.TickStyle = TickStyle.Both;
            this.trbPerspektive.Scroll += this.trbPerspektive_Scroll;
            // 
            // lblPerspektive
            // 
            this.lblPerspektive.AutoSize = true;
            this.lblPerspektive.BorderColor = Color.Transparent;
            this.lblPerspektive.BorderWidth = 0;
            this.lblPerspektive.ForeColor = Color.Black;
            this.lblPerspektive.FromColor = Color.Transparent;
            this.lblPerspektive.Location = new System.Drawing.Point(11, 21);
            this.lblPerspektive.Name = "lblPerspektive";
            this.lblPerspektive.OrangeBox = false;
            this.lblPerspektive.Size = new System.Drawing.Size(66, 13);
            this.lblPerspektive.TabIndex = 0;
            this.lblPerspektive.Text = "Perspektive:";
            this.lblPerspektive.ToColor = Color.Transparent;
            // 
            // gbTiefen
            // 
            this.gbTiefen.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.gbTiefen.Controls.Add(this.trbTiefenKoordinaten);
            this.gbTiefen.Controls.Add(this.trbTiefenGraph);
            this.gbTiefen.Controls.Add(this.lblTiefenKoordinaten);
            this.gbTiefen.Controls.Add(this.lblTiefenGraph);
            this.gbTiefen.Enabled = false;
            this.gbTiefen.Location = new System.Drawing.Point(3, 131);
            this.gbTiefen.Name = "gbTiefen";
            this.gbTiefen.Size = new System.Drawing.Size(394, 96);
            this.gbTiefen.TabIndex = 2;
            this.gbTiefen.TabStop = false;
            this.gbTiefen.Text = "Tiefen";
            // 
            // trbTiefenKoordinaten
            // 
            this.trbTiefenKoordinaten.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.trbTiefenKoordinaten.Location = new System.Drawing.Point(168, 37);
            this.trbTiefenKoordinaten.Maximum = 1000;
            this.trbTiefenKoordinaten.Name = "trbTiefenKoordinaten";
            this.trbTiefenKoordinaten.Size = new System.Drawing.Size(213, 45);
            this.trbTiefenKoordinaten.TabIndex = 7;
            this.trbTiefenKoordinaten.TickStyle = TickStyle.Both;
            this.trbTiefenKoordinaten.Value = 100;
            this.trbTiefenKoordinaten.Scroll += this.trbTiefenKoordinaten_Scroll;
            // 
            // trbTiefenGraph
            // 
            this.trbTiefenGraph.Location = new System.Drawing.Point(14, 37);
            this.trbTiefenGraph.Maximum = 1000;
            this.trbTiefenGraph.Name = "trbTiefenGraph";
            this.trbTiefenGraph.Size = new System.Drawing.Size(148, 45);
            this.trbTiefenGraph.TabIndex = 6;
            this.trbTiefenGraph.TickStyle = TickStyle.Both;
            this.trbTiefenGraph.Value = 100;
            this.trbTiefenGraph.Scroll += this.trbTiefenGraph_Scroll;
            // 
            // lblTiefenKoordinaten
            // 
            this.lblTiefenKoordinaten.AutoSize = true;
            this.lblTiefenKoordinaten.BorderColor = Color.Transparent;
            this.lblTiefenKoordinaten.BorderWidth = 0;
            this.lblTiefenKoordinaten.ForeColor = Color.Black;
            this.lblTiefenKoordinaten.FromColor = Color.Transparent;
            this.lblTiefenKoordinaten.Location = new System.Drawing.Point(165, 21);
            this.lblTiefenKoordinaten.Name = "lblTiefenKoordinaten";
            this.lblTiefenKoordinaten.OrangeBox = false;
            this.lblTiefenKoordinaten.Size = new System.Drawing.Size(64, 13);
            this.lblTiefenKoordinaten.TabIndex = 1;
            this.lblTiefenKoordinaten.Text = "Koordinaten";
            this.lblTiefenKoordinaten.ToColor = Color.Transparent;
            // 
            // lblTiefenGraph
            // 
            this.lblTiefenGraph.AutoSize = true;
            this.lblTiefenGraph.BorderColor = Color.Transparent;
            this.lblTiefenGraph.BorderWidth = 0;
            this.lblTiefenGraph.ForeColor = Color.Black;
            this.lblTiefenGraph.FromColor = Color.Transparent;
            this.lblTiefenGraph.Location = new System.Drawing.Point(11, 21);
            this.lblTiefenGraph.Name = "lblTiefenGraph";
            this.lblTiefenGraph.OrangeBox = false;
            this.lblTiefenGraph.Size = new System.Drawing.Size(39, 13);
            this.lblTiefenGraph.TabIndex = 0;
            this.lblTiefenGraph.Text = "Graph:";
            this.lblTiefenGraph.ToColor = Color.Transparent;
            // 
            // gbRotation
            // 
            this.gbRotation.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
        }
    }
}
