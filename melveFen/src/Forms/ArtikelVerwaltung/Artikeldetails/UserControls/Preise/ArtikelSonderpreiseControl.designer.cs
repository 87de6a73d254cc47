namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Preise
{
    partial class ArtikelSonderpreiseControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.gb = new System.Windows.Forms.GroupBox();
            this.tlPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cbxDisplay = new System.Windows.Forms.CheckBox();
            this.gbDays = new System.Windows.Forms.GroupBox();
            this.tlPanelDays = new System.Windows.Forms.TableLayoutPanel();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.cbxDays = new System.Windows.Forms.CheckBox();
            this.dtpTill = new System.Windows.Forms.DateTimePicker();
            this.chkAllCustgrp = new System.Windows.Forms.CheckBox();
            this.tbxDays = new System.Windows.Forms.TextBox();
            this.gbTurnover = new System.Windows.Forms.GroupBox();
            this.tlPanelDays2 = new System.Windows.Forms.TableLayoutPanel();
            this.tbxStock = new System.Windows.Forms.TextBox();
            this.tbxUmsatz = new System.Windows.Forms.TextBox();
            this.lblStock = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.gb.SuspendLayout();
            this.tlPanel.SuspendLayout();
            this.gbDays.SuspendLayout();
            this.tlPanelDays.SuspendLayout();
            this.gbTurnover.SuspendLayout();
            this.tlPanelDays2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb
            // 
            this.gb.Controls.Add(this.tlPanel);
            this.gb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb.Location = new System.Drawing.Point(0, 0);
            this.gb.Name = "gb";
            this.gb.Size = new System.Drawing.Size(496, 183);
            this.gb.TabIndex = 0;
            this.gb.TabStop = false;
            this.gb.Text = "groupBox1";
            // 
            // tlPanel
            // 
            this.tlPanel.ColumnCount = 2;
            this.tlPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlPanel.Controls.Add(this.cbxDisplay, 0, 0);
            this.tlPanel.Controls.Add(this.gbDays, 1, 1);
            this.tlPanel.Controls.Add(this.gbTurnover, 1, 2);
            this.tlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlPanel.Location = new System.Drawing.Point(3, 16);
            this.tlPanel.Name = "tlPanel";
            this.tlPanel.RowCount = 4;
            this.tlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlPanel.Size = new System.Drawing.Size(490, 164);
            this.tlPanel.TabIndex = 0;
            // 
            // cbxDisplay
            // 
            this.cbxDisplay.AutoSize = true;
            this.tlPanel.SetColumnSpan(this.cbxDisplay, 2);
            this.cbxDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxDisplay.Location = new System.Drawing.Point(3, 3);
            this.cbxDisplay.Name = "cbxDisplay";
            this.cbxDisplay.Size = new System.Drawing.Size(484, 17);
            this.cbxDisplay.TabIndex = 0;
            this.cbxDisplay.Text = "Im Shop anzeigen";
            this.cbxDisplay.UseVisualStyleBackColor = true;
            // 
            // gbDays
            // 
            this.gbDays.AutoSize = true;
            this.gbDays.Controls.Add(this.tlPanelDays);
            this.gbDays.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDays.Location = new System.Drawing.Point(23, 26);
            this.gbDays.Name = "gbDays";
            this.gbDays.Size = new System.Drawing.Size(464, 71);
            this.gbDays.TabIndex = 11;
            this.gbDays.TabStop = false;
            this.gbDays.Text = "Tage und Zeiträume";
            // 
            // tlPanelDays
            // 
            this.tlPanelDays.AutoSize = true;
            this.tlPanelDays.ColumnCount = 7;
            this.tlPanelDays.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPanelDays.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPanelDays.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlPanelDays.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPanelDays.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPanelDays.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPanelDays.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPanelDays.Controls.Add(this.lblFrom, 0, 0);
            this.tlPanelDays.Controls.Add(this.dtpFrom, 1, 0);
            this.tlPanelDays.Controls.Add(this.cbxDays, 4, 0);
            this.tlPanelDays.Controls.Add(this.dtpTill, 5, 0);
            this.tlPanelDays.Controls.Add(this.chkAllCustgrp, 4, 1);
            this.tlPanelDays.Controls.Add(this.tbxDays, 5, 1);
            this.tlPanelDays.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlPanelDays.Location = new System.Drawing.Point(3, 16);
            this.tlPanelDays.Name = "tlPanelDays";
            this.tlPanelDays.RowCount = 3;
            this.tlPanelDays.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlPanelDays.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlPanelDays.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlPanelDays.Size = new System.Drawing.Size(458, 52);
            this.tlPanelDays.TabIndex = 2;
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFrom.Location = new System.Drawing.Point(3, 0);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(32, 26);
            this.lblFrom.TabIndex = 1;
            this.lblFrom.Text = "Von";
            this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpFrom
            // 
            this.dtpFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFrom.Location = new System.Drawing.Point(41, 3);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(101, 20);
            this.dtpFrom.TabIndex = 3;
            // 
            // cbxDays
            // 
            this.cbxDays.AutoSize = true;
            this.cbxDays.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxDays.Location = new System.Drawing.Point(163, 3);
            this.cbxDays.Name = "cbxDays";
            this.cbxDays.Size = new System.Drawing.Size(134, 20);
            this.cbxDays.TabIndex = 4;
            this.cbxDays.Text = "Aktiv an folgenden Tagen";
            this.cbxDays.UseVisualStyleBackColor = true;
            // 
            // dtpTill
            // 
            this.dtpTill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpTill.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTill.Location = new System.Drawing.Point(303, 3);
            this.dtpTill.Name = "dtpTill";
            this.dtpTill.Size = new System.Drawing.Size(101, 20);
            this.dtpTill.TabIndex = 5;
            // 
            // chkAllCustgrp
            // 
            this.chkAllCustgrp.AutoSize = true;
            this.chkAllCustgrp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkAllCustgrp.Location = new System.Drawing.Point(163, 29);
            this.chkAllCustgrp.Name = "chkAllCustgrp";
            this.chkAllCustgrp.Size = new System.Drawing.Size(134, 20);
            this.chkAllCustgrp.TabIndex = 6;
            this.chkAllCustgrp.Text = "Für alle Kundengruppen";
            this.chkAllCustgrp.UseVisualStyleBackColor = true;
            // 
            // tbxDays
            // 
            this.tbxDays.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxDays.Location = new System.Drawing.Point(303, 29);
            this.tbxDays.Name = "tbxDays";
            this.tbxDays.Size = new System.Drawing.Size(101, 20);
            this.tbxDays.TabIndex = 7;
            // 
            // gbTurnover
            // 
            this.gbTurnover.AutoSize = true;
            this.gbTurnover.Controls.Add(this.tlPanelDays2);
            this.gbTurnover.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbTurnover.Location = new System.Drawing.Point(23, 103);
            this.gbTurnover.Name = "gbTurnover";
            this.gbTurnover.Size = new System.Drawing.Size(464, 45);
            this.gbTurnover.TabIndex = 13;
            this.gbTurnover.TabStop = false;
            this.gbTurnover.Text = "Lagerbestand und Umsätze";
            // 
            // tlPanelDays2
            // 
            this.tlPanelDays2.AutoSize = true;
            this.tlPanelDays2.ColumnCount = 7;
            this.tlPanelDays2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPanelDays2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPanelDays2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlPanelDays2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPanelDays2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPanelDays2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPanelDays2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPanelDays2.Controls.Add(this.lblStock, 0, 0);
            this.tlPanelDays2.Controls.Add(this.tbxStock, 1, 0);
            this.tlPanelDays2.Controls.Add(this.tbxUmsatz, 5, 0);
            this.tlPanelDays2.Controls.Add(this.label2, 4, 0);
            this.tlPanelDays2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlPanelDays2.Location = new System.Drawing.Point(3, 16);
            this.tlPanelDays2.Name = "tlPanelDays2";
            this.tlPanelDays2.RowCount = 2;
            this.tlPanelDays2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlPanelDays2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlPanelDays2.Size = new System.Drawing.Size(458, 26);
            this.tlPanelDays2.TabIndex = 8;
            // 
            // tbxStock
            // 
            this.tbxStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxStock.Location = new System.Drawing.Point(102, 3);
            this.tbxStock.Name = "tbxStock";
            this.tbxStock.Size = new System.Drawing.Size(71, 20);
            this.tbxStock.TabIndex = 9;
            // 
            // tbxUmsatz
            // 
            this.tbxUmsatz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxUmsatz.Location = new System.Drawing.Point(293, 3);
            this.tbxUmsatz.Name = "tbxUmsatz";
            this.tbxUmsatz.Size = new System.Drawing.Size(71, 20);
            this.tbxUmsatz.TabIndex = 10;
            // 
            // lblStock
            // 
            this.lblStock.AutoSize = true;
            this.lblStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStock.Location = new System.Drawing.Point(3, 0);
            this.lblStock.Name = "lblStock";
            this.lblStock.Size = new System.Drawing.Size(93, 26);
            this.lblStock.TabIndex = 7;
            this.lblStock.Text = "Mind. Lagerbestand";
            this.lblStock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(191, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 26);
            this.label2.TabIndex = 8;
            this.label2.Text = "Mind. Umsatz letzte 30 Tage";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ArtikelSonderpreiseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gb);
            this.Name = "ArtikelSonderpreiseControl";
            this.Size = new System.Drawing.Size(496, 183);
            this.gb.ResumeLayout(false);
            this.tlPanel.ResumeLayout(false);
            this.tlPanel.PerformLayout();
            this.gbDays.ResumeLayout(false);
            this.gbDays.PerformLayout();
            this.tlPanelDays.ResumeLayout(false);
            this.tlPanelDays.PerformLayout();
            this.gbTurnover.ResumeLayout(false);
            this.gbTurnover.PerformLayout();
            this.tlPanelDays2.ResumeLayout(false);
            this.tlPanelDays2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gb;
        private System.Windows.Forms.TableLayoutPanel tlPanel;
        private System.Windows.Forms.CheckBox cbxDisplay;
        private System.Windows.Forms.GroupBox gbDays;
        private System.Windows.Forms.TableLayoutPanel tlPanelDays;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.CheckBox cbxDays;
        private System.Windows.Forms.DateTimePicker dtpTill;
        private System.Windows.Forms.CheckBox chkAllCustgrp;
        private System.Windows.Forms.TextBox tbxDays;
        private System.Windows.Forms.GroupBox gbTurnover;
        private System.Windows.Forms.TableLayoutPanel tlPanelDays2;
        private System.Windows.Forms.Label lblStock;
        private System.Windows.Forms.TextBox tbxStock;
        private System.Windows.Forms.TextBox tbxUmsatz;
        private System.Windows.Forms.Label label2;
    }
}
