using System.ComponentModel;
using System.Windows.Forms;
using privaNix;

namespace melveFen.Forms.Statistik.Form.Verwaltung
{
    partial class AllgemeineEinstellungenControl : cylatroUserControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox gbFilterkriterum;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.TableLayoutPanel tlpFilterkriterium;
        private System.Windows.Forms.Label lblEinteilungsName;
        private System.Windows.Forms.ComboBox cbStatistikGruppierung;
        private System.Windows.Forms.Label lblSeries;
        private System.Windows.Forms.ComboBox cbAuffaecherungen;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.CheckBox cbBeachteNull;
        private System.Windows.Forms.GroupBox gbZeitraum;
        private System.Windows.Forms.TableLayoutPanel tlpZeitraum;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.ComboBox cbZeitEinheit;
        private ZeitraumAuswahl.ZeitraumControl zeitraumControl1;
        private System.Windows.Forms.NumericUpDown nudAnzahl;
        private System.Windows.Forms.ComboBox cbAuswahlBegrenzen;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.GroupBox gbOptionaleEinstellungen;
        private System.Windows.Forms.TableLayoutPanel tlpOptionaleEinstellungen;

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
            this.components = new Container();
            this.gbFilterkriterum = new GroupBox();
            this.tlpFilterkriterium = new TableLayoutPanel();
            this.nudAnzahl = new System.Windows.Forms.NumericUpDown();
            this.cbBeachteNull = new System.Windows.Forms.CheckBox();
            this.lblEinteilungsName = new Label();
            this.cbStatistikGruppierung = new ComboBox();
            this.lblSeries = new Label();
            this.cbAuffaecherungen = new ComboBox();
            this.label1 = new Label();
            this.cbAuswahlBegrenzen = new ComboBox();
            this.tlpMain = new TableLayoutPanel();
            this.gbZeitraum = new GroupBox();
            this.tlpZeitraum = new TableLayoutPanel();
            this.lblTime = new Label();
            this.cbZeitEinheit = new ComboBox();
            this.zeitraumControl1 = new ZeitraumAuswahl.ZeitraumControl();
            this.gbOptionaleEinstellungen = new System.Windows.Forms.GroupBox();
            this.tlpOptionaleEinstellungen = new System.Windows.Forms.TableLayoutPanel();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.gbFilterkriterum.SuspendLayout();
            this.tlpFilterkriterium.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAnzahl)).BeginInit();
            this.tlpMain.SuspendLayout();
            this.gbZeitraum.SuspendLayout();
            this.tlpZeitraum.SuspendLayout();
            this.gbOptionaleEinstellungen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // gbFilterkriterum
            // 
            this.gbFilterkriterum.AutoSize = true;
            this.gbFilterkriterum.Controls.Add(this.tlpFilterkriterium);
            this.gbFilterkriterum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbFilterkriterum.Location = new System.Drawing.Point(3, 3);
            this.gbFilterkriterum.Name = "gbFilterkriterum";
            this.gbFilterkriterum.Size = new System.Drawing.Size(630, 123);
            this.gbFilterkriterum.TabIndex = 5;
            this.gbFilterkriterum.TabStop = false;
            this.gbFilterkriterum.Text = "Filterkriterium";
            // 
            // tlpFilterkriterium
            // 
            this.tlpFilterkriterium.AutoSize = true;
            this.tlpFilterkriterium.ColumnCount = 3;
            this.tlpFilterkriterium.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpFilterkriterium.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpFilterkriterium.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpFilterkriterium.Controls.Add(this.nudAnzahl, 2, 2);
            this.tlpFilterkriterium.Controls.Add(this.cbBeachteNull, 0, 3);
            this.tlpFilterkriterium.Controls.Add(this.lblEinteilungsName, 0, 0);
            this.tlpFilterkriterium.Controls.Add(this.cbStatistikGruppierung, 1, 0);
            this.tlpFilterkriterium.Controls.Add(this.lblSeries, 0, 1);
            this.tlpFilterkriterium.Controls.Add(this.cbAuffaecherungen, 1, 1);
            this.tlpFilterkriterium.Controls.Add(this.label1, 0, 2);
            this.tlpFilterkriterium.Controls.Add(this.cbAuswahlBegrenzen, 1, 2);
            this.tlpFilterkriterium.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFilterkriterium.Location = new System.Drawing.Point(3, 16);
            this.tlpFilterkriterium.Name = "tlpFilterkriterium";
            this.tlpFilterkriterium.RowCount = 4;
            this.tlpFilterkriterium.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFilterkriterium.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFilterkriterium.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFilterkriterium.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFilterkriterium.Size = new System.Drawing.Size(624, 104);
            this.tlpFilterkriterium.TabIndex = 27;
            // 
            // nudAnzahl
            // 
            this.nudAnzahl.AutoSize = true;
            this.nudAnzahl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudAnzahl.Location = new System.Drawing.Point(471, 57);
            this.nudAnzahl.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudAnzahl.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAnzahl.Name = "nudAnzahl";
            this.nudAnzahl.Size = new System.Drawing.Size(150, 20);
            this.nudAnzahl.TabIndex = 3;
            this.nudAnzahl.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cbBeachteNull
            // 
            this.cbBeachteNull.AutoSize = true;
            this.cbBeachteNull.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbBeachteNull.Location = new System.Drawing.Point(3, 84);
            this.cbBeachteNull.Name = "cbBeachteNull";
            this.cbBeachteNull.Size = new System.Drawing.Size(306, 17);
            this.cbBeachteNull.TabIndex = 4;
            this.cbBeachteNull.Text = "Alles beachten? (performancelastig)";
            this.cbBeachteNull.UseVisualStyleBackColor = true;
            // 
            // lblEinteilungsName
            // 
            this.lblEinteilungsName.AutoSize = true;
            this.lblEinteilungsName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEinteilungsName.Location = new System.Drawing.Point(3, 0);
            this.lblEinteilungsName.Name = "lblEinteilungsName";
            this.lblEinteilungsName.Size = new System.Drawing.Size(306, 27);
            this.lblEinteilungsName.TabIndex = 7;
            this.lblEinteilungsName.Text = "Gruppieren nach:";
            this.lblEinteilungsName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbStatistikGruppierung
            // 
            this.tlpFilterkriterium.SetColumnSpan(this.cbStatistikGruppierung, 2);
            this.cbStatistikGruppierung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbStatistikGruppierung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatistikGruppierung.FormattingEnabled = true;
            this.cbStatistikGruppierung.ItemHeight = 13;
            this.cbStatistikGruppierung.Location = new System.Drawing.Point(315, 3);
            this.cbStatistikGruppierung.Name = "cbStatistikGruppierung";
            this.cbStatistikGruppierung.Size = new System.Drawing.Size(306, 21);
            this.cbStatistikGruppierung.TabIndex = 0;
            // 
            // lblSeries
            // 
            this.lblSeries.AutoSize = true;
            this.lblSeries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSeries.Location = new System.Drawing.Point(3, 27);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Size = new System.Drawing.Size(306, 27);
            this.lblSeries.TabIndex = 9;
            this.lblSeries.Text = "Auffächern nach:";
            this.lblSeries.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbAuffaecherungen
            // 
            this.tlpFilterkriterium.SetColumnSpan(this.cbAuffaecherungen, 2);
            this.cbAuffaecherungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbAuffaecherungen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAuffaecherungen.FormattingEnabled = true;
            this.cbAuffaecherungen.ItemHeight = 13;
            this.cbAuffaecherungen.Location = new System.Drawing.Point(315, 30);
            this.cbAuffaecherungen.Name = "cbAuffaecherungen";
            this.cbAuffaecherungen.Size = new System.Drawing.Size(306, 21);
            this.cbAuffaecherungen.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(306, 27);
            this.label1.TabIndex = 16;
            this.label1.Text = "Auswahl begrenzen:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbAuswahlBegrenzen
            // 
            this.cbAuswahlBegrenzen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbAuswahlBegrenzen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAuswahlBegrenzen.FormattingEnabled = true;
            this.cbAuswahlBegrenzen.Location = new System.Drawing.Point(315, 57);
            this.cbAuswahlBegrenzen.Name = "cbAuswahlBegrenzen";
            this.cbAuswahlBegrenzen.Size = new System.Drawing.Size(150, 21);
            this.cbAuswahlBegrenzen.TabIndex = 2;
            // 
            // tlpMain
            // 
            this.tlpMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.gbZeitraum, 0, 1);
            this.tlpMain.Controls.Add(this.gbFilterkriterum, 0, 0);
            this.tlpMain.Controls.Add(this.gbOptionaleEinstellungen, 0, 2);
            this.tlpMain.Location = new System.Drawing.Point(-1, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 4;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(636, 212);
            this.tlpMain.TabIndex = 1;
            // 
            // gbZeitraum
            // 
            this.gbZeitraum.AutoSize = true;
            this.gbZeitraum.Controls.Add(this.tlpZeitraum);
            this.gbZeitraum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbZeitraum.Location = new System.Drawing.Point(3, 132);
            this.gbZeitraum.Name = "gbZeitraum";
            this.gbZeitraum.Size = new System.Drawing.Size(630, 52);
            this.gbZeitraum.TabIndex = 29;
            this.gbZeitraum.TabStop = false;
            this.gbZeitraum.Text = "Zeitraum";
            // 
            // tlpZeitraum
            // 
            this.tlpZeitraum.AutoSize = true;
            this.tlpZeitraum.ColumnCount = 2;
            this.tlpZeitraum.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpZeitraum.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpZeitraum.Controls.Add(this.lblTime, 0, 0);
            this.tlpZeitraum.Controls.Add(this.cbZeitEinheit, 1, 0);
            this.tlpZeitraum.Controls.Add(this.zeitraumControl1, 0, 2);
            this.tlpZeitraum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpZeitraum.Location = new System.Drawing.Point(3, 16);
            this.tlpZeitraum.Name = "tlpZeitraum";
            this.tlpZeitraum.RowCount = 3;
            this.tlpZeitraum.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpZeitraum.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpZeitraum.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpZeitraum.Size = new System.Drawing.Size(624, 33);
            this.tlpZeitraum.TabIndex = 28;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTime.Location = new System.Drawing.Point(3, 0);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(306, 27);
            this.lblTime.TabIndex = 3;
            this.lblTime.Text = "Einschränkung:";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbZeitEinheit
            // 
            this.cbZeitEinheit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbZeitEinheit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbZeitEinheit.FormattingEnabled = true;
            this.cbZeitEinheit.Location = new System.Drawing.Point(315, 3);
            this.cbZeitEinheit.Name = "cbZeitEinheit";
            this.cbZeitEinheit.Size = new System.Drawing.Size(306, 21);
            this.cbZeitEinheit.TabIndex = 5;
            // 
            // zeitraumControl1
            // 
            this.zeitraumControl1.AutoSize = true;
            this.zeitraumControl1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tlpZeitraum.SetColumnSpan(this.zeitraumControl1, 2);
            this.zeitraumControl1.DataSource = null;
            this.zeitraumControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zeitraumControl1.DynamischeAnzahl = 1;
            this.zeitraumControl1.DynamischerTyp = CYLATRO.Statistik.Oeffentlich.Baukaesten.Zeitraeume.Dynamisch.DynamischeTypen.LetztenN_TageAngefangenBeiHeute;
            this.zeitraumControl1.Location = new System.Drawing.Point(0, 30);
            this.zeitraumControl1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.zeitraumControl1.MaxDynamischeAnzahl = int.MaxValue;
            this.zeitraumControl1.Name = "zeitraumControl1";
            this.zeitraumControl1.Size = new System.Drawing.Size(624, 1);
            this.zeitraumControl1.TabIndex = 5;
            // 
            // gbOptionaleEinstellungen
            // 
            this.gbOptionaleEinstellungen.AutoSize = true;
            this.gbOptionaleEinstellungen.Controls.Add(this.tlpOptionaleEinstellungen);
            this.gbOptionaleEinstellungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbOptionaleEinstellungen.Location = new System.Drawing.Point(3, 190);
            this.gbOptionaleEinstellungen.Name = "gbOptionaleEinstellungen";
            this.gbOptionaleEinstellungen.Size = new System.Drawing.Size(630, 19);
            this.gbOptionaleEinstellungen.TabIndex = 30;
            this.gbOptionaleEinstellungen.TabStop = false;
            this.gbOptionaleEinstellungen.Text = "Optionale Einstellungen";
            // 
            // tlpOptionaleEinstellungen
            // 
            this.tlpOptionaleEinstellungen.AutoSize = true;
            this.tlpOptionaleEinstellungen.ColumnCount = 2;
            this.tlpOptionaleEinstellungen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpOptionaleEinstellungen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpOptionaleEinstellungen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpOptionaleEinstellungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpOptionaleEinstellungen.Location = new System.Drawing.Point(3, 16);
            this.tlpOptionaleEinstellungen.Name = "tlpOptionaleEinstellungen";
            this.tlpOptionaleEinstellungen.RowCount = 1;
            this.tlpOptionaleEinstellungen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpOptionaleEinstellungen.Size = new System.Drawing.Size(624, 0);
            this.tlpOptionaleEinstellungen.TabIndex = 6;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // AllgemeineEinstellungenControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.Controls.Add(this.tlpMain);
            this.Name = "AllgemeineEinstellungenControl";
            this.Size = new System.Drawing.Size(636, 240);
            this.gbFilterkriterum.ResumeLayout(false);
            this.gbFilterkriterum.PerformLayout();
            this.tlpFilterkriterium.ResumeLayout(false);
            this.tlpFilterkriterium.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAnzahl)).EndInit();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.gbZeitraum.ResumeLayout(false);
            this.gbZeitraum.PerformLayout();
            this.tlpZeitraum.ResumeLayout(false);
            this.tlpZeitraum.PerformLayout();
            this.gbOptionaleEinstellungen.ResumeLayout(false);
            this.gbOptionaleEinstellungen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
