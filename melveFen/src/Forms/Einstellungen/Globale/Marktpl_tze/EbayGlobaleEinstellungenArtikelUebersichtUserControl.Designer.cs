namespace melveFen.Forms.Einstellungen.Globale.Marktplätze
{
    partial class EbayGlobaleEinstellungenArtikelUebersichtUserControl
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
            this.gbArticleOverview = new System.Windows.Forms.GroupBox();
            this.tlpOptions = new System.Windows.Forms.TableLayoutPanel();
            this.cbNichtLaufendeLoeschen = new System.Windows.Forms.CheckBox();
            this.gbArticleOverview.SuspendLayout();
            this.tlpOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbArticleOverview
            // 
            this.gbArticleOverview.AutoSize = true;
            this.gbArticleOverview.Controls.Add(this.tlpOptions);
            this.gbArticleOverview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbArticleOverview.Location = new System.Drawing.Point(0, 0);
            this.gbArticleOverview.Name = "gbArticleOverview";
            this.gbArticleOverview.Size = new System.Drawing.Size(454, 59);
            this.gbArticleOverview.TabIndex = 0;
            this.gbArticleOverview.TabStop = false;
            this.gbArticleOverview.Text = "Artikelübersicht";
            // 
            // tlpOptions
            // 
            this.tlpOptions.AutoSize = true;
            this.tlpOptions.ColumnCount = 1;
            this.tlpOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpOptions.Controls.Add(this.cbNichtLaufendeLoeschen, 0, 0);
            this.tlpOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpOptions.Location = new System.Drawing.Point(3, 16);
            this.tlpOptions.Name = "tlpOptions";
            this.tlpOptions.RowCount = 2;
            this.tlpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpOptions.Size = new System.Drawing.Size(448, 40);
            this.tlpOptions.TabIndex = 0;
            // 
            // cbNichtLaufendeLoeschen
            // 
            this.cbNichtLaufendeLoeschen.AutoEllipsis = true;
            this.cbNichtLaufendeLoeschen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbNichtLaufendeLoeschen.Location = new System.Drawing.Point(3, 3);
            this.cbNichtLaufendeLoeschen.Name = "cbNichtLaufendeLoeschen";
            this.cbNichtLaufendeLoeschen.Size = new System.Drawing.Size(442, 34);
            this.cbNichtLaufendeLoeschen.TabIndex = 0;
            this.cbNichtLaufendeLoeschen.Text = "Nicht laufende Angebote eines Stammartikels ausblenden, wenn ein laufendes Angebot" +
    " für diesen Stammartikel e&xistiert";
            this.cbNichtLaufendeLoeschen.UseVisualStyleBackColor = true;
            // 
            // EbayGlobaleEinstellungenArtikelUebersichtUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.gbArticleOverview);
            this.Name = "EbayGlobaleEinstellungenArtikelUebersichtUserControl";
            this.Size = new System.Drawing.Size(454, 59);
            this.gbArticleOverview.ResumeLayout(false);
            this.gbArticleOverview.PerformLayout();
            this.tlpOptions.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox gbArticleOverview;
        private System.Windows.Forms.TableLayoutPanel tlpOptions;
        private System.Windows.Forms.CheckBox cbNichtLaufendeLoeschen;
    }
}
