namespace melveFen.Forms.Einstellungen.Globale.Artikel
{
    partial class ArtikelEinstellungenControl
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
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArtikelEinstellungenControl));
         this.DarstellungTableLayout = new System.Windows.Forms.TableLayoutPanel();
         this.gbStuecklisten = new System.Windows.Forms.GroupBox();
         this.tlpStuecklistenInnen = new System.Windows.Forms.TableLayoutPanel();
         this.cbStücklistenGewichtsautomatik = new System.Windows.Forms.CheckBox();
         this.cbStücklistenGLDAutomatik = new System.Windows.Forms.CheckBox();
         this.gbRetouren = new System.Windows.Forms.GroupBox();
         this.tlpRetouren = new System.Windows.Forms.TableLayoutPanel();
         this.label1 = new System.Windows.Forms.Label();
         this.dpRetourenquoteStartDatum = new System.Windows.Forms.DateTimePicker();
         this.gbWebshop = new System.Windows.Forms.GroupBox();
         this.tlpShopabgleich = new System.Windows.Forms.TableLayoutPanel();
         this.cbShopZulaufAktualisieren = new System.Windows.Forms.CheckBox();
         this.cbShopZulaufImmerAktualisieren = new System.Windows.Forms.CheckBox();
         this.artikelTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.ToolTipProvider = new System.Windows.Forms.ToolTip(this.components);
         this.DarstellungTableLayout.SuspendLayout();
         this.gbStuecklisten.SuspendLayout();
         this.tlpStuecklistenInnen.SuspendLayout();
         this.gbRetouren.SuspendLayout();
         this.tlpRetouren.SuspendLayout();
         this.gbWebshop.SuspendLayout();
         this.tlpShopabgleich.SuspendLayout();
         this.SuspendLayout();
         // 
         // DarstellungTableLayout
         // 
         this.DarstellungTableLayout.ColumnCount = 2;
         this.DarstellungTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.DarstellungTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.DarstellungTableLayout.Controls.Add(this.gbStuecklisten, 0, 0);
         this.DarstellungTableLayout.Controls.Add(this.gbRetouren, 1, 0);
         this.DarstellungTableLayout.Controls.Add(this.gbWebshop, 0, 1);
         this.DarstellungTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
         this.DarstellungTableLayout.Location = new System.Drawing.Point(0, 0);
         this.DarstellungTableLayout.Name = "DarstellungTableLayout";
         this.DarstellungTableLayout.RowCount = 3;
         this.DarstellungTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 178F));
         this.DarstellungTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.DarstellungTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this.DarstellungTableLayout.Size = new System.Drawing.Size(851, 480);
         this.DarstellungTableLayout.TabIndex = 2;
         // 
         // gbStuecklisten
         // 
         this.gbStuecklisten.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
         this.gbStuecklisten.Controls.Add(this.tlpStuecklistenInnen);
         this.gbStuecklisten.Dock = System.Windows.Forms.DockStyle.Fill;
         this.gbStuecklisten.Location = new System.Drawing.Point(3, 3);
         this.gbStuecklisten.Name = "gbStuecklisten";
         this.gbStuecklisten.Size = new System.Drawing.Size(419, 172);
         this.gbStuecklisten.TabIndex = 0;
         this.gbStuecklisten.TabStop = false;
         this.gbStuecklisten.Text = "Stücklisten";
         // 
         // tlpStuecklistenInnen
         // 
         this.tlpStuecklistenInnen.AutoSize = true;
         this.tlpStuecklistenInnen.ColumnCount = 1;
         this.tlpStuecklistenInnen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tlpStuecklistenInnen.Controls.Add(this.cbStücklistenGewichtsautomatik, 0, 0);
         this.tlpStuecklistenInnen.Controls.Add(this.cbStücklistenGLDAutomatik, 0, 1);
         this.tlpStuecklistenInnen.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tlpStuecklistenInnen.Location = new System.Drawing.Point(3, 16);
         this.tlpStuecklistenInnen.Name = "tlpStuecklistenInnen";
         this.tlpStuecklistenInnen.RowCount = 3;
         this.tlpStuecklistenInnen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
         this.tlpStuecklistenInnen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
         this.tlpStuecklistenInnen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tlpStuecklistenInnen.Size = new System.Drawing.Size(413, 153);
         this.tlpStuecklistenInnen.TabIndex = 0;
         // 
         // cbStücklistenGewichtsautomatik
         // 
         this.cbStücklistenGewichtsautomatik.AutoSize = true;
         this.cbStücklistenGewichtsautomatik.Dock = System.Windows.Forms.DockStyle.Fill;
         this.cbStücklistenGewichtsautomatik.Location = new System.Drawing.Point(3, 3);
         this.cbStücklistenGewichtsautomatik.Name = "cbStücklistenGewichtsautomatik";
         this.cbStücklistenGewichtsautomatik.Size = new System.Drawing.Size(407, 17);
         this.cbStücklistenGewichtsautomatik.TabIndex = 0;
         this.cbStücklistenGewichtsautomatik.Text = "Gewicht von Stücklisten automatisch berechnen";
         this.ToolTipProvider.SetToolTip(this.cbStücklistenGewichtsautomatik, resources.GetString("cbStücklistenGewichtsautomatik.ToolTip"));
         this.cbStücklistenGewichtsautomatik.UseVisualStyleBackColor = true;
         // 
         // cbStücklistenGLDAutomatik
         // 
         this.cbStücklistenGLDAutomatik.AutoSize = true;
         this.cbStücklistenGLDAutomatik.Dock = System.Windows.Forms.DockStyle.Fill;
         this.cbStücklistenGLDAutomatik.Location = new System.Drawing.Point(3, 26);
         this.cbStücklistenGLDAutomatik.Name = "cbStücklistenGLDAutomatik";
         this.cbStücklistenGLDAutomatik.Size = new System.Drawing.Size(407, 17);
         this.cbStücklistenGLDAutomatik.TabIndex = 1;
         this.cbStücklistenGLDAutomatik.Text = "Durchschnittlichen Einkaufspreis von Stücklisten automatisch berechnen";
         this.ToolTipProvider.SetToolTip(this.cbStücklistenGLDAutomatik, "Der durchschnittliche Einkaufspreis von\r\nStücklisten ergibt sich aus ihren Kompo" +
                 "nenten.");
         this.cbStücklistenGLDAutomatik.UseVisualStyleBackColor = true;
         // 
         // gbRetouren
         // 
         this.gbRetouren.AutoSize = true;
         this.gbRetouren.Controls.Add(this.tlpRetouren);
         this.gbRetouren.Dock = System.Windows.Forms.DockStyle.Fill;
         this.gbRetouren.Location = new System.Drawing.Point(428, 3);
         this.gbRetouren.Name = "gbRetouren";
         this.gbRetouren.Size = new System.Drawing.Size(420, 172);
         this.gbRetouren.TabIndex = 2;
         this.gbRetouren.TabStop = false;
         this.gbRetouren.Text = "Retouren";
         // 
         // tlpRetouren
         // 
         this.tlpRetouren.AutoSize = true;
         this.tlpRetouren.ColumnCount = 2;
         this.tlpRetouren.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
         this.tlpRetouren.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tlpRetouren.Controls.Add(this.label1, 0, 0);
         this.tlpRetouren.Controls.Add(this.dpRetourenquoteStartDatum, 0, 1);
         this.tlpRetouren.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tlpRetouren.Location = new System.Drawing.Point(3, 16);
         this.tlpRetouren.Name = "tlpRetouren";
         this.tlpRetouren.RowCount = 3;
         this.tlpRetouren.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
         this.tlpRetouren.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
         this.tlpRetouren.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tlpRetouren.Size = new System.Drawing.Size(414, 153);
         this.tlpRetouren.TabIndex = 0;
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.tlpRetouren.SetColumnSpan(this.label1, 2);
         this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.label1.Location = new System.Drawing.Point(3, 0);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(408, 13);
         this.label1.TabIndex = 1;
         this.label1.Text = "Startdatum für die Berechnung der Retourenquote:";
         this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // dpRetourenquoteStartDatum
         // 
         this.dpRetourenquoteStartDatum.Location = new System.Drawing.Point(4, 16);
         this.dpRetourenquoteStartDatum.Margin = new System.Windows.Forms.Padding(4, 3, 3, 3);
         this.dpRetourenquoteStartDatum.Name = "dpRetourenquoteStartDatum";
         this.dpRetourenquoteStartDatum.Size = new System.Drawing.Size(193, 20);
         this.dpRetourenquoteStartDatum.TabIndex = 2;
         // 
         // gbWebshop
         // 
         this.gbWebshop.AutoSize = true;
         this.gbWebshop.Controls.Add(this.tlpShopabgleich);
         this.gbWebshop.Dock = System.Windows.Forms.DockStyle.Fill;
         this.gbWebshop.Location = new System.Drawing.Point(3, 181);
         this.gbWebshop.Name = "gbWebshop";
         this.gbWebshop.Size = new System.Drawing.Size(419, 276);
         this.gbWebshop.TabIndex = 3;
         this.gbWebshop.TabStop = false;
         this.gbWebshop.Text = "Onlineshop-Abgleich (CYLATRO-Shop)";
         // 
         // tlpShopabgleich
         // 
         this.tlpShopabgleich.AutoSize = true;
         this.tlpShopabgleich.ColumnCount = 1;
         this.tlpShopabgleich.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tlpShopabgleich.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this.tlpShopabgleich.Controls.Add(this.cbShopZulaufAktualisieren, 0, 0);
         this.tlpShopabgleich.Controls.Add(this.cbShopZulaufImmerAktualisieren, 0, 1);
         this.tlpShopabgleich.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tlpShopabgleich.Location = new System.Drawing.Point(3, 16);
         this.tlpShopabgleich.Name = "tlpShopabgleich";
         this.tlpShopabgleich.RowCount = 3;
         this.tlpShopabgleich.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
         this.tlpShopabgleich.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
         this.tlpShopabgleich.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tlpShopabgleich.Size = new System.Drawing.Size(413, 257);
         this.tlpShopabgleich.TabIndex = 0;
         // 
         // cbShopZulaufAktualisieren
         // 
         this.cbShopZulaufAktualisieren.AutoSize = true;
         this.cbShopZulaufAktualisieren.Dock = System.Windows.Forms.DockStyle.Fill;
         this.cbShopZulaufAktualisieren.Location = new System.Drawing.Point(3, 3);
         this.cbShopZulaufAktualisieren.Name = "cbShopZulaufAktualisieren";
         this.cbShopZulaufAktualisieren.Size = new System.Drawing.Size(407, 17);
         this.cbShopZulaufAktualisieren.TabIndex = 3;
         this.cbShopZulaufAktualisieren.Text = "Zulauf im CYLATRO-Shop aktualisieren (alle 24h)";
         this.ToolTipProvider.SetToolTip(this.cbShopZulaufAktualisieren, "Wenn der Bestand abverkauft wurde, wird die Menge die im Zulauf und noch nicht re" +
                 "serviert ist an den Shop gesendet.");
         this.cbShopZulaufAktualisieren.UseVisualStyleBackColor = true;
         // 
         // cbShopZulaufImmerAktualisieren
         // 
         this.cbShopZulaufImmerAktualisieren.AutoSize = true;
         this.cbShopZulaufImmerAktualisieren.Dock = System.Windows.Forms.DockStyle.Fill;
         this.cbShopZulaufImmerAktualisieren.Location = new System.Drawing.Point(3, 26);
         this.cbShopZulaufImmerAktualisieren.Name = "cbShopZulaufImmerAktualisieren";
         this.cbShopZulaufImmerAktualisieren.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
         this.cbShopZulaufImmerAktualisieren.Size = new System.Drawing.Size(407, 17);
         this.cbShopZulaufImmerAktualisieren.TabIndex = 4;
         this.cbShopZulaufImmerAktualisieren.Text = "Zulauf im CYLATRO-Shop immer aktualisieren";
         this.cbShopZulaufImmerAktualisieren.UseVisualStyleBackColor = true;
         // 
         // artikelTableLayoutPanel
         // 
         this.artikelTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
         this.artikelTableLayoutPanel.Name = "artikelTableLayoutPanel";
         this.artikelTableLayoutPanel.Size = new System.Drawing.Size(200, 100);
         this.artikelTableLayoutPanel.TabIndex = 0;
         // 
         // ToolTipProvider
         // 
         this.ToolTipProvider.AutoPopDelay = 5000;
         this.ToolTipProvider.InitialDelay = 200;
         this.ToolTipProvider.ReshowDelay = 100;
         this.ToolTipProvider.ShowAlways = true;
         // 
         // ArtikelEinstellungenControl
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.DarstellungTableLayout);
         this.Name = "ArtikelEinstellungenControl";
         this.Size = new System.Drawing.Size(851, 480);
         this.DarstellungTableLayout.ResumeLayout(false);
         this.DarstellungTableLayout.PerformLayout();
         this.gbStuecklisten.ResumeLayout(false);
         this.gbStuecklisten.PerformLayout();
         this.tlpStuecklistenInnen.ResumeLayout(false);
         this.tlpStuecklistenInnen.PerformLayout();
         this.gbRetouren.ResumeLayout(false);
         this.gbRetouren.PerformLayout();
         this.tlpRetouren.ResumeLayout(false);
         this.tlpRetouren.PerformLayout();
         this.gbWebshop.ResumeLayout(false);
         this.gbWebshop.PerformLayout();
         this.tlpShopabgleich.ResumeLayout(false);
         this.tlpShopabgleich.PerformLayout();
         this.ResumeLayout(false);
      }
      #endregion

      private System.Windows.Forms.TableLayoutPanel DarstellungTableLayout;
      private System.Windows.Forms.GroupBox gbStuecklisten;
      private System.Windows.Forms.TableLayoutPanel tlpStuecklistenInnen;
      private System.Windows.Forms.CheckBox cbStücklistenGewichtsautomatik;
      private System.Windows.Forms.CheckBox cbStücklistenGLDAutomatik;
      private System.Windows.Forms.TableLayoutPanel artikelTableLayoutPanel;
      private System.Windows.Forms.ToolTip ToolTipProvider;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.DateTimePicker dpRetourenquoteStartDatum;
      private System.Windows.Forms.CheckBox cbShopZulaufAktualisieren;
      private System.Windows.Forms.CheckBox cbShopZulaufImmerAktualisieren;
      private System.Windows.Forms.GroupBox gbRetouren;
      private System.Windows.Forms.TableLayoutPanel tlpRetouren;
      private System.Windows.Forms.GroupBox gbWebshop;
      private System.Windows.Forms.TableLayoutPanel tlpShopabgleich;
   }
}
