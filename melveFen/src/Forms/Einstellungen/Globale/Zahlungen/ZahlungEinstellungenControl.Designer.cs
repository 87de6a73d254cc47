#nullable disable
namespace melveFen.Forms.Einstellungen.Globale.Zahlungen
{
    partial class ZahlungEinstellungenControl
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel DarstellungTableLayout;
        private System.Windows.Forms.ToolTip ToolTipProvider;
        private System.Windows.Forms.GroupBox gbZahlungseinstellungen;
        private System.Windows.Forms.TableLayoutPanel tlpZahlungseinstellungenInnen;
        private System.Windows.Forms.Label MwStLabel;
        private System.Windows.Forms.CheckBox cbRappenrundungAktivieren;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.NumericUpDown nudStandardMwStSatz;
        private System.Windows.Forms.GroupBox gbZahlungsabgleich;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblAutoZuordnungMaxTage;
        private System.Windows.Forms.CheckBox cbZahlungsabgleichZahlungenZuordnen;
        private System.Windows.Forms.NumericUpDown nudAutomatischeZuweisungMaximalesAlter;
        private System.Windows.Forms.CheckBox cbVerwendungszweckBeiVorgemerktenUmsaetzenVergleichen;
        private System.Windows.Forms.CheckBox cbEsrNummernRegelVerwenden;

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
            this.DarstellungTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.gbZahlungseinstellungen = new System.Windows.Forms.GroupBox();
            this.tlpZahlungseinstellungenInnen = new System.Windows.Forms.TableLayoutPanel();
            this.MwStLabel = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.cbRappenrundungAktivieren = new System.Windows.Forms.CheckBox();
            this.nudStandardMwStSatz = new System.Windows.Forms.NumericUpDown();
            this.gbZahlungsabgleich = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.nudAutomatischeZuweisungMaximalesAlter = new System.Windows.Forms.NumericUpDown();
            this.lblAutoZuordnungMaxTage = new System.Windows.Forms.Label();
            this.cbVerwendungszweckBeiVorgemerktenUmsaetzenVergleichen = new System.Windows.Forms.CheckBox();
            this.cbEsrNummernRegelVerwenden = new System.Windows.Forms.CheckBox();
            this.cbZahlungsabgleichZahlungenZuordnen = new System.Windows.Forms.CheckBox();
            this.ToolTipProvider = new System.Windows.Forms.ToolTip(this.components);
            this.DarstellungTableLayout.SuspendLayout();
            this.gbZahlungseinstellungen.SuspendLayout();
            this.tlpZahlungseinstellungenInnen.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudStandardMwStSatz)).BeginInit();
            this.gbZahlungsabgleich.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAutomatischeZuweisungMaximalesAlter)).BeginInit();
            this.SuspendLayout();
            // 
            // DarstellungTableLayout
            // 
            this.DarstellungTableLayout.ColumnCount = 2;
            this.DarstellungTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 603F));
            this.DarstellungTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.DarstellungTableLayout.Controls.Add(this.gbZahlungseinstellungen, 0, 0);
            this.DarstellungTableLayout.Controls.Add(this.gbZahlungsabgleich, 0, 1);
            this.DarstellungTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DarstellungTableLayout.Location = new System.Drawing.Point(0, 0);
            this.DarstellungTableLayout.Name = "DarstellungTableLayout";
            this.DarstellungTableLayout.RowCount = 3;
            this.DarstellungTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 196F));
            this.DarstellungTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.DarstellungTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.DarstellungTableLayout.Size = new System.Drawing.Size(926, 658);
            this.DarstellungTableLayout.TabIndex = 0;
            // 
            // gbZahlungseinstellungen
            // 
            this.gbZahlungseinstellungen.Controls.Add(this.tlpZahlungseinstellungenInnen);
            this.gbZahlungseinstellungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbZahlungseinstellungen.Location = new System.Drawing.Point(3, 3);
            this.gbZahlungseinstellungen.Name = "gbZahlungseinstellungen";
            this.gbZahlungseinstellungen.Size = new System.Drawing.Size(597, 190);
            this.gbZahlungseinstellungen.TabIndex = 0;
            this.gbZahlungseinstellungen.TabStop = false;
            this.gbZahlungseinstellungen.Text = "Zahlungseinstellungen";
            // 
            // tlpZahlungseinstellungenInnen
            // 
            this.tlpZahlungseinstellungenInnen.AutoSize = true;
            this.tlpZahlungseinstellungenInnen.ColumnCount = 3;
            this.tlpZahlungseinstellungenInnen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpZahlungseinstellungenInnen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpZahlungseinstellungenInnen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpZahlungseinstellungenInnen.Controls.Add(this.MwStLabel, 0, 0);
            this.tlpZahlungseinstellungenInnen.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tlpZahlungseinstellungenInnen.Controls.Add(this.nudStandardMwStSatz, 1, 0);
            this.tlpZahlungseinstellungenInnen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpZahlungseinstellungenInnen.Location = new System.Drawing.Point(3, 16);
            this.tlpZahlungseinstellungenInnen.Name = "tlpZahlungseinstellungenInnen";
            this.tlpZahlungseinstellungenInnen.RowCount = 3;
            this.tlpZahlungseinstellungenInnen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpZahlungseinstellungenInnen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpZahlungseinstellungenInnen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpZahlungseinstellungenInnen.Size = new System.Drawing.Size(591, 171);
            this.tlpZahlungseinstellungenInnen.TabIndex = 0;
            // 
            // MwStLabel
            // 
            this.MwStLabel.AutoSize = true;
            this.MwStLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MwStLabel.Location = new System.Drawing.Point(3, 0);
            this.MwStLabel.Name = "MwStLabel";
            this.MwStLabel.Size = new System.Drawing.Size(124, 26);
            this.MwStLabel.TabIndex = 0;
            this.MwStLabel.Text = "Standard-MwSt-Satz (%):";
            this.MwStLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.tlpZahlungseinstellungenInnen.SetColumnSpan(this.flowLayoutPanel1, 2);
            this.flowLayoutPanel1.Controls.Add(this.cbRappenrundungAktivieren);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 29);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(213, 23);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // cbRappenrundungAktivieren
            // 
            this.cbRappenrundungAktivieren.Location = new System.Drawing.Point(3, 3);
            this.cbRappenrundungAktivieren.Name = "cbRappenrundungAktivieren";
            this.cbRappenrundungAktivieren.Size = new System.Drawing.Size(120, 17);
            this.cbRappenrundungAktivieren.TabIndex = 0;
            this.cbRappenrundungAktivieren.Text = "Rappenrundung";
            this.ToolTipProvider.SetToolTip(this.cbRappenrundungAktivieren, "Alle Gesamtbeträge werden auf 0,05 aufgerundet.");
            this.cbRappenrundungAktivieren.UseVisualStyleBackColor = true;
            // 
            // nudStandardMwStSatz
            // 
            this.nudStandardMwStSatz.DecimalPlaces = 2;
            this.nudStandardMwStSatz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudStandardMwStSatz.Location = new System.Drawing.Point(133, 3);
            this.nudStandardMwStSatz.Name = "nudStandardMwStSatz";
            this.nudStandardMwStSatz.Size = new System.Drawing.Size(80, 20);
            this.nudStandardMwStSatz.TabIndex = 1;
            this.ToolTipProvider.SetToolTip(this.nudStandardMwStSatz, "Der hier eingegebene Mehrwertsteuersatz wird automatisch beim Hinzufügen einer Po" +
        "sition ausgewiesen.");
            // 
            // gbZahlungsabgleich
            // 
            this.gbZahlungsabgleich.AutoSize = true;
            this.gbZahlungsabgleich.Controls.Add(this.tableLayoutPanel1);
            this.gbZahlungsabgleich.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbZahlungsabgleich.Location = new System.Drawing.Point(3, 199);
            this.gbZahlungsabgleich.Name = "gbZahlungsabgleich";
            this.gbZahlungsabgleich.Size = new System.Drawing.Size(597, 91);
            this.gbZahlungsabgleich.TabIndex = 1;
            this.gbZahlungsabgleich.TabStop = false;
            this.gbZahlungsabgleich.Text = "Zahlungsabgleich";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.nudAutomatischeZuweisungMaximalesAlter, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblAutoZuordnungMaxTage, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbVerwendungszweckBeiVorgemerktenUmsaetzenVergleichen, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.cbEsrNummernRegelVerwenden, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.cbZahlungsabgleichZahlungenZuordnen, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(591, 72);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // nudAutomatischeZuweisungMaximalesAlter
            // 
            this.nudAutomatischeZuweisungMaximalesAlter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudAutomatischeZuweisungMaximalesAlter.Location = new System.Drawing.Point(320, 26);
            this.nudAutomatischeZuweisungMaximalesAlter.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudAutomatischeZuweisungMaximalesAlter.Name = "nudAutomatischeZuweisungMaximalesAlter";
            this.nudAutomatischeZuweisungMaximalesAlter.Size = new System.Drawing.Size(80, 20);
            this.nudAutomatischeZuweisungMaximalesAlter.TabIndex = 2;
            // 
            // lblAutoZuordnungMaxTage
            // 
            this.lblAutoZuordnungMaxTage.AutoSize = true;
            this.lblAutoZuordnungMaxTage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAutoZuordnungMaxTage.Location = new System.Drawing.Point(3, 23);
            this.lblAutoZuordnungMaxTage.Name = "lblAutoZuordnungMaxTage";
            this.lblAutoZuordnungMaxTage.Size = new System.Drawing.Size(311, 26);
            this.lblAutoZuordnungMaxTage.TabIndex = 1;
            this.lblAutoZuordnungMaxTage.Text = "Vorgänge, die älter als X Tage sind, nicht automatisch zuordnen:";
            this.lblAutoZuordnungMaxTage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbVerwendungszweckBeiVorgemerktenUmsaetzenVergleichen
            // 
            this.cbVerwendungszweckBeiVorgemerktenUmsaetzenVergleichen.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.cbVerwendungszweckBeiVorgemerktenUmsaetzenVergleichen, 3);
            this.cbVerwendungszweckBeiVorgemerktenUmsaetzenVergleichen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbVerwendungszweckBeiVorgemerktenUmsaetzenVergleichen.Location = new System.Drawing.Point(3, 52);
            this.cbVerwendungszweckBeiVorgemerktenUmsaetzenVergleichen.Name = "cbVerwendungszweckBeiVorgemerktenUmsaetzenVergleichen";
            this.cbVerwendungszweckBeiVorgemerktenUmsaetzenVergleichen.Size = new System.Drawing.Size(585, 17);
            this.cbVerwendungszweckBeiVorgemerktenUmsaetzenVergleichen.TabIndex = 3;
            this.cbVerwendungszweckBeiVorgemerktenUmsaetzenVergleichen.Text = "Verwendungszweck bei vorgemerkten Umsätzen vergleichen";
            this.ToolTipProvider.SetToolTip(this.cbVerwendungszweckBeiVorgemerktenUmsaetzenVergleichen, "Bei aktiver Nutzung vorgemerkter Umsätze kann hier aktiviert werden, dass zusätzl" +
        "ich zu den Vergleichen mit Betrag, Währung und Sendername auch der Verwendungsz" +
        "weck verglichen wird.");
            this.cbVerwendungszweckBeiVorgemerktenUmsaetzenVergleichen.UseVisualStyleBackColor = true;
            // 
            // cbEsrNummernRegelVerwenden
            // 
            this.cbEsrNummernRegelVerwenden.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.cbEsrNummernRegelVerwenden, 3);
            this.cbEsrNummernRegelVerwenden.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbEsrNummernRegelVerwenden.Location = new System.Drawing.Point(3, 72);
            this.cbEsrNummernRegelVerwenden.Name = "cbEsrNummernRegelVerwenden";
            this.cbEsrNummernRegelVerwenden.Size = new System.Drawing.Size(585, 17);
            this.cbEsrNummernRegelVerwenden.TabIndex = 4;
            this.cbEsrNummernRegelVerwenden.Text = "ESR-Nummer-Regel bei Abgleich verwenden";
            this.cbEsrNummernRegelVerwenden.UseVisualStyleBackColor = true;
            // 
            // cbZahlungsabgleichZahlungenZuordnen
            // 
            this.cbZahlungsabgleichZahlungenZuordnen.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.cbZahlungsabgleichZahlungenZuordnen, 3);
            this.cbZahlungsabgleichZahlungenZuordnen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbZahlungsabgleichZahlungenZuordnen.Location = new System.Drawing.Point(3, 3);
            this.cbZahlungsabgleichZahlungenZuordnen.Name = "cbZahlungsabgleichZahlungenZuordnen";
            this.cbZahlungsabgleichZahlungenZuordnen.Size = new System.Drawing.Size(585, 17);
            this.cbZahlungsabgleichZahlungenZuordnen.TabIndex = 0;
            this.cbZahlungsabgleichZahlungenZuordnen.Text = "Zahlungen &automatisch zuordnen";
            this.ToolTipProvider.SetToolTip(this.cbZahlungsabgleichZahlungenZuordnen, "Gleicht nach jedem Abgleich mit dem Zahlungsdienstleister die Zahlungen mit den v" +
        "orhandenen CYLATRO-Wawi Aufträgen ab.");
            this.cbZahlungsabgleichZahlungenZuordnen.UseVisualStyleBackColor = true;
            // 
            // ToolTipProvider
            // 
            this.ToolTipProvider.AutoPopDelay = 5000;
            this.ToolTipProvider.InitialDelay = 200;
            this.ToolTipProvider.ReshowDelay = 100;
            this.ToolTipProvider.ShowAlways = true;
            // 
            // ZahlungEinstellungenControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DarstellungTableLayout);
            this.Name = "ZahlungEinstellungenControl";
            this.Size = new System.Drawing.Size(926, 658);
            this.DarstellungTableLayout.ResumeLayout(false);
            this.DarstellungTableLayout.PerformLayout();
            this.gbZahlungseinstellungen.ResumeLayout(false);
            this.gbZahlungseinstellungen.PerformLayout();
            this.tlpZahlungseinstellungenInnen.ResumeLayout(false);
            this.tlpZahlungseinstellungenInnen.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudStandardMwStSatz)).EndInit();
            this.gbZahlungsabgleich.ResumeLayout(false);
            this.gbZahlungsabgleich.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAutomatischeZuweisungMaximalesAlter)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
