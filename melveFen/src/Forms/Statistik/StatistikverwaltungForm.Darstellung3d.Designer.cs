namespace melveFen.Forms.Statistik
{
    partial class StatistikverwaltungForm
    {
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatistikverwaltungForm));
            this.gbRotation.Controls.Add(this.trbRotationHorizontal);
            this.gbRotation.Controls.Add(this.trbRotationVertikal);
            this.gbRotation.Controls.Add(this.lblRotationVertikal);
            this.gbRotation.Controls.Add(this.lblRotationHorizontal);
            this.gbRotation.Enabled = false;
            this.gbRotation.Location = new System.Drawing.Point(3, 29);
            this.gbRotation.Name = "gbRotation";
            this.gbRotation.Size = new System.Drawing.Size(394, 96);
            this.gbRotation.TabIndex = 1;
            this.gbRotation.TabStop = false;
            this.gbRotation.Text = "Rotation";
            // 
            // trbRotationHorizontal
            // 
            this.trbRotationHorizontal.Location = new System.Drawing.Point(14, 37);
            this.trbRotationHorizontal.Maximum = 180;
            this.trbRotationHorizontal.Minimum = -180;
            this.trbRotationHorizontal.Name = "trbRotationHorizontal";
            this.trbRotationHorizontal.Size = new System.Drawing.Size(148, 45);
            this.trbRotationHorizontal.TabIndex = 5;
            this.trbRotationHorizontal.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trbRotationHorizontal.Value = 30;
            this.trbRotationHorizontal.Scroll += new System.EventHandler(this.trbRotationHorizontal_Scroll);
            // 
            // trbRotationVertikal
            // 
            this.trbRotationVertikal.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.trbRotationVertikal.Location = new System.Drawing.Point(168, 37);
            this.trbRotationVertikal.Maximum = 90;
            this.trbRotationVertikal.Minimum = -90;
            this.trbRotationVertikal.Name = "trbRotationVertikal";
            this.trbRotationVertikal.Size = new System.Drawing.Size(213, 45);
            this.trbRotationVertikal.TabIndex = 4;
            this.trbRotationVertikal.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trbRotationVertikal.Value = 30;
            this.trbRotationVertikal.Scroll += new System.EventHandler(this.trbRotationVertikal_Scroll);
            // 
            // lblRotationVertikal
            // 
            this.lblRotationVertikal.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblRotationVertikal.AutoSize = true;
            this.lblRotationVertikal.Location = new System.Drawing.Point(165, 21);
            this.lblRotationVertikal.Name = "lblRotationVertikal";
            this.lblRotationVertikal.Size = new System.Drawing.Size(45, 13);
            this.lblRotationVertikal.TabIndex = 3;
            this.lblRotationVertikal.Text = "Vertikal:";
            // 
            // lblRotationHorizontal
            // 
            this.lblRotationHorizontal.AutoSize = true;
            this.lblRotationHorizontal.Location = new System.Drawing.Point(11, 21);
            this.lblRotationHorizontal.Name = "lblRotationHorizontal";
            this.lblRotationHorizontal.Size = new System.Drawing.Size(57, 13);
            this.lblRotationHorizontal.TabIndex = 1;
            this.lblRotationHorizontal.Text = "Horizontal:";
            // 
            // cb3dAktivieren
            // 
            this.cb3dAktivieren.AutoSize = true;
            this.cb3dAktivieren.Location = new System.Drawing.Point(11, 6);
            this.cb3dAktivieren.Name = "cb3dAktivieren";
            this.cb3dAktivieren.Size = new System.Drawing.Size(89, 17);
            this.cb3dAktivieren.TabIndex = 0;
            this.cb3dAktivieren.Text = "3D aktivieren";
            this.cb3dAktivieren.UseVisualStyleBackColor = true;
            this.cb3dAktivieren.CheckedChanged += new System.EventHandler(this.cb3dAktivieren_CheckedChanged);
            // 
            // pnListView
            // 
            this.pnListView.Controls.Add(this.lvSeries);
            this.pnListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnListView.Location = new System.Drawing.Point(435, 429);
            this.pnListView.Name = "pnListView";
            this.pnListView.Size = new System.Drawing.Size(797, 420);
            this.pnListView.TabIndex = 10;
            // 
            // lvSeries
            // 
            this.lvSeries.AllowColumnReorder = true;
            this.lvSeries.AutoEvents = true;
            this.lvSeries.AutoResizeLastColumn = false;
            this.lvSeries.DataCountSummary = "";
            this.lvSeries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSeries.DontMoveEditControl = false;
            this.lvSeries.DontUseNotEditableRows = false;
            this.lvSeries.EditableCellColor = System.Drawing.Color.LightPink;
            this.lvSeries.FilterVerunden = true;
            this.lvSeries.FullRowSelect = true;
            this.lvSeries.GridLines = true;
            this.lvSeries.HeaderImageWidth = 16;
            this.lvSeries.HelpButton = this.btnHelp;
            this.lvSeries.HelpURL = "http://wiki.example/";
            this.lvSeries.HelpURLMulti = null;
            this.lvSeries.HideSelection = false;
            this.lvSeries.InitalCheckedStatus = true;
            this.lvSeries.ItemHeight = 16;
            this.lvSeries.CYLATROCheckBoxes = false;
            this.lvSeries.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.lvSeries.cylatroObjectType = null;
            this.lvSeries.ListViewID = 0;
            this.lvSeries.Location = new System.Drawing.Point(0, 0);
            this.lvSeries.Name = "lvSeries";
            this.lvSeries.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("lvSeries.NotEditableRows")));
            this.lvSeries.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("lvSeries.OptSQL")));
            this.lvSeries.RefreshAllowed = true;
            this.lvSeries.SaveButton = null;
            this.lvSeries.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            this.lvSeries.ShowEditToolTip = false;
            this.lvSeries.ShowEditToolTipDuration = 2000;
            this.lvSeries.Size = new System.Drawing.Size(797, 420);
            this.lvSeries.SQLFrame = null;
            this.lvSeries.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("lvSeries.SQLOverFill")));
            this.lvSeries.SummaryControl = null;
            this.lvSeries.TabIndex = 0;
            this.lvSeries.ToggleWhiteAndGray = false;
            this.lvSeries.TopConstraintForSqlMode = 0;
            this.lvSeries.UseCompatibleStateImageBehavior = false;
            this.lvSeries.View = System.Windows.Forms.View.Details;
            this.lvSeries.VirtualMode = true;
            this.lvSeries.VisibleRows = 60;
            // 
            // cmsStatistikExport
            // 
            this.cmsStatistikExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCSVExport,
            this.tsmiXMLExport});
            this.cmsStatistikExport.Name = "cmsExport";
            this.cmsStatistikExport.Size = new System.Drawing.Size(142, 48);
            // 
            // tsmiCSVExport
            // 
            this.tsmiCSVExport.Name = "tsmiCSVExport";
            this.tsmiCSVExport.Size = new System.Drawing.Size(141, 22);
            this.tsmiCSVExport.Text = "in CSV Datei";
            this.tsmiCSVExport.ToolTipText = "Eine CSV Datei kann in einem Tabellenkalkulationsprogramm geöffnet werden (z.B. M" +
    "icrosoft Excel).";
            // 
            // tsmiXMLExport
            // 
            this.tsmiXMLExport.Name = "tsmiXMLExport";
            this.tsmiXMLExport.Size = new System.Drawing.Size(141, 22);
            this.tsmiXMLExport.Text = "in XML Datei";
            // 
            // StatistikverwaltungForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1235, 882);
            this.Controls.Add(this.tlpMain);
            this.MinimumSize = new System.Drawing.Size(1024, 768);
            this.Name = "StatistikverwaltungForm";
            this.Text = "StatistikverwaltungForm";
            this.tlpMain.ResumeLayout(false);
            this.gbAuswertung.ResumeLayout(false);
            this.tlpChart.ResumeLayout(false);
            this.pnChartOptions.ResumeLayout(false);
            this.tlpVorlagenUndTypen.ResumeLayout(false);
            this.tlpVorlagenUndTypenLinks.ResumeLayout(false);
            this.pnAuswertungstypen.ResumeLayout(false);
            this.gbCYLATROOrdner.ResumeLayout(false);
            this.pnEigeneOrdner.ResumeLayout(false);
            this.gbEigeneOrdner.ResumeLayout(false);
            this.pnVorlagen.ResumeLayout(false);
            this.gbVorlagen.ResumeLayout(false);
            this.pnEinstellungen.ResumeLayout(false);
            this.tcEinstellungen.ResumeLayout(false);
            this.tpAllgemein.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.gbFilterkriterum.ResumeLayout(false);
            this.gbFilterkriterum.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTop)).EndInit();
            this.gbZeitraum.ResumeLayout(false);
            this.gbZeitraum.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.cmsExport.ResumeLayout(false);
            this.cmsVorlageExportieren.ResumeLayout(false);
            this.tpZusammenfassung.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.gbZusammenfassung.ResumeLayout(false);
            this.gbZusammenfassung.PerformLayout();
            this.tpBestellung.ResumeLayout(false);
            this.tcBestellung.ResumeLayout(false);
            this.tpFirmen.ResumeLayout(false);
            this.gbFirma.ResumeLayout(false);
            this.gbFirma.PerformLayout();
            this.tpShops.ResumeLayout(false);
            this.gbShops.ResumeLayout(false);
            this.gbShops.PerformLayout();
            this.tpPlattformen.ResumeLayout(false);
            this.gbPlattformen.ResumeLayout(false);
            this.gbPlattformen.PerformLayout();
            this.tpSprachen.ResumeLayout(false);
            this.gbSprachen.ResumeLayout(false);
            this.gbSprachen.PerformLayout();
            this.tpZahlungsarten.ResumeLayout(false);
            this.gbZahlungsarten.ResumeLayout(false);
            this.gbZahlungsarten.PerformLayout();
            this.tpVersandarten.ResumeLayout(false);
            this.gbVersandarten.ResumeLayout(false);
            this.gbVersandarten.PerformLayout();
            this.tpFarbkodierungen.ResumeLayout(false);
            this.gbFarbkodierungen.ResumeLayout(false);
            this.gbFarbkodierungen.PerformLayout();
            this.tpPositionstypen.ResumeLayout(false);
            this.gbPositionstypen.ResumeLayout(false);
            this.gbPositionstypen.PerformLayout();
            this.tpBenutzer.ResumeLayout(false);
            this.gbBenutzer.ResumeLayout(false);
            this.gbBenutzer.PerformLayout();
            this.tpEbayAccounts.ResumeLayout(false);
            this.gbEbayAccounts.ResumeLayout(false);
            this.gbEbayAccounts.PerformLayout();
            this.tpAmazonAccounts.ResumeLayout(false);
            this.gbAmazonAccounts.ResumeLayout(false);
            this.gbAmazonAccounts.PerformLayout();
            this.tpEinkauf.ResumeLayout(false);
            this.tcEinkauf.ResumeLayout(false);
            this.tpEinkaufLieferanten.ResumeLayout(false);
            this.gbEinkaufLieferanten.ResumeLayout(false);
            this.gbEinkaufLieferanten.PerformLayout();
            this.tpEinkaufLaeger.ResumeLayout(false);
            this.gbEinkaufLaeger.ResumeLayout(false);
            this.gbEinkaufLaeger.PerformLayout();
            this.tpEinkaufFirmen.ResumeLayout(false);
            this.gbEinkaufFirmen.ResumeLayout(false);
            this.gbEinkaufFirmen.PerformLayout();
            this.tpEinkaufStatusse.ResumeLayout(false);
            this.gbEinkaufStatus.ResumeLayout(false);
            this.gbEinkaufStatus.PerformLayout();
            this.tpEinkaufSprachen.ResumeLayout(false);
            this.gbEinkaufSprachen.ResumeLayout(false);
            this.gbEinkaufSprachen.PerformLayout();
            this.tpEinkaufBenutzer.ResumeLayout(false);
            this.gbEinkaufBenutzer.ResumeLayout(false);
            this.gbEinkaufBenutzer.PerformLayout();
            this.tpKunden.ResumeLayout(false);
            this.tcKunden.ResumeLayout(false);
            this.tpKundenauswahl.ResumeLayout(false);
            this.gbKundenAuswahl.ResumeLayout(false);
            this.gbKundenAuswahl.PerformLayout();
            this.tpKundengruppen.ResumeLayout(false);
            this.gbKundenGruppen.ResumeLayout(false);
            this.gbKundenGruppen.PerformLayout();
            this.tpKundenkategorien.ResumeLayout(false);
            this.gbKundenKategorien.ResumeLayout(false);
            this.gbKundenKategorien.PerformLayout();
            this.tpLieferadresse.ResumeLayout(false);
            this.gbLieferadresseLand.ResumeLayout(false);
            this.gbLieferadresseLand.PerformLayout();
            this.tpRechnungsadresse.ResumeLayout(false);
            this.gbRechnungsadresseLand.ResumeLayout(false);
            this.gbRechnungsadresseLand.PerformLayout();
            this.tpArtikel.ResumeLayout(false);
            this.tcArtikel.ResumeLayout(false);
            this.tpArtikelAuswahl.ResumeLayout(false);
            this.gbArtikelAuswahl.ResumeLayout(false);
            this.gbArtikelAuswahl.PerformLayout();
            this.tpWarengruppen.ResumeLayout(false);
            this.gbWarengruppen.ResumeLayout(false);
            this.gbWarengruppen.PerformLayout();
            this.tpHersteller.ResumeLayout(false);
            this.gbHersteller.ResumeLayout(false);
            this.gbHersteller.PerformLayout();
            this.tpArtikeltyp.ResumeLayout(false);
            this.gbArtikeltyp.ResumeLayout(false);
            this.gbArtikeltyp.PerformLayout();
            this.tpArtikelzustand.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tpDarstellung.ResumeLayout(false);
            this.tcDarstellung.ResumeLayout(false);
            this.tpDarstellungAllgemein.ResumeLayout(false);
            this.gbTabellarischeAuswertung.ResumeLayout(false);
            this.gbTabellarischeAuswertung.PerformLayout();
            this.gbFarben.ResumeLayout(false);
            this.gbFarben.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbTransparenz)).EndInit();
            this.gbDiagramm.ResumeLayout(false);
            this.gbDiagramm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbLinienBreite)).EndInit();
            this.tpDarstellung3d.ResumeLayout(false);
            this.tpDarstellung3d.PerformLayout();
            this.gbSonstige.ResumeLayout(false);
            this.gbSonstige.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbPerspektive)).EndInit();
            this.gbTiefen.ResumeLayout(false);
            this.gbTiefen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbTiefenKoordinaten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbTiefenGraph)).EndInit();
            this.gbRotation.ResumeLayout(false);
            this.gbRotation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbRotationHorizontal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbRotationVertikal)).EndInit();
            this.pnListView.ResumeLayout(false);
            this.cmsStatistikExport.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Drawing.SizeF AutoScaleDimensions;
        private System.Drawing.Size ClientSize;
        private System.Drawing.Size MinimumSize;
    }
}
