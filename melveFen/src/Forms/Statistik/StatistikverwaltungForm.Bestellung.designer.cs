namespace melveFen.Forms.Statistik
{
    partial class StatistikverwaltungForm
    {
        private void InitializeComponentPart2()
        {
            this.btnExport.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExport.ImageKey = "SplitButtonImage.gif";
            this.btnExport.Location = new System.Drawing.Point(273, 3);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(125, 24);
            this.btnExport.SplitMenuStrip = this.cmsExport;
            this.btnExport.TabIndex = 24;
            this.btnExport.Text = "&Tabelle exportieren";
            this.btnExport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExport.UseVisualStyleBackColor = true;
            // 
            // cmsExport
            // 
            this.cmsExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
            this.cmsExport.Name = "cmsExport";
            this.cmsExport.Size = new System.Drawing.Size(142, 48);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(141, 22);
            this.toolStripMenuItem1.Text = "in CSV Datei";
            this.toolStripMenuItem1.ToolTipText = "Eine CSV Datei kann in einem Tabellenkalkulationsprogramm geöffnet werden (z.B. M" +
    "icrosoft Excel).";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(141, 22);
            this.toolStripMenuItem2.Text = "in XML Datei";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // splitButton1
            // 
            this.splitButton1.AutoSize = true;
            this.splitButton1.ContextMenuStrip = this.cmsVorlageExportieren;
            this.splitButton1.Dock = System.Windows.Forms.DockStyle.Left;
            this.splitButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.splitButton1.ImageKey = "SplitButtonImage.gif";
            this.splitButton1.Location = new System.Drawing.Point(138, 3);
            this.splitButton1.Name = "splitButton1";
            this.splitButton1.Size = new System.Drawing.Size(126, 24);
            this.splitButton1.SplitMenuStrip = this.cmsVorlageExportieren;
            this.splitButton1.TabIndex = 22;
            this.splitButton1.Text = "&Vorlage exportieren";
            this.splitButton1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.splitButton1.UseVisualStyleBackColor = true;
            this.splitButton1.Click += new System.EventHandler(this.cmsExport_ItemClicked);
            // 
            // cmsVorlageExportieren
            // 
            this.cmsVorlageExportieren.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiVorlageSpeichern,
            this.tsmiVorlageImportieren,
            this.tsmiVorlageExportieren});
            this.cmsVorlageExportieren.Name = "cmsVorlageExportieren";
            this.cmsVorlageExportieren.Size = new System.Drawing.Size(179, 70);
            // 
            // tsmiVorlageSpeichern
            // 
            this.tsmiVorlageSpeichern.Name = "tsmiVorlageSpeichern";
            this.tsmiVorlageSpeichern.Size = new System.Drawing.Size(178, 22);
            this.tsmiVorlageSpeichern.Text = "Vorlage speichern";
            this.tsmiVorlageSpeichern.Click += new System.EventHandler(this.tsmiVorlageSpeichern_Click);
            // 
            // tsmiVorlageImportieren
            // 
            this.tsmiVorlageImportieren.Name = "tsmiVorlageImportieren";
            this.tsmiVorlageImportieren.Size = new System.Drawing.Size(178, 22);
            this.tsmiVorlageImportieren.Text = "Vorlage importieren";
            this.tsmiVorlageImportieren.Click += new System.EventHandler(this.tsmiVorlageImportieren_Click);
            // 
            // tsmiVorlageExportieren
            // 
            this.tsmiVorlageExportieren.Name = "tsmiVorlageExportieren";
            this.tsmiVorlageExportieren.Size = new System.Drawing.Size(178, 22);
            this.tsmiVorlageExportieren.Text = "Vorlage exportieren";
            this.tsmiVorlageExportieren.Click += new System.EventHandler(this.tsmiVorlageExportieren_Click);
            // 
            // btnResetFilter
            // 
            this.btnResetFilter.AutoSize = true;
            this.btnResetFilter.BackColor = System.Drawing.SystemColors.Control;
            this.btnResetFilter.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnResetFilter.Location = new System.Drawing.Point(3, 3);
            this.btnResetFilter.Name = "btnResetFilter";
            this.btnResetFilter.Size = new System.Drawing.Size(129, 24);
            this.btnResetFilter.TabIndex = 17;
            this.btnResetFilter.Text = "Filter &zurücksetzen";
            this.btnResetFilter.UseVisualStyleBackColor = true;
            this.btnResetFilter.Click += new System.EventHandler(this.btnResetFilter_Click);
            // 
            // tpZusammenfassung
            // 
            this.tpZusammenfassung.Controls.Add(this.tableLayoutPanel4);
            this.tpZusammenfassung.Location = new System.Drawing.Point(4, 22);
            this.tpZusammenfassung.Name = "tpZusammenfassung";
            this.tpZusammenfassung.Padding = new System.Windows.Forms.Padding(3);
            this.tpZusammenfassung.Size = new System.Drawing.Size(418, 394);
            this.tpZusammenfassung.TabIndex = 9;
            this.tpZusammenfassung.Text = "Zusammenfassung";
            this.tpZusammenfassung.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.gbZusammenfassung, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(412, 388);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // gbZusammenfassung
            // 
            this.gbZusammenfassung.Controls.Add(this.tbZusammenfassung);
            this.gbZusammenfassung.Location = new System.Drawing.Point(3, 3);
            this.gbZusammenfassung.Name = "gbZusammenfassung";
            this.gbZusammenfassung.Size = new System.Drawing.Size(406, 382);
            this.gbZusammenfassung.TabIndex = 8;
            this.gbZusammenfassung.TabStop = false;
            this.gbZusammenfassung.Text = "Zusammenfassung (Aktuelle Auswertung)";
            // 
            // tbZusammenfassung
            // 
            this.tbZusammenfassung.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tbZusammenfassung.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbZusammenfassung.Location = new System.Drawing.Point(9, 16);
            this.tbZusammenfassung.MaxLength = 65536;
            this.tbZusammenfassung.Multiline = true;
            this.tbZusammenfassung.Name = "tbZusammenfassung";
            this.tbZusammenfassung.ReadOnly = true;
            this.tbZusammenfassung.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbZusammenfassung.Size = new System.Drawing.Size(388, 363);
            this.tbZusammenfassung.TabIndex = 999;
            // 
            // tpBestellung
            // 
            this.tpBestellung.Controls.Add(this.tcBestellung);
            this.tpBestellung.Location = new System.Drawing.Point(4, 22);
            this.tpBestellung.Name = "tpBestellung";
            this.tpBestellung.Size = new System.Drawing.Size(418, 394);
            this.tpBestellung.TabIndex = 5;
            this.tpBestellung.Text = "Bestellung";
            this.tpBestellung.UseVisualStyleBackColor = true;
            // 
            // tcBestellung
            // 
            this.tcBestellung.Controls.Add(this.tpFirmen);
            this.tcBestellung.Controls.Add(this.tpShops);
            this.tcBestellung.Controls.Add(this.tpPlattformen);
            this.tcBestellung.Controls.Add(this.tpSprachen);
            this.tcBestellung.Controls.Add(this.tpZahlungsarten);
            this.tcBestellung.Controls.Add(this.tpVersandarten);
            this.tcBestellung.Controls.Add(this.tpFarbkodierungen);
            this.tcBestellung.Controls.Add(this.tpPositionstypen);
            this.tcBestellung.Controls.Add(this.tpBenutzer);
            this.tcBestellung.Controls.Add(this.tpEbayAccounts);
            this.tcBestellung.Controls.Add(this.tpAmazonAccounts);
            this.tcBestellung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcBestellung.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            this.tcBestellung.ItemSize = new System.Drawing.Size(43, 18);
            this.tcBestellung.Location = new System.Drawing.Point(0, 0);
            this.tcBestellung.Name = "tcBestellung";
            this.tcBestellung.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(201)))), ((int)(((byte)(228)))));
            this.tcBestellung.SelectedIndex = 0;
            this.tcBestellung.Size = new System.Drawing.Size(418, 394);
            this.tcBestellung.TabIndex = 0;
            this.tcBestellung.TextColor = System.Drawing.Color.Black;
            this.tcBestellung.TextHoverColor = System.Drawing.Color.Black;
            this.tcBestellung.TextSelectedColor = System.Drawing.Color.Black;
            // 
            // tpFirmen
            // 
            this.tpFirmen.AutoScroll = true;
            this.tpFirmen.Controls.Add(this.gbFirma);
            this.tpFirmen.Location = new System.Drawing.Point(4, 22);
            this.tpFirmen.Name = "tpFirmen";
            this.tpFirmen.Size = new System.Drawing.Size(410, 368);
            this.tpFirmen.TabIndex = 5;
            this.tpFirmen.Text = "Firmen";
            this.tpFirmen.UseVisualStyleBackColor = true;
            // 
            // gbFirma
            // 
            this.gbFirma.Controls.Add(this.clbFirmen);
            this.gbFirma.Controls.Add(this.lblFirmaAuswahl);
            this.gbFirma.Controls.Add(this.rbFirmaAuswahlAusschließen);
            this.gbFirma.Controls.Add(this.rbFirmaNurAuswahl);
            this.gbFirma.Controls.Add(this.rbFirmaAlle);
            this.gbFirma.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbFirma.Location = new System.Drawing.Point(0, 0);
            this.gbFirma.Name = "gbFirma";
            this.gbFirma.Size = new System.Drawing.Size(410, 368);
            this.gbFirma.TabIndex = 4;
            this.gbFirma.TabStop = false;
            this.gbFirma.Text = "Firmen";
            // 
            // clbFirmen
            // 
            this.clbFirmen.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.clbFirmen.CheckOnClick = true;
            this.clbFirmen.Enabled = false;
            this.clbFirmen.FormattingEnabled = true;
            this.clbFirmen.Location = new System.Drawing.Point(9, 112);
            this.clbFirmen.Name = "clbFirmen";
            this.clbFirmen.Size = new System.Drawing.Size(386, 214);
            this.clbFirmen.TabIndex = 5;
            this.clbFirmen.EnabledChanged += new System.EventHandler(this.clbFirmen_EnabledChanged);
            // 
            // lblFirmaAuswahl
            // 
            this.lblFirmaAuswahl.AutoSize = true;
            this.lblFirmaAuswahl.Location = new System.Drawing.Point(6, 96);
            this.lblFirmaAuswahl.Name = "lblFirmaAuswahl";
            this.lblFirmaAuswahl.Size = new System.Drawing.Size(50, 13);
            this.lblFirmaAuswahl.TabIndex = 4;
            this.lblFirmaAuswahl.Text = "Auswahl:";
            // 
            // rbFirmaAuswahlAusschließen
            // 
            this.rbFirmaAuswahlAusschließen.AutoSize = true;
            this.rbFirmaAuswahlAusschließen.Location = new System.Drawing.Point(6, 65);
            this.rbFirmaAuswahlAusschließen.Name = "rbFirmaAuswahlAusschließen";
            this.rbFirmaAuswahlAusschließen.Size = new System.Drawing.Size(248, 17);
            this.rbFirmaAuswahlAusschließen.TabIndex = 3;
            this.rbFirmaAuswahlAusschließen.Text = "Die ausgewählten Firmen nicht berücksichtigen";
            this.rbFirmaAuswahlAusschließen.UseVisualStyleBackColor = true;
            this.rbFirmaAuswahlAusschließen.CheckedChanged += new System.EventHandler(this.rbFirmaAuswahlAusschließen_CheckedChanged);
            // 
            // rbFirmaNurAuswahl
            // 
            this.rbFirmaNurAuswahl.AutoSize = true;
            this.rbFirmaNurAuswahl.Location = new System.Drawing.Point(6, 42);
            this.rbFirmaNurAuswahl.Name = "rbFirmaNurAuswahl";
            this.rbFirmaNurAuswahl.Size = new System.Drawing.Size(217, 17);
            this.rbFirmaNurAuswahl.TabIndex = 2;
            this.rbFirmaNurAuswahl.Text = "Nur ausgewählte Firmen berücksichtigen";
            this.rbFirmaNurAuswahl.UseVisualStyleBackColor = true;
            this.rbFirmaNurAuswahl.CheckedChanged += new System.EventHandler(this.rbFirmaNurAuswahl_CheckedChanged);
            // 
            // rbFirmaAlle
            // 
            this.rbFirmaAlle.AutoSize = true;
            this.rbFirmaAlle.Checked = true;
            this.rbFirmaAlle.Location = new System.Drawing.Point(6, 19);
            this.rbFirmaAlle.Name = "rbFirmaAlle";
            this.rbFirmaAlle.Size = new System.Drawing.Size(154, 17);
            this.rbFirmaAlle.TabIndex = 1;
            this.rbFirmaAlle.TabStop = true;
            this.rbFirmaAlle.Text = "Alle Firmen berücksichtigen";
            this.rbFirmaAlle.UseVisualStyleBackColor = true;
            this.rbFirmaAlle.CheckedChanged += new System.EventHandler(this.rbFirmaAlle_CheckedChanged);
            // 
            // tpShops
            // 
            this.tpShops.AutoScroll = true;
            this.tpShops.Controls.Add(this.gbShops);
            this.tpShops.Location = new System.Drawing.Point(4, 22);
            this.tpShops.Name = "tpShops";
            this.tpShops.Size = new System.Drawing.Size(410, 368);
            this.tpShops.TabIndex = 12;
            this.tpShops.Text = "Shops";
            this.tpShops.UseVisualStyleBackColor = true;
            // 
            // gbShops
            // 
            this.gbShops.Controls.Add(this.clbShops);
            this.gbShops.Controls.Add(this.lblShopsAuswahl);
            this.gbShops.Controls.Add(this.rbShopsAuswahlAusschließen);
            this.gbShops.Controls.Add(this.rbShopsNurAuswahl);
            this.gbShops.Controls.Add(this.rbShopsAlle);
            this.gbShops.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbShops.Location = new System.Drawing.Point(0, 0);
            this.gbShops.Name = "gbShops";
            this.gbShops.Size = new System.Drawing.Size(410, 368);
            this.gbShops.TabIndex = 5;
            this.gbShops.TabStop = false;
            this.gbShops.Text = "Shops";
            // 
            // clbShops
            // 
            this.clbShops.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.clbShops.CheckOnClick = true;
            this.clbShops.Enabled = false;
            this.clbShops.FormattingEnabled = true;
            this.clbShops.Location = new System.Drawing.Point(9, 112);
            this.clbShops.Name = "clbShops";
            this.clbShops.Size = new System.Drawing.Size(386, 214);
            this.clbShops.TabIndex = 5;
            this.clbShops.EnabledChanged += new System.EventHandler(this.clbShops_EnabledChanged);
            // 
            // lblShopsAuswahl
            // 
            this.lblShopsAuswahl.AutoSize = true;
            this.lblShopsAuswahl.Location = new System.Drawing.Point(6, 96);
            this.lblShopsAuswahl.Name = "lblShopsAuswahl";
            this.lblShopsAuswahl.Size = new System.Drawing.Size(50, 13);
            this.lblShopsAuswahl.TabIndex = 4;
            this.lblShopsAuswahl.Text = "Auswahl:";
            // 
            // rbShopsAuswahlAusschließen
            // 
            this.rbShopsAuswahlAusschließen.AutoSize = true;
            this.rbShopsAuswahlAusschließen.Location = new System.Drawing.Point(6, 65);
            this.rbShopsAuswahlAusschließen.Name = "rbShopsAuswahlAusschließen";
            this.rbShopsAuswahlAusschließen.Size = new System.Drawing.Size(247, 17);
            this.rbShopsAuswahlAusschließen.TabIndex = 3;
            this.rbShopsAuswahlAusschließen.Text = "Die ausgewählten Shops nicht berücksichtigen";
            this.rbShopsAuswahlAusschließen.UseVisualStyleBackColor = true;
            this.rbShopsAuswahlAusschließen.CheckedChanged += new System.EventHandler(this.rbShopsAuswahlAusschließen_CheckedChanged);
            // 
            // rbShopsNurAuswahl
            // 
            this.rbShopsNurAuswahl.AutoSize = true;
            this.rbShopsNurAuswahl.Location = new System.Drawing.Point(6, 42);
            this.rbShopsNurAuswahl.Name = "rbShopsNurAuswahl";
            this.rbShopsNurAuswahl.Size = new System.Drawing.Size(216, 17);
            this.rbShopsNurAuswahl.TabIndex = 2;
            this.rbShopsNurAuswahl.Text = "Nur ausgewählte Shops berücksichtigen";
            this.rbShopsNurAuswahl.UseVisualStyleBackColor = true;
            this.rbShopsNurAuswahl.CheckedChanged += new System.EventHandler(this.rbShopsNurAuswahl_CheckedChanged);
            // 
            // rbShopsAlle
            // 
            this.rbShopsAlle.AutoSize = true;
            this.rbShopsAlle.Checked = true;
            this.rbShopsAlle.Location = new System.Drawing.Point(6, 19);
            this.rbShopsAlle.Name = "rbShopsAlle";
            this.rbShopsAlle.Size = new System.Drawing.Size(153, 17);
            this.rbShopsAlle.TabIndex = 1;
            this.rbShopsAlle.TabStop = true;
            this.rbShopsAlle.Text = "Alle Shops berücksichtigen";
            this.rbShopsAlle.UseVisualStyleBackColor = true;
            this.rbShopsAlle.CheckedChanged += new System.EventHandler(this.rbShopsAlle_CheckedChanged);
            // 
            // tpPlattformen
            // 
            this.tpPlattformen.AutoScroll = true;
            this.tpPlattformen.Controls.Add(this.gbPlattformen);
            this.tpPlattformen.Location = new System.Drawing.Point(4, 22);
            this.tpPlattformen.Name = "tpPlattformen";
            this.tpPlattformen.Size = new System.Drawing.Size(410, 368);
            this.tpPlattformen.TabIndex = 13;
            this.tpPlattformen.Text = "Plattformen";
            this.tpPlattformen.UseVisualStyleBackColor = true;
            // 
            // gbPlattformen
            // 
            this.gbPlattformen.Controls.Add(this.clbPlattformen);
            this.gbPlattformen.Controls.Add(this.lblPlattformenAuswahl);
            this.gbPlattformen.Controls.Add(this.rbPlattformenAuswahlAusschließen);
            this.gbPlattformen.Controls.Add(this.rbPlattformenNurAuswahl);
            this.gbPlattformen.Controls.Add(this.rbPlattformenAlle);
            this.gbPlattformen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPlattformen.Location = new System.Drawing.Point(0, 0);
            this.gbPlattformen.Name = "gbPlattformen";
            this.gbPlattformen.Size = new System.Drawing.Size(410, 368);
            this.gbPlattformen.TabIndex = 5;
            this.gbPlattformen.TabStop = false;
            this.gbPlattformen.Text = "Plattformen";
            // 
            // clbPlattformen
            // 
            this.clbPlattformen.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.clbPlattformen.CheckOnClick = true;
            this.clbPlattformen.Enabled = false;
            this.clbPlattformen.FormattingEnabled = true;
            this.clbPlattformen.Location = new System.Drawing.Point(9, 112);
            this.clbPlattformen.Name = "clbPlattformen";
            this.clbPlattformen.Size = new System.Drawing.Size(386, 214);
            this.clbPlattformen.TabIndex = 5;
            this.clbPlattformen.EnabledChanged += new System.EventHandler(this.clbPlattformen_EnabledChanged);
            // 
            // lblPlattformenAuswahl
            // 
            this.lblPlattformenAuswahl.AutoSize = true;
            this.lblPlattformenAuswahl.Location = new System.Drawing.Point(6, 96);
            this.lblPlattformenAuswahl.Name = "lblPlattformenAuswahl";
            this.lblPlattformenAuswahl.Size = new System.Drawing.Size(50, 13);
            this.lblPlattformenAuswahl.TabIndex = 4;
            this.lblPlattformenAuswahl.Text = "Auswahl:";
            // 
            // rbPlattformenAuswahlAusschließen
            // 
            this.rbPlattformenAuswahlAusschließen.AutoSize = true;
            this.rbPlattformenAuswahlAusschließen.Location = new System.Drawing.Point(6, 65);
            this.rbPlattformenAuswahlAusschließen.Name = "rbPlattformenAuswahlAusschließen";
            this.rbPlattformenAuswahlAusschließen.Size = new System.Drawing.Size(270, 17);
            this.rbPlattformenAuswahlAusschließen.TabIndex = 3;
            this.rbPlattformenAuswahlAusschließen.Text = "Die ausgewählten Plattformen nicht berücksichtigen";
            this.rbPlattformenAuswahlAusschließen.UseVisualStyleBackColor = true;
            this.rbPlattformenAuswahlAusschließen.CheckedChanged += new System.EventHandler(this.rbPlattformenAuswahlAusschließen_CheckedChanged);
            // 
            // rbPlattformenNurAuswahl
            // 
            this.rbPlattformenNurAuswahl.AutoSize = true;
            this.rbPlattformenNurAuswahl.Location = new System.Drawing.Point(6, 42);
            this.rbPlattformenNurAuswahl.Name = "rbPlattformenNurAuswahl";
            this.rbPlattformenNurAuswahl.Size = new System.Drawing.Size(239, 17);
            this.rbPlattformenNurAuswahl.TabIndex = 2;
            this.rbPlattformenNurAuswahl.Text = "Nur ausgewählte Plattformen berücksichtigen";
            this.rbPlattformenNurAuswahl.UseVisualStyleBackColor = true;
            this.rbPlattformenNurAuswahl.CheckedChanged += new System.EventHandler(this.rbPlattformenNurAuswahl_CheckedChanged);
            // 
            // rbPlattformenAlle
            // 
            this.rbPlattformenAlle.AutoSize = true;
            this.rbPlattformenAlle.Checked = true;
            this.rbPlattformenAlle.Location = new System.Drawing.Point(6, 19);
            this.rbPlattformenAlle.Name = "rbPlattformenAlle";
            this.rbPlattformenAlle.Size = new System.Drawing.Size(176, 17);
            this.rbPlattformenAlle.TabIndex = 1;
            this.rbPlattformenAlle.TabStop = true;
            this.rbPlattformenAlle.Text = "Alle Plattformen berücksichtigen";
            this.rbPlattformenAlle.UseVisualStyleBackColor = true;
            this.rbPlattformenAlle.CheckedChanged += new System.EventHandler(this.rbPlattformenAlle_CheckedChanged);
            // 
            // tpSprachen
            // 
            this.tpSprachen.AutoScroll = true;
            this.tpSprachen.Controls.Add(this.gbSprachen);
            this.tpSprachen.Location = new System.Drawing.Point(4, 22);
            this.tpSprachen.Name = "tpSprachen";
            this.tpSprachen.Size = new System.Drawing.Size(410, 368);
            this.tpSprachen.TabIndex = 6;
            this.tpSprachen.Text = "Sprachen";
            this.tpSprachen.UseVisualStyleBackColor = true;
            // 
            // gbSprachen
            // 
            this.gbSprachen.Controls.Add(this.clbSprachen);
            this.gbSprachen.Controls.Add(this.lblSprachenAuswahl);
            this.gbSprachen.Controls.Add(this.rbSprachenAuswahlAusschließen);
            this.gbSprachen.Controls.Add(this.rbSprachenNurAuswahl);
            this.gbSprachen.Controls.Add(this.rbSprachenAlle);
            this.gbSprachen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSprachen.Location = new System.Drawing.Point(0, 0);
            this.gbSprachen.Name = "gbSprachen";
            this.gbSprachen.Size = new System.Drawing.Size(410, 368);
            this.gbSprachen.TabIndex = 5;
            this.gbSprachen.TabStop = false;
            this.gbSprachen.Text = "Sprachen";
            // 
            // clbSprachen
            // 
            this.clbSprachen.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.clbSprachen.CheckOnClick = true;
            this.clbSprachen.Enabled = false;
            this.clbSprachen.FormattingEnabled = true;
            this.clbSprachen.Location = new System.Drawing.Point(9, 112);
            this.clbSprachen.Name = "clbSprachen";
            this.clbSprachen.Size = new System.Drawing.Size(386, 214);
            this.clbSprachen.TabIndex = 5;
            this.clbSprachen.EnabledChanged += new System.EventHandler(this.clbSprachen_EnabledChanged);
            // 
            // lblSprachenAuswahl
            // 
            this.lblSprachenAuswahl.AutoSize = true;
            this.lblSprachenAuswahl.Location = new System.Drawing.Point(6, 96);
            this.lblSprachenAuswahl.Name = "lblSprachenAuswahl";
            this.lblSprachenAuswahl.Size = new System.Drawing.Size(50, 13);
            this.lblSprachenAuswahl.TabIndex = 4;
            this.lblSprachenAuswahl.Text = "Auswahl:";
            // 
            // rbSprachenAuswahlAusschließen
            // 
            this.rbSprachenAuswahlAusschließen.AutoSize = true;
            this.rbSprachenAuswahlAusschließen.Location = new System.Drawing.Point(6, 65);
            this.rbSprachenAuswahlAusschließen.Name = "rbSprachenAuswahlAusschließen";
            this.rbSprachenAuswahlAusschließen.Size = new System.Drawing.Size(263, 17);
            this.rbSprachenAuswahlAusschließen.TabIndex = 3;
            this.rbSprachenAuswahlAusschließen.Text = "Die ausgewählten Sprachen nicht berücksichtigen";
            this.rbSprachenAuswahlAusschließen.UseVisualStyleBackColor = true;
            this.rbSprachenAuswahlAusschließen.CheckedChanged += new System.EventHandler(this.rbSprachenAuswahlAusschließen_CheckedChanged);
            // 
            // rbSprachenNurAuswahl
            // 
            this.rbSprachenNurAuswahl.AutoSize = true;
            this.rbSprachenNurAuswahl.Location = new System.Drawing.Point(6, 42);
            this.rbSprachenNurAuswahl.Name = "rbSprachenNurAuswahl";
            this.rbSprachenNurAuswahl.Size = new System.Drawing.Size(232, 17);
            this.rbSprachenNurAuswahl.TabIndex = 2;
            this.rbSprachenNurAuswahl.Text = "Nur ausgewählte Sprachen berücksichtigen";
            this.rbSprachenNurAuswahl.UseVisualStyleBackColor = true;
            this.rbSprachenNurAuswahl.CheckedChanged += new System.EventHandler(this.rbSprachenNurAuswahl_CheckedChanged);
            // 
            // rbSprachenAlle
            // 
            this.rbSprachenAlle.AutoSize = true;
            this.rbSprachenAlle.Checked = true;
            this.rbSprachenAlle.Location = new System.Drawing.Point(6, 19);
            this.rbSprachenAlle.Name = "rbSprachenAlle";
            this.rbSprachenAlle.Size = new System.Drawing.Size(169, 17);
            this.rbSprachenAlle.TabIndex = 1;
            this.rbSprachenAlle.TabStop = true;
            this.rbSprachenAlle.Text = "Alle Sprachen berücksichtigen";
            this.rbSprachenAlle.UseVisualStyleBackColor = true;
            this.rbSprachenAlle.CheckedChanged += new System.EventHandler(this.rbSprachenAlle_CheckedChanged);
            // 
            // tpZahlungsarten
            // 
            this.tpZahlungsarten.AutoScroll = true;
            this.tpZahlungsarten.Controls.Add(this.gbZahlungsarten);
            this.tpZahlungsarten.Location = new System.Drawing.Point(4, 22);
            this.tpZahlungsarten.Name = "tpZahlungsarten";
            this.tpZahlungsarten.Size = new System.Drawing.Size(410, 368);
            this.tpZahlungsarten.TabIndex = 9;
            this.tpZahlungsarten.Text = "Zahlungsarten";
            this.tpZahlungsarten.UseVisualStyleBackColor = true;
            // 
            // gbZahlungsarten
            // 
            this.gbZahlungsarten.Controls.Add(this.clbZahlungsarten);
            this.gbZahlungsarten.Controls.Add(this.lblZahlungsartenAuswahl);
            this.gbZahlungsarten.Controls.Add(this.rbZahlungsartenAuswahlAusschließen);
            this.gbZahlungsarten.Controls.Add(this.rbZahlungsartenNurAuswahl);
            this.gbZahlungsarten.Controls.Add(this.rbZahlungsartenAlle);
            this.gbZahlungsarten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbZahlungsarten.Location = new System.Drawing.Point(0, 0);
            this.gbZahlungsarten.Name = "gbZahlungsarten";
            this.gbZahlungsarten.Size = new System.Drawing.Size(410, 368);
            this.gbZahlungsarten.TabIndex = 5;
            this.gbZahlungsarten.TabStop = false;
            this.gbZahlungsarten.Text = "Zahlungsarten";
            // 
            // clbZahlungsarten
            // 
            this.clbZahlungsarten.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.clbZahlungsarten.CheckOnClick = true;
            this.clbZahlungsarten.Enabled = false;
            this.clbZahlungsarten.FormattingEnabled = true;
            this.clbZahlungsarten.Location = new System.Drawing.Point(9, 112);
            this.clbZahlungsarten.Name = "clbZahlungsarten";
            this.clbZahlungsarten.Size = new System.Drawing.Size(386, 214);
            this.clbZahlungsarten.TabIndex = 5;
            this.clbZahlungsarten.EnabledChanged += new System.EventHandler(this.clbZahlungsarten_EnabledChanged);
            // 
            // lblZahlungsartenAuswahl
            // 
            this.lblZahlungsartenAuswahl.AutoSize = true;
            this.lblZahlungsartenAuswahl.Location = new System.Drawing.Point(6, 96);
            this.lblZahlungsartenAuswahl.Name = "lblZahlungsartenAuswahl";
            this.lblZahlungsartenAuswahl.Size = new System.Drawing.Size(50, 13);
            this.lblZahlungsartenAuswahl.TabIndex = 4;
            this.lblZahlungsartenAuswahl.Text = "Auswahl:";
            // 
            // rbZahlungsartenAuswahlAusschließen
            // 
            this.rbZahlungsartenAuswahlAusschließen.AutoSize = true;
            this.rbZahlungsartenAuswahlAusschließen.Location = new System.Drawing.Point(6, 65);
            this.rbZahlungsartenAuswahlAusschließen.Name = "rbZahlungsartenAuswahlAusschließen";
            this.rbZahlungsartenAuswahlAusschließen.Size = new System.Drawing.Size(285, 17);
            this.rbZahlungsartenAuswahlAusschließen.TabIndex = 3;
            this.rbZahlungsartenAuswahlAusschließen.Text = "Die ausgewählten Zahlungsarten nicht berücksichtigen";
            this.rbZahlungsartenAuswahlAusschließen.UseVisualStyleBackColor = true;
            this.rbZahlungsartenAuswahlAusschließen.CheckedChanged += new System.EventHandler(this.rbZahlungsartenAuswahlAusschließen_CheckedChanged);
            // 
            // rbZahlungsartenNurAuswahl
            // 
            this.rbZahlungsartenNurAuswahl.AutoSize = true;
            this.rbZahlungsartenNurAuswahl.Location = new System.Drawing.Point(6, 42);
            this.rbZahlungsartenNurAuswahl.Name = "rbZahlungsartenNurAuswahl";
            this.rbZahlungsartenNurAuswahl.Size = new System.Drawing.Size(254, 17);
            this.rbZahlungsartenNurAuswahl.TabIndex = 2;
            this.rbZahlungsartenNurAuswahl.Text = "Nur ausgewählte Zahlungsarten berücksichtigen";
            this.rbZahlungsartenNurAuswahl.UseVisualStyleBackColor = true;
            this.rbZahlungsartenNurAuswahl.CheckedChanged += new System.EventHandler(this.rbZahlungsartenNurAuswahl_CheckedChanged);
            // 
            // rbZahlungsartenAlle
            // 
            this.rbZahlungsartenAlle.AutoSize = true;
            this.rbZahlungsartenAlle.Checked = true;
            this.rbZahlungsartenAlle.Location = new System.Drawing.Point(6, 19);
            this.rbZahlungsartenAlle.Name = "rbZahlungsartenAlle";
            this.rbZahlungsartenAlle.Size = new System.Drawing.Size(191, 17);
            this.rbZahlungsartenAlle.TabIndex = 1;
            this.rbZahlungsartenAlle.TabStop = true;
            this.rbZahlungsartenAlle.Text = "Alle Zahlungsarten berücksichtigen";
            this.rbZahlungsartenAlle.UseVisualStyleBackColor = true;
            this.rbZahlungsartenAlle.CheckedChanged += new System.EventHandler(this.rbZahlungsartenAlle_CheckedChanged);
            // 
            // tpVersandarten
            // 
            this.tpVersandarten.AutoScroll = true;
            this.tpVersandarten.Controls.Add(this.gbVersandarten);
            this.tpVersandarten.Location = new System.Drawing.Point(4, 22);
            this.tpVersandarten.Name = "tpVersandarten";
            this.tpVersandarten.Size = new System.Drawing.Size(410, 368);
            this.tpVersandarten.TabIndex = 10;
            this.tpVersandarten.Text = "Versandarten";
            this.tpVersandarten.UseVisualStyleBackColor = true;
            // 
            // gbVersandarten
            // 
            this.gbVersandarten.Controls.Add(this.clbVersandarten);
            this.gbVersandarten.Controls.Add(this.lblVersandartAuswahl);
            this.gbVersandarten.Controls.Add(this.rbVersandartAuswahlAusschließen);
            this.gbVersandarten.Controls.Add(this.rbVersandartNurAuswahl);
            this.gbVersandarten.Controls.Add(this.rbVersandartAlle);
            this.gbVersandarten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbVersandarten.Location = new System.Drawing.Point(0, 0);
            this.gbVersandarten.Name = "gbVersandarten";
            this.gbVersandarten.Size = new System.Drawing.Size(410, 368);
            this.gbVersandarten.TabIndex = 5;
            this.gbVersandarten.TabStop = false;
            this.gbVersandarten.Text = "Versandarten";
            // 
            // clbVersandarten
            // 
            this.clbVersandarten.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.clbVersandarten.CheckOnClick = true;
            this.clbVersandarten.Enabled = false;
            this.clbVersandarten.FormattingEnabled = true;
            this.clbVersandarten.Location = new System.Drawing.Point(9, 112);
            this.clbVersandarten.Name = "clbVersandarten";
            this.clbVersandarten.Size = new System.Drawing.Size(386, 214);
            this.clbVersandarten.TabIndex = 5;
            this.clbVersandarten.EnabledChanged += new System.EventHandler(this.clbVersandarten_EnabledChanged);
            // 
            // lblVersandartAuswahl
            // 
            this.lblVersandartAuswahl.AutoSize = true;
            this.lblVersandartAuswahl.Location = new System.Drawing.Point(6, 96);
            this.lblVersandartAuswahl.Name = "lblVersandartAuswahl";
            this.lblVersandartAuswahl.Size = new System.Drawing.Size(50, 13);
            this.lblVersandartAuswahl.TabIndex = 4;
            this.lblVersandartAuswahl.Text = "Auswahl:";
            // 
            // rbVersandartAuswahlAusschließen
            // 
            this.rbVersandartAuswahlAusschließen.AutoSize = true;
            this.rbVersandartAuswahlAusschließen.Location = new System.Drawing.Point(6, 65);
            this.rbVersandartAuswahlAusschließen.Name = "rbVersandartAuswahlAusschließen";
            this.rbVersandartAuswahlAusschließen.Size = new System.Drawing.Size(280, 17);
            this.rbVersandartAuswahlAusschließen.TabIndex = 3;
            this.rbVersandartAuswahlAusschließen.Text = "Die ausgewählten Versandarten nicht berücksichtigen";
            this.rbVersandartAuswahlAusschließen.UseVisualStyleBackColor = true;
            this.rbVersandartAuswahlAusschließen.CheckedChanged += new System.EventHandler(this.rbVersandartAuswahlAusschließen_CheckedChanged);
            // 
            // rbVersandartNurAuswahl
            // 
            this.rbVersandartNurAuswahl.AutoSize = true;
            this.rbVersandartNurAuswahl.Location = new System.Drawing.Point(6, 42);
            this.rbVersandartNurAuswahl.Name = "rbVersandartNurAuswahl";
            this.rbVersandartNurAuswahl.Size = new System.Drawing.Size(249, 17);
            this.rbVersandartNurAuswahl.TabIndex = 2;
            this.rbVersandartNurAuswahl.Text = "Nur ausgewählte Versandarten berücksichtigen";
            this.rbVersandartNurAuswahl.UseVisualStyleBackColor = true;
            this.rbVersandartNurAuswahl.CheckedChanged += new System.EventHandler(this.rbVersandartNurAuswahl_CheckedChanged);
            // 
            // rbVersandartAlle
            // 
            this.rbVersandartAlle.AutoSize = true;
            this.rbVersandartAlle.Checked = true;
            this.rbVersandartAlle.Location = new System.Drawing.Point(6, 19);
            this.rbVersandartAlle.Name = "rbVersandartAlle";
            this.rbVersandartAlle.Size = new System.Drawing.Size(186, 17);
            this.rbVersandartAlle.TabIndex = 1;
            this.rbVersandartAlle.TabStop = true;
            this.rbVersandartAlle.Text = "Alle Versandarten berücksichtigen";
            this.rbVersandartAlle.UseVisualStyleBackColor = true;
            this.rbVersandartAlle.CheckedChanged += new System.EventHandler(this.rbVersandartAlle_CheckedChanged);
            // 
            // tpFarbkodierungen
            // 
            this.tpFarbkodierungen.AutoScroll = true;
            this.tpFarbkodierungen.Controls.Add(this.gbFarbkodierungen);
            this.tpFarbkodierungen.Location = new System.Drawing.Point(4, 22);
            this.tpFarbkodierungen.Name = "tpFarbkodierungen";
            this.tpFarbkodierungen.Size = new System.Drawing.Size(410, 368);
            this.tpFarbkodierungen.TabIndex = 7;
            this.tpFarbkodierungen.Text = "Farbkodierungen";
            this.tpFarbkodierungen.UseVisualStyleBackColor = true;
            // 
            // gbFarbkodierungen
            // 
            this.gbFarbkodierungen.Controls.Add(this.clbFarbkodierungen);
            this.gbFarbkodierungen.Controls.Add(this.lblFarbkodierungenAuswahl);
            this.gbFarbkodierungen.Controls.Add(this.rbFarbkodierungenAuswahlAusschließen);
            this.gbFarbkodierungen.Controls.Add(this.rbFarbkodierungenNurAuswahl);
            this.gbFarbkodierungen.Controls.Add(this.rbFarbkodierungenAlle);
            this.gbFarbkodierungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbFarbkodierungen.Location = new System.Drawing.Point(0, 0);
            this.gbFarbkodierungen.Name = "gbFarbkodierungen";
            this.gbFarbkodierungen.Size = new System.Drawing.Size(410, 368);
            this.gbFarbkodierungen.TabIndex = 6;
            this.gbFarbkodierungen.TabStop = false;
            this.gbFarbkodierungen.Text = "Farbkodierungen";
            // 
            // clbFarbkodierungen
            // 
            this.clbFarbkodierungen.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.clbFarbkodierungen.CheckOnClick = true;
            this.clbFarbkodierungen.Enabled = false;
            this.clbFarbkodierungen.FormattingEnabled = true;
            this.clbFarbkodierungen.Location = new System.Drawing.Point(9, 112);
            this.clbFarbkodierungen.Name = "clbFarbkodierungen";
            this.clbFarbkodierungen.Size = new System.Drawing.Size(386, 214);
            this.clbFarbkodierungen.TabIndex = 5;
            this.clbFarbkodierungen.EnabledChanged += new System.EventHandler(this.clbFarbkodierungen_EnabledChanged);
            // 
            // lblFarbkodierungenAuswahl
            // 
            this.lblFarbkodierungenAuswahl.AutoSize = true;
            this.lblFarbkodierungenAuswahl.Location = new System.Drawing.Point(6, 96);
            this.lblFarbkodierungenAuswahl.Name = "lblFarbkodierungenAuswahl";
            this.lblFarbkodierungenAuswahl.Size = new System.Drawing.Size(50, 13);
            this.lblFarbkodierungenAuswahl.TabIndex = 4;
            this.lblFarbkodierungenAuswahl.Text = "Auswahl:";
            // 
            // rbFarbkodierungenAuswahlAusschließen
            // 
            this.rbFarbkodierungenAuswahlAusschließen.AutoSize = true;
            this.rbFarbkodierungenAuswahlAusschließen.Location = new System.Drawing.Point(6, 65);
            this.rbFarbkodierungenAuswahlAusschließen.Name = "rbFarbkodierungenAuswahlAusschließen";
            this.rbFarbkodierungenAuswahlAusschließen.Size = new System.Drawing.Size(297, 17);
            this.rbFarbkodierungenAuswahlAusschließen.TabIndex = 3;
            this.rbFarbkodierungenAuswahlAusschließen.Text = "Die ausgewählten Farbkodierungen nicht berücksichtigen";
            this.rbFarbkodierungenAuswahlAusschließen.UseVisualStyleBackColor = true;
            this.rbFarbkodierungenAuswahlAusschließen.CheckedChanged += new System.EventHandler(this.rbFarbkodierungenAuswahlAusschließen_CheckedChanged);
            // 
            // rbFarbkodierungenNurAuswahl
            // 
            this.rbFarbkodierungenNurAuswahl.AutoSize = true;
            this.rbFarbkodierungenNurAuswahl.Location = new System.Drawing.Point(6, 42);
            this.rbFarbkodierungenNurAuswahl.Name = "rbFarbkodierungenNurAuswahl";
            this.rbFarbkodierungenNurAuswahl.Size = new System.Drawing.Size(266, 17);
            this.rbFarbkodierungenNurAuswahl.TabIndex = 2;
            this.rbFarbkodierungenNurAuswahl.Text = "Nur ausgewählte Farbkodierungen berücksichtigen";
            this.rbFarbkodierungenNurAuswahl.UseVisualStyleBackColor = true;
            this.rbFarbkodierungenNurAuswahl.CheckedChanged += new System.EventHandler(this.rbFarbkodierungenNurAuswahl_CheckedChanged);
            // 
            // rbFarbkodierungenAlle
            // 
            this.rbFarbkodierungenAlle.AutoSize = true;
            this.rbFarbkodierungenAlle.Checked = true;
            this.rbFarbkodierungenAlle.Location = new System.Drawing.Point(6, 19);
            this.rbFarbkodierungenAlle.Name = "rbFarbkodierungenAlle";
            this.rbFarbkodierungenAlle.Size = new System.Drawing.Size(203, 17);
            this.rbFarbkodierungenAlle.TabIndex = 1;
            this.rbFarbkodierungenAlle.TabStop = true;
            this.rbFarbkodierungenAlle.Text = "Alle Farbkodierungen berücksichtigen";
            this.rbFarbkodierungenAlle.UseVisualStyleBackColor = true;
            this.rbFarbkodierungenAlle.CheckedChanged += new System.EventHandler(this.rbFarbkodierungenAlle_CheckedChanged);
            // 
            // tpPositionstypen
            // 
            this.tpPositionstypen.AutoScroll = true;
            this.tpPositionstypen.Controls.Add(this.gbPositionstypen);
            this.tpPositionstypen.Location = new System.Drawing.Point(4, 22);
            this.tpPositionstypen.Name = "tpPositionstypen";
            this.tpPositionstypen.Size = new System.Drawing.Size(410, 368);
            this.tpPositionstypen.TabIndex = 11;
            this.tpPositionstypen.Text = "Positionstypen";
            this.tpPositionstypen.UseVisualStyleBackColor = true;
            // 
            // gbPositionstypen
            // 
            this.gbPositionstypen.Controls.Add(this.clbPositionstypen);
            this.gbPositionstypen.Controls.Add(this.lblPositionstypenAuswahl);
            this.gbPositionstypen.Controls.Add(this.rbPositionstypenAuswahlAusschließen);
            this.gbPositionstypen.Controls.Add(this.rbPositionstypenNurAuswahl);
            this.gbPositionstypen.Controls.Add(this.rbPositionstypenAlle);
            this.gbPositionstypen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPositionstypen.Location = new System.Drawing.Point(0, 0);
            this.gbPositionstypen.Name = "gbPositionstypen";
            this.gbPositionstypen.Size = new System.Drawing.Size(410, 368);
            this.gbPositionstypen.TabIndex = 6;
            this.gbPositionstypen.TabStop = false;
            this.gbPositionstypen.Text = "Positionstypen";
            // 
            // clbPositionstypen
            // 
            this.clbPositionstypen.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.clbPositionstypen.CheckOnClick = true;
            this.clbPositionstypen.Enabled = false;
            this.clbPositionstypen.FormattingEnabled = true;
            this.clbPositionstypen.Location = new System.Drawing.Point(9, 112);
            this.clbPositionstypen.Name = "clbPositionstypen";
            this.clbPositionstypen.Size = new System.Drawing.Size(386, 214);
            this.clbPositionstypen.TabIndex = 5;
            this.clbPositionstypen.EnabledChanged += new System.EventHandler(this.clbPositionstypen_EnabledChanged);
            // 
            // lblPositionstypenAuswahl
            // 
            this.lblPositionstypenAuswahl.AutoSize = true;
            this.lblPositionstypenAuswahl.Location = new System.Drawing.Point(6, 96);
            this.lblPositionstypenAuswahl.Name = "lblPositionstypenAuswahl";
            this.lblPositionstypenAuswahl.Size = new System.Drawing.Size(50, 13);
            this.lblPositionstypenAuswahl.TabIndex = 4;
            this.lblPositionstypenAuswahl.Text = "Auswahl:";
            // 
            // rbPositionstypenAuswahlAusschließen
            // 
            this.rbPositionstypenAuswahlAusschließen.AutoSize = true;
            this.rbPositionstypenAuswahlAusschließen.Location = new System.Drawing.Point(6, 65);
            this.rbPositionstypenAuswahlAusschließen.Name = "rbPositionstypenAuswahlAusschließen";
            this.rbPositionstypenAuswahlAusschließen.Size = new System.Drawing.Size(285, 17);
            this.rbPositionstypenAuswahlAusschließen.TabIndex = 3;
            this.rbPositionstypenAuswahlAusschließen.Text = "Die ausgewählten Positionstypen nicht berücksichtigen";
            this.rbPositionstypenAuswahlAusschließen.UseVisualStyleBackColor = true;
            this.rbPositionstypenAuswahlAusschließen.CheckedChanged += new System.EventHandler(this.rbPositionstypenAuswahlAusschließen_CheckedChanged);
            // 
            // rbPositionstypenNurAuswahl
            // 
            this.rbPositionstypenNurAuswahl.AutoSize = true;
            this.rbPositionstypenNurAuswahl.Location = new System.Drawing.Point(6, 42);
            this.rbPositionstypenNurAuswahl.Name = "rbPositionstypenNurAuswahl";
            this.rbPositionstypenNurAuswahl.Size = new System.Drawing.Size(254, 17);
            this.rbPositionstypenNurAuswahl.TabIndex = 2;
            this.rbPositionstypenNurAuswahl.Text = "Nur ausgewählte Positionstypen berücksichtigen";
            this.rbPositionstypenNurAuswahl.UseVisualStyleBackColor = true;
            this.rbPositionstypenNurAuswahl.CheckedChanged += new System.EventHandler(this.rbPositionstypenNurAuswahl_CheckedChanged);
            // 
            // rbPositionstypenAlle
            // 
            this.rbPositionstypenAlle.AutoSize = true;
            this.rbPositionstypenAlle.Checked = true;
            this.rbPositionstypenAlle.Location = new System.Drawing.Point(6, 19);
            this.rbPositionstypenAlle.Name = "rbPositionstypenAlle";
            this.rbPositionstypenAlle.Size = new System.Drawing.Size(191, 17);
            this.rbPositionstypenAlle.TabIndex = 1;
            this.rbPositionstypenAlle.TabStop = true;
            this.rbPositionstypenAlle.Text = "Alle Positionstypen berücksichtigen";
            this.rbPositionstypenAlle.UseVisualStyleBackColor = true;
            this.rbPositionstypenAlle.CheckedChanged += new System.EventHandler(this.rbPositionstypenAlle_CheckedChanged);
            // 
            // tpBenutzer
            // 
            this.tpBenutzer.AutoScroll = true;
            this.tpBenutzer.Controls.Add(this.gbBenutzer);
            this.tpBenutzer.Location = new System.Drawing.Point(4, 22);
            this.tpBenutzer.Name = "tpBenutzer";
            this.tpBenutzer.Size = new System.Drawing.Size(410, 368);
            this.tpBenutzer.TabIndex = 8;
            this.tpBenutzer.Text = "Benutzer";
            this.tpBenutzer.UseVisualStyleBackColor = true;
            // 
            // gbBenutzer
            // 
            this.gbBenutzer.Controls.Add(this.clbBenutzer);
            this.gbBenutzer.Controls.Add(this.lblBenutzerAuswahl);
            this.gbBenutzer.Controls.Add(this.rbBenutzerAuswahlAusschließen);
            this.gbBenutzer.Controls.Add(this.rbBenutzerNurAuswahl);
            this.gbBenutzer.Controls.Add(this.rbBenutzerAlle);
            this.gbBenutzer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbBenutzer.Location = new System.Drawing.Point(0, 0);
            this.gbBenutzer.Name = "gbBenutzer";
            this.gbBenutzer.Size = new System.Drawing.Size(410, 368);
            this.gbBenutzer.TabIndex = 6;
            this.gbBenutzer.TabStop = false;
            this.gbBenutzer.Text = "Benutzer";
            // 
            // clbBenutzer
            // 
            this.clbBenutzer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.clbBenutzer.CheckOnClick = true;
            this.clbBenutzer.Enabled = false;
            this.clbBenutzer.FormattingEnabled = true;
            this.clbBenutzer.Location = new System.Drawing.Point(9, 112);
            this.clbBenutzer.Name = "clbBenutzer";
            this.clbBenutzer.Size = new System.Drawing.Size(386, 214);
            this.clbBenutzer.TabIndex = 5;
            this.clbBenutzer.EnabledChanged += new System.EventHandler(this.clbBenutzer_EnabledChanged);
            // 
            // lblBenutzerAuswahl
            // 
            this.lblBenutzerAuswahl.AutoSize = true;
            this.lblBenutzerAuswahl.Location = new System.Drawing.Point(6, 96);
            this.lblBenutzerAuswahl.Name = "lblBenutzerAuswahl";
            this.lblBenutzerAuswahl.Size = new System.Drawing.Size(50, 13);
            this.lblBenutzerAuswahl.TabIndex = 4;
            this.lblBenutzerAuswahl.Text = "Auswahl:";
            // 
            // rbBenutzerAuswahlAusschließen
            // 
            this.rbBenutzerAuswahlAusschließen.AutoSize = true;
            this.rbBenutzerAuswahlAusschließen.Location = new System.Drawing.Point(6, 65);
            this.rbBenutzerAuswahlAusschließen.Name = "rbBenutzerAuswahlAusschließen";
            this.rbBenutzerAuswahlAusschließen.Size = new System.Drawing.Size(259, 17);
            this.rbBenutzerAuswahlAusschließen.TabIndex = 3;
            this.rbBenutzerAuswahlAusschließen.Text = "Die ausgewählten Benutzer nicht berücksichtigen";
            this.rbBenutzerAuswahlAusschließen.UseVisualStyleBackColor = true;
            this.rbBenutzerAuswahlAusschließen.CheckedChanged += new System.EventHandler(this.rbBenutzerAuswahlAusschließen_CheckedChanged);
            // 
            // rbBenutzerNurAuswahl
            // 
            this.rbBenutzerNurAuswahl.AutoSize = true;
            this.rbBenutzerNurAuswahl.Location = new System.Drawing.Point(6, 42);
            this.rbBenutzerNurAuswahl.Name = "rbBenutzerNurAuswahl";
            this.rbBenutzerNurAuswahl.Size = new System.Drawing.Size(228, 17);
            this.rbBenutzerNurAuswahl.TabIndex = 2;
            this.rbBenutzerNurAuswahl.Text = "Nur ausgewählte Benutzer berücksichtigen";
            this.rbBenutzerNurAuswahl.UseVisualStyleBackColor = true;
            this.rbBenutzerNurAuswahl.CheckedChanged += new System.EventHandler(this.rbBenutzerNurAuswahl_CheckedChanged);
            // 
            // rbBenutzerAlle
            // 
            this.rbBenutzerAlle.AutoSize = true;
            this.rbBenutzerAlle.Checked = true;
            this.rbBenutzerAlle.Location = new System.Drawing.Point(6, 19);
            this.rbBenutzerAlle.Name = "rbBenutzerAlle";
            this.rbBenutzerAlle.Size = new System.Drawing.Size(165, 17);
            this.rbBenutzerAlle.TabIndex = 1;
            this.rbBenutzerAlle.TabStop = true;
            this.rbBenutzerAlle.Text = "Alle Benutzer berücksichtigen";
            this.rbBenutzerAlle.UseVisualStyleBackColor = true;
            this.rbBenutzerAlle.CheckedChanged += new System.EventHandler(this.rbBenutzerAlle_CheckedChanged);
            // 
            // tpEbayAccounts
            // 
            this.tpEbayAccounts.AutoScroll = true;
            this.tpEbayAccounts.Controls.Add(this.gbEbayAccounts);
            this.tpEbayAccounts.Location = new System.Drawing.Point(4, 22);
            this.tpEbayAccounts.Name = "tpEbayAccounts";
            this.tpEbayAccounts.Size = new System.Drawing.Size(410, 368);
            this.tpEbayAccounts.TabIndex = 14;
            this.tpEbayAccounts.Text = "Ebay Accounts";
            this.tpEbayAccounts.UseVisualStyleBackColor = true;
            // 
            // gbEbayAccounts
            // 
            this.gbEbayAccounts.Controls.Add(this.clbEbayAccounts);
            this.gbEbayAccounts.Controls.Add(this.lblEbayAccountsAuswahl);
            this.gbEbayAccounts.Controls.Add(this.rbEbayAccountsAuswahlAusschließen);
            this.gbEbayAccounts.Controls.Add(this.rbEbayAccountsNurAuswahl);
            this.gbEbayAccounts.Controls.Add(this.rbEbayAccountsAlle);
            this.gbEbayAccounts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbEbayAccounts.Location = new System.Drawing.Point(0, 0);
            this.gbEbayAccounts.Name = "gbEbayAccounts";
            this.gbEbayAccounts.Size = new System.Drawing.Size(410, 368);
            this.gbEbayAccounts.TabIndex = 5;
            this.gbEbayAccounts.TabStop = false;
            this.gbEbayAccounts.Text = "Ebay Accounts";
            // 
            // clbEbayAccounts
            // 
            this.clbEbayAccounts.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.clbEbayAccounts.CheckOnClick = true;
            this.clbEbayAccounts.Enabled = false;
            this.clbEbayAccounts.FormattingEnabled = true;
            this.clbEbayAccounts.Location = new System.Drawing.Point(9, 112);
            this.clbEbayAccounts.Name = "clbEbayAccounts";
            this.clbEbayAccounts.Size = new System.Drawing.Size(386, 214);
            this.clbEbayAccounts.TabIndex = 5;
            this.clbEbayAccounts.EnabledChanged += new System.EventHandler(this.clbEbayAccounts_EnabledChanged);
            // 
            // lblEbayAccountsAuswahl
            // 
            this.lblEbayAccountsAuswahl.AutoSize = true;
            this.lblEbayAccountsAuswahl.Location = new System.Drawing.Point(6, 96);
            this.lblEbayAccountsAuswahl.Name = "lblEbayAccountsAuswahl";
            this.lblEbayAccountsAuswahl.Size = new System.Drawing.Size(50, 13);
            this.lblEbayAccountsAuswahl.TabIndex = 4;
            this.lblEbayAccountsAuswahl.Text = "Auswahl:";
            // 
            // rbEbayAccountsAuswahlAusschließen
            // 
            this.rbEbayAccountsAuswahlAusschließen.AutoSize = true;
            this.rbEbayAccountsAuswahlAusschließen.Location = new System.Drawing.Point(6, 65);
            this.rbEbayAccountsAuswahlAusschließen.Name = "rbEbayAccountsAuswahlAusschließen";
            this.rbEbayAccountsAuswahlAusschließen.Size = new System.Drawing.Size(289, 17);
            this.rbEbayAccountsAuswahlAusschließen.TabIndex = 3;
            this.rbEbayAccountsAuswahlAusschließen.Text = "Die ausgewählten Ebay Accounts nicht berücksichtigen";
            this.rbEbayAccountsAuswahlAusschließen.UseVisualStyleBackColor = true;
            this.rbEbayAccountsAuswahlAusschließen.CheckedChanged += new System.EventHandler(this.rbEbayAccountsAuswahlAusschließen_CheckedChanged);
            // 
            // rbEbayAccountsNurAuswahl
            // 
            this.rbEbayAccountsNurAuswahl.AutoSize = true;
            this.rbEbayAccountsNurAuswahl.Location = new System.Drawing.Point(6, 42);
            this.rbEbayAccountsNurAuswahl.Name = "rbEbayAccountsNurAuswahl";
            this.rbEbayAccountsNurAuswahl.Size = new System.Drawing.Size(258, 17);
            this.rbEbayAccountsNurAuswahl.TabIndex = 2;
            this.rbEbayAccountsNurAuswahl.Text = "Nur ausgewählte Ebay Accounts berücksichtigen";
            this.rbEbayAccountsNurAuswahl.UseVisualStyleBackColor = true;
            this.rbEbayAccountsNurAuswahl.CheckedChanged += new System.EventHandler(this.rbEbayAccountsNurAuswahl_CheckedChanged);
            // 
            // rbEbayAccountsAlle
            // 
            this.rbEbayAccountsAlle.AutoSize = true;
            this.rbEbayAccountsAlle.Checked = true;
            this.rbEbayAccountsAlle.Location = new System.Drawing.Point(6, 19);
            this.rbEbayAccountsAlle.Name = "rbEbayAccountsAlle";
            this.rbEbayAccountsAlle.Size = new System.Drawing.Size(195, 17);
            this.rbEbayAccountsAlle.TabIndex = 1;
            this.rbEbayAccountsAlle.TabStop = true;
            this.rbEbayAccountsAlle.Text = "Alle Ebay Accounts berücksichtigen";
            this.rbEbayAccountsAlle.UseVisualStyleBackColor = true;
            this.rbEbayAccountsAlle.CheckedChanged += new System.EventHandler(this.rbEbayAccountsAlle_CheckedChanged);
            // 
            // tpAmazonAccounts
            // 
            this.tpAmazonAccounts.AutoScroll = true;
            this.tpAmazonAccounts.Controls.Add(this.gbAmazonAccounts);
            this.tpAmazonAccounts.Location = new System.Drawing.Point(4, 22);
            this.tpAmazonAccounts.Name = "tpAmazonAccounts";
            this.tpAmazonAccounts.Size = new System.Drawing.Size(410, 368);
            this.tpAmazonAccounts.TabIndex = 15;
            this.tpAmazonAccounts.Text = "Amazon Accounts";
            this.tpAmazonAccounts.UseVisualStyleBackColor = true;
            // 
            // gbAmazonAccounts
            // 
            this.gbAmazonAccounts.Controls.Add(this.clbAmazonAccounts);
            this.gbAmazonAccounts.Controls.Add(this.lblAmazonAccountsAuswahl);
            this.gbAmazonAccounts.Controls.Add(this.rbAmazonAccountsAuswahlAusschließen);
            this.gbAmazonAccounts.Controls.Add(this.rbAmazonAccountsNurAuswahl);
            this.gbAmazonAccounts.Controls.Add(this.rbAmazonAccountsAlle);
            this.gbAmazonAccounts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbAmazonAccounts.Location = new System.Drawing.Point(0, 0);
            this.gbAmazonAccounts.Name = "gbAmazonAccounts";
            this.gbAmazonAccounts.Size = new System.Drawing.Size(410, 368);
            this.gbAmazonAccounts.TabIndex = 6;
            this.gbAmazonAccounts.TabStop = false;
            this.gbAmazonAccounts.Text = "Amazon Accounts";
            // 
            // clbAmazonAccounts
            // 
            this.clbAmazonAccounts.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.clbAmazonAccounts.CheckOnClick = true;
            this.clbAmazonAccounts.Enabled = false;
            this.clbAmazonAccounts.FormattingEnabled = true;
            this.clbAmazonAccounts.Location = new System.Drawing.Point(9, 112);
            this.clbAmazonAccounts.Name = "clbAmazonAccounts";
            this.clbAmazonAccounts.Size = new System.Drawing.Size(386, 214);
            this.clbAmazonAccounts.TabIndex = 5;
            this.clbAmazonAccounts.EnabledChanged += new System.EventHandler(this.clbAmazonAccounts_EnabledChanged);
            // 
            // lblAmazonAccountsAuswahl
            // 
            this.lblAmazonAccountsAuswahl.AutoSize = true;
            this.lblAmazonAccountsAuswahl.Location = new System.Drawing.Point(6, 96);
            this.lblAmazonAccountsAuswahl.Name = "lblAmazonAccountsAuswahl";
            this.lblAmazonAccountsAuswahl.Size = new System.Drawing.Size(50, 13);
            this.lblAmazonAccountsAuswahl.TabIndex = 4;
            this.lblAmazonAccountsAuswahl.Text = "Auswahl:";
            // 
            // rbAmazonAccountsAuswahlAusschließen
            // 
            this.rbAmazonAccountsAuswahlAusschließen.AutoSize = true;
            this.rbAmazonAccountsAuswahlAusschließen.Location = new System.Drawing.Point(6, 65);
            this.rbAmazonAccountsAuswahlAusschließen.Name = "rbAmazonAccountsAuswahlAusschließen";
            this.rbAmazonAccountsAuswahlAusschließen.Size = new System.Drawing.Size(303, 17);
            this.rbAmazonAccountsAuswahlAusschließen.TabIndex = 3;
            this.rbAmazonAccountsAuswahlAusschließen.Text = "Die ausgewählten Amazon Accounts nicht berücksichtigen";
            this.rbAmazonAccountsAuswahlAusschließen.UseVisualStyleBackColor = true;
            this.rbAmazonAccountsAuswahlAusschließen.CheckedChanged += new System.EventHandler(this.rbAmazonAccountsAuswahlAusschließen_CheckedChanged);
            // 
            // rbAmazonAccountsNurAuswahl
            // 
            this.rbAmazonAccountsNurAuswahl.AutoSize = true;
            this.rbAmazonAccountsNurAuswahl.Location = new System.Drawing.Point(6, 42);
            this.rbAmazonAccountsNurAuswahl.Name = "rbAmazonAccountsNurAuswahl";
            this.rbAmazonAccountsNurAuswahl.Size = new System.Drawing.Size(272, 17);
            this.rbAmazonAccountsNurAuswahl.TabIndex = 2;
            this.rbAmazonAccountsNurAuswahl.Text = "Nur ausgewählte Amazon Accounts berücksichtigen";
            this.rbAmazonAccountsNurAuswahl.UseVisualStyleBackColor = true;
            this.rbAmazonAccountsNurAuswahl.CheckedChanged += new System.EventHandler(this.rbAmazonAccountsNurAuswahl_CheckedChanged);
            // 
            // rbAmazonAccountsAlle
            // 
            this.rbAmazonAccountsAlle.AutoSize = true;
            this.rbAmazonAccountsAlle.Checked = true;
            this.rbAmazonAccountsAlle.Location = new System.Drawing.Point(6, 19);
            this.rbAmazonAccountsAlle.Name = "rbAmazonAccountsAlle";
            this.rbAmazonAccountsAlle.Size = new System.Drawing.Size(209, 17);
            this.rbAmazonAccountsAlle.TabIndex = 1;
            this.rbAmazonAccountsAlle.TabStop = true;
            this.rbAmazonAccountsAlle.Text = "Alle Amazon Accounts berücksichtigen";
            this.rbAmazonAccountsAlle.UseVisualStyleBackColor = true;
            this.rbAmazonAccountsAlle.CheckedChanged += new System.EventHandler(this.rbAmazonAccountsAlle_CheckedChanged);
            // 
            // tpEinkauf
            // 
            this.tpEinkauf.Controls.Add(this.tcEinkauf);
            this.tpEinkauf.Location = new System.Drawing.Point(4, 22);
            this.tpEinkauf.Name = "tpEinkauf";
            this.tpEinkauf.Size = new System.Drawing.Size(418, 394);
            this.tpEinkauf.TabIndex = 6;
            this.tpEinkauf.Text = "Einkauf";
            this.tpEinkauf.UseVisualStyleBackColor = true;
            // 
            // tcEinkauf
            // 
            this.tcEinkauf.Controls.Add(this.tpEinkaufLieferanten);
            this.tcEinkauf.Controls.Add(this.tpEinkaufLaeger);
            this.tcEinkauf.Controls.Add(this.tpEinkaufFirmen);
            this.tcEinkauf.Controls.Add(this.tpEinkaufStatusse);
            this.tcEinkauf.Controls.Add(this.tpEinkaufSprachen);
            this.tcEinkauf.Controls.Add(this.tpEinkaufBenutzer);
            this.tcEinkauf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcEinkauf.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            this.tcEinkauf.Location = new System.Drawing.Point(0, 0);
            this.tcEinkauf.Name = "tcEinkauf";
            this.tcEinkauf.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(201)))), ((int)(((byte)(228)))));
            this.tcEinkauf.SelectedIndex = 0;
            this.tcEinkauf.Size = new System.Drawing.Size(418, 394);
            this.tcEinkauf.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tcEinkauf.TabIndex = 0;
            this.tcEinkauf.TextColor = System.Drawing.Color.Black;
            this.tcEinkauf.TextHoverColor = System.Drawing.Color.Black;
        }
    }
}
