namespace melveFen.Forms.Einstellungen.Lager
{
    partial class PackhinweiseOptionenControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PackhinweiseOptionenControl));
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.gbPackHinweise = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.cbAlleHinweiseAlsPopup = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.nudWAHintDisappearAfterXSeconds = new System.Windows.Forms.NumericUpDown();
            this.cbWAHintDisappearAfterXSeconds = new System.Windows.Forms.CheckBox();
            this.cbVerpackenBestellhinweis = new System.Windows.Forms.CheckBox();
            this.cbVerpackenAnmerkung = new System.Windows.Forms.CheckBox();
            this.cbHinweisArtikelAnmerkung = new System.Windows.Forms.CheckBox();
            this.cbEigenesFeld = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cmbEigenesFeldAuswahl = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTipPackhinweiseOptionen = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.gbPackHinweise.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWAHintDisappearAfterXSeconds)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // gbPackHinweise
            // 
            resources.ApplyResources(this.gbPackHinweise, "gbPackHinweise");
            this.gbPackHinweise.Controls.Add(this.flowLayoutPanel3);
            this.errorProvider.SetError(this.gbPackHinweise, resources.GetString("gbPackHinweise.Error"));
            this.errorProvider.SetIconAlignment(this.gbPackHinweise, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gbPackHinweise.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.gbPackHinweise, ((int)(resources.GetObject("gbPackHinweise.IconPadding"))));
            this.gbPackHinweise.Name = "gbPackHinweise";
            this.gbPackHinweise.TabStop = false;
            this.toolTipPackhinweiseOptionen.SetToolTip(this.gbPackHinweise, resources.GetString("gbPackHinweise.ToolTip"));
            // 
            // flowLayoutPanel3
            // 
            resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
            this.flowLayoutPanel3.Controls.Add(this.cbAlleHinweiseAlsPopup);
            this.flowLayoutPanel3.Controls.Add(this.tableLayoutPanel1);
            this.flowLayoutPanel3.Controls.Add(this.cbVerpackenBestellhinweis);
            this.flowLayoutPanel3.Controls.Add(this.cbVerpackenAnmerkung);
            this.flowLayoutPanel3.Controls.Add(this.cbHinweisArtikelAnmerkung);
            this.flowLayoutPanel3.Controls.Add(this.cbEigenesFeld);
            this.flowLayoutPanel3.Controls.Add(this.tableLayoutPanel2);
            this.errorProvider.SetError(this.flowLayoutPanel3, resources.GetString("flowLayoutPanel3.Error"));
            this.errorProvider.SetIconAlignment(this.flowLayoutPanel3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("flowLayoutPanel3.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.flowLayoutPanel3, ((int)(resources.GetObject("flowLayoutPanel3.IconPadding"))));
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.toolTipPackhinweiseOptionen.SetToolTip(this.flowLayoutPanel3, resources.GetString("flowLayoutPanel3.ToolTip"));
            // 
            // cbAlleHinweiseAlsPopup
            // 
            resources.ApplyResources(this.cbAlleHinweiseAlsPopup, "cbAlleHinweiseAlsPopup");
            this.errorProvider.SetError(this.cbAlleHinweiseAlsPopup, resources.GetString("cbAlleHinweiseAlsPopup.Error"));
            this.errorProvider.SetIconAlignment(this.cbAlleHinweiseAlsPopup, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbAlleHinweiseAlsPopup.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cbAlleHinweiseAlsPopup, ((int)(resources.GetObject("cbAlleHinweiseAlsPopup.IconPadding"))));
            this.cbAlleHinweiseAlsPopup.Name = "cbAlleHinweiseAlsPopup";
            this.toolTipPackhinweiseOptionen.SetToolTip(this.cbAlleHinweiseAlsPopup, resources.GetString("cbAlleHinweiseAlsPopup.ToolTip"));
            this.cbAlleHinweiseAlsPopup.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.nudWAHintDisappearAfterXSeconds, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbWAHintDisappearAfterXSeconds, 0, 0);
            this.errorProvider.SetError(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.Error"));
            this.errorProvider.SetIconAlignment(this.tableLayoutPanel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tableLayoutPanel1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tableLayoutPanel1, ((int)(resources.GetObject("tableLayoutPanel1.IconPadding"))));
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.toolTipPackhinweiseOptionen.SetToolTip(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.ToolTip"));
            // 
            // nudWAHintDisappearAfterXSeconds
            // 
            resources.ApplyResources(this.nudWAHintDisappearAfterXSeconds, "nudWAHintDisappearAfterXSeconds");
            this.errorProvider.SetError(this.nudWAHintDisappearAfterXSeconds, resources.GetString("nudWAHintDisappearAfterXSeconds.Error"));
            this.errorProvider.SetIconAlignment(this.nudWAHintDisappearAfterXSeconds, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("nudWAHintDisappearAfterXSeconds.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.nudWAHintDisappearAfterXSeconds, ((int)(resources.GetObject("nudWAHintDisappearAfterXSeconds.IconPadding"))));
            this.nudWAHintDisappearAfterXSeconds.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudWAHintDisappearAfterXSeconds.Name = "nudWAHintDisappearAfterXSeconds";
            this.toolTipPackhinweiseOptionen.SetToolTip(this.nudWAHintDisappearAfterXSeconds, resources.GetString("nudWAHintDisappearAfterXSeconds.ToolTip"));
            this.nudWAHintDisappearAfterXSeconds.ValueChanged += new System.EventHandler(this.nudWAHintDisappearAfterXSeconds_ValueChanged);
            // 
            // cbWAHintDisappearAfterXSeconds
            // 
            resources.ApplyResources(this.cbWAHintDisappearAfterXSeconds, "cbWAHintDisappearAfterXSeconds");
            this.errorProvider.SetError(this.cbWAHintDisappearAfterXSeconds, resources.GetString("cbWAHintDisappearAfterXSeconds.Error"));
            this.errorProvider.SetIconAlignment(this.cbWAHintDisappearAfterXSeconds, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbWAHintDisappearAfterXSeconds.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cbWAHintDisappearAfterXSeconds, ((int)(resources.GetObject("cbWAHintDisappearAfterXSeconds.IconPadding"))));
            this.cbWAHintDisappearAfterXSeconds.Name = "cbWAHintDisappearAfterXSeconds";
            this.toolTipPackhinweiseOptionen.SetToolTip(this.cbWAHintDisappearAfterXSeconds, resources.GetString("cbWAHintDisappearAfterXSeconds.ToolTip"));
            this.cbWAHintDisappearAfterXSeconds.UseVisualStyleBackColor = true;
            this.cbWAHintDisappearAfterXSeconds.CheckedChanged += new System.EventHandler(this.cbWAHintDisappearAfterXSeconds_CheckedChanged);
            // 
            // cbVerpackenBestellhinweis
            // 
            resources.ApplyResources(this.cbVerpackenBestellhinweis, "cbVerpackenBestellhinweis");
            this.errorProvider.SetError(this.cbVerpackenBestellhinweis, resources.GetString("cbVerpackenBestellhinweis.Error"));
            this.errorProvider.SetIconAlignment(this.cbVerpackenBestellhinweis, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbVerpackenBestellhinweis.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cbVerpackenBestellhinweis, ((int)(resources.GetObject("cbVerpackenBestellhinweis.IconPadding"))));
            this.cbVerpackenBestellhinweis.Name = "cbVerpackenBestellhinweis";
            this.toolTipPackhinweiseOptionen.SetToolTip(this.cbVerpackenBestellhinweis, resources.GetString("cbVerpackenBestellhinweis.ToolTip"));
            this.cbVerpackenBestellhinweis.UseVisualStyleBackColor = true;
            // 
            // cbVerpackenAnmerkung
            // 
            resources.ApplyResources(this.cbVerpackenAnmerkung, "cbVerpackenAnmerkung");
            this.errorProvider.SetError(this.cbVerpackenAnmerkung, resources.GetString("cbVerpackenAnmerkung.Error"));
            this.errorProvider.SetIconAlignment(this.cbVerpackenAnmerkung, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbVerpackenAnmerkung.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cbVerpackenAnmerkung, ((int)(resources.GetObject("cbVerpackenAnmerkung.IconPadding"))));
            this.cbVerpackenAnmerkung.Name = "cbVerpackenAnmerkung";
            this.toolTipPackhinweiseOptionen.SetToolTip(this.cbVerpackenAnmerkung, resources.GetString("cbVerpackenAnmerkung.ToolTip"));
            this.cbVerpackenAnmerkung.UseVisualStyleBackColor = true;
            // 
            // cbHinweisArtikelAnmerkung
            // 
            resources.ApplyResources(this.cbHinweisArtikelAnmerkung, "cbHinweisArtikelAnmerkung");
            this.errorProvider.SetError(this.cbHinweisArtikelAnmerkung, resources.GetString("cbHinweisArtikelAnmerkung.Error"));
            this.errorProvider.SetIconAlignment(this.cbHinweisArtikelAnmerkung, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbHinweisArtikelAnmerkung.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cbHinweisArtikelAnmerkung, ((int)(resources.GetObject("cbHinweisArtikelAnmerkung.IconPadding"))));
            this.cbHinweisArtikelAnmerkung.Name = "cbHinweisArtikelAnmerkung";
            this.toolTipPackhinweiseOptionen.SetToolTip(this.cbHinweisArtikelAnmerkung, resources.GetString("cbHinweisArtikelAnmerkung.ToolTip"));
            this.cbHinweisArtikelAnmerkung.UseVisualStyleBackColor = true;
            // 
            // cbEigenesFeld
            // 
            resources.ApplyResources(this.cbEigenesFeld, "cbEigenesFeld");
            this.errorProvider.SetError(this.cbEigenesFeld, resources.GetString("cbEigenesFeld.Error"));
            this.errorProvider.SetIconAlignment(this.cbEigenesFeld, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbEigenesFeld.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cbEigenesFeld, ((int)(resources.GetObject("cbEigenesFeld.IconPadding"))));
            this.cbEigenesFeld.Name = "cbEigenesFeld";
            this.toolTipPackhinweiseOptionen.SetToolTip(this.cbEigenesFeld, resources.GetString("cbEigenesFeld.ToolTip"));
            this.cbEigenesFeld.UseVisualStyleBackColor = true;
            this.cbEigenesFeld.CheckedChanged += new System.EventHandler(this.cbEigenesFeld_CheckedChanged);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.cmbEigenesFeldAuswahl, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.label1, 1, 0);
            this.errorProvider.SetError(this.tableLayoutPanel2, resources.GetString("tableLayoutPanel2.Error"));
            this.errorProvider.SetIconAlignment(this.tableLayoutPanel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tableLayoutPanel2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tableLayoutPanel2, ((int)(resources.GetObject("tableLayoutPanel2.IconPadding"))));
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.toolTipPackhinweiseOptionen.SetToolTip(this.tableLayoutPanel2, resources.GetString("tableLayoutPanel2.ToolTip"));
            // 
            // cmbEigenesFeldAuswahl
            // 
            resources.ApplyResources(this.cmbEigenesFeldAuswahl, "cmbEigenesFeldAuswahl");
            this.cmbEigenesFeldAuswahl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider.SetError(this.cmbEigenesFeldAuswahl, resources.GetString("cmbEigenesFeldAuswahl.Error"));
            this.cmbEigenesFeldAuswahl.FormattingEnabled = true;
            this.errorProvider.SetIconAlignment(this.cmbEigenesFeldAuswahl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbEigenesFeldAuswahl.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cmbEigenesFeldAuswahl, ((int)(resources.GetObject("cmbEigenesFeldAuswahl.IconPadding"))));
            this.cmbEigenesFeldAuswahl.Name = "cmbEigenesFeldAuswahl";
            this.toolTipPackhinweiseOptionen.SetToolTip(this.cmbEigenesFeldAuswahl, resources.GetString("cmbEigenesFeldAuswahl.ToolTip"));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.errorProvider.SetError(this.label1, resources.GetString("label1.Error"));
            this.errorProvider.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.label1.Name = "label1";
            this.toolTipPackhinweiseOptionen.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // toolTipPackhinweiseOptionen
            // 
            this.toolTipPackhinweiseOptionen.AutoPopDelay = 10000;
            this.toolTipPackhinweiseOptionen.InitialDelay = 200;
            this.toolTipPackhinweiseOptionen.ReshowDelay = 500;
            this.toolTipPackhinweiseOptionen.ShowAlways = true;
            // 
            // PackhinweiseOptionenControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbPackHinweise);
            this.errorProvider.SetError(this, resources.GetString("$this.Error"));
            this.errorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.errorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
            this.Name = "PackhinweiseOptionenControl";
            this.toolTipPackhinweiseOptionen.SetToolTip(this, resources.GetString("$this.ToolTip"));
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.gbPackHinweise.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWAHintDisappearAfterXSeconds)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.GroupBox gbPackHinweise;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.CheckBox cbAlleHinweiseAlsPopup;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.NumericUpDown nudWAHintDisappearAfterXSeconds;
        private System.Windows.Forms.CheckBox cbWAHintDisappearAfterXSeconds;
        private System.Windows.Forms.CheckBox cbVerpackenAnmerkung;
        private System.Windows.Forms.CheckBox cbEigenesFeld;
        private System.Windows.Forms.CheckBox cbHinweisArtikelAnmerkung;
        private System.Windows.Forms.CheckBox cbVerpackenBestellhinweis;
        private System.Windows.Forms.ToolTip toolTipPackhinweiseOptionen;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbEigenesFeldAuswahl;
    }
}
