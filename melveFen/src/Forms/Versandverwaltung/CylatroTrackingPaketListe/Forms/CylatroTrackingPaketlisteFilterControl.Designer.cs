using System.Windows.Forms;
using privaNix;

namespace melveFen.Forms.Versandverwaltung.CylatroTrackingPaketListe.Forms
{
    partial class CylatroTrackingPaketlisteFilterControl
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CylatroTrackingPaketlisteFilterControl));
            tlpMain = new System.Windows.Forms.TableLayoutPanel();
            cmbVersandart = new System.Windows.Forms.ComboBox();
            cmbFirma = new System.Windows.Forms.ComboBox();
            cmbZahlungsart = new System.Windows.Forms.ComboBox();
            cmbVersanddienstleister = new System.Windows.Forms.ComboBox();
            cmbSendungsZustand = new System.Windows.Forms.ComboBox();
            lieferscheinZeitraumPicker = new privaNix.VersandZeitraumPicker();
            stbVorgang = new privaNix.CustomizableSearchTextBox();
            stbKunde = new privaNix.CustomizableSearchTextBox();
            flpFilterButtons = new FlowLayoutPanel();
            btnRefresh = new Button();
            btnDeleteFilters = new Button();
            errorProvider1 = new ErrorProvider(components);
            tlpMain.SuspendLayout();
            flpFilterButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            SuspendLayout();
            // 
            // tlpMain
            // 
            tlpMain.AutoSize = true;
            tlpMain.ColumnCount = 10;
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            tlpMain.Controls.Add(cmbVersandart, 0, 1);
            tlpMain.Controls.Add(cmbFirma, 1, 1);
            tlpMain.Controls.Add(cmbZahlungsart, 2, 1);
            tlpMain.Controls.Add(cmbVersanddienstleister, 3, 1);
            tlpMain.Controls.Add(cmbSendungsZustand, 4, 1);
            tlpMain.Controls.Add(lieferscheinZeitraumPicker, 9, 0);
            tlpMain.Controls.Add(stbVorgang, 0, 0);
            tlpMain.Controls.Add(stbKunde, 1, 0);
            tlpMain.Controls.Add(flpFilterButtons, 2, 0);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Location = new System.Drawing.Point(0, 0);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 2;
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.Size = new System.Drawing.Size(1209, 54);
            tlpMain.TabIndex = 0;
            // 
            // cmbVersandart
            // 
            cmbVersandart.Dock = DockStyle.Fill;
            cmbVersandart.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbVersandart.FormattingEnabled = true;
            cmbVersandart.Location = new System.Drawing.Point(3, 29);
            cmbVersandart.Name = "cmbVersandart";
            cmbVersandart.Size = new System.Drawing.Size(140, 21);
            cmbVersandart.TabIndex = 10;
            cmbVersandart.DropDown += cmbVersandart_DropDown;
            // 
            // cmbFirma
            // 
            cmbFirma.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFirma.FormattingEnabled = true;
            cmbFirma.Location = new System.Drawing.Point(149, 29);
            cmbFirma.Name = "cmbFirma";
            cmbFirma.Size = new System.Drawing.Size(140, 21);
            cmbFirma.TabIndex = 11;
            cmbFirma.DropDown += cmbFirma_DropDown;
            // 
            // cmbZahlungsart
            // 
            cmbZahlungsart.Dock = DockStyle.Fill;
            cmbZahlungsart.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbZahlungsart.FormattingEnabled = true;
            cmbZahlungsart.Location = new System.Drawing.Point(295, 29);
            cmbZahlungsart.Name = "cmbZahlungsart";
            cmbZahlungsart.Size = new System.Drawing.Size(140, 21);
            cmbZahlungsart.TabIndex = 12;
            cmbZahlungsart.DropDown += cmbZahlungsart_DropDown;
            // 
            // cmbVersanddienstleister
            // 
            cmbVersanddienstleister.Dock = DockStyle.Fill;
            cmbVersanddienstleister.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbVersanddienstleister.FormattingEnabled = true;
            cmbVersanddienstleister.Location = new System.Drawing.Point(441, 29);
            cmbVersanddienstleister.Name = "cmbVersanddienstleister";
            cmbVersanddienstleister.Size = new System.Drawing.Size(166, 21);
            cmbVersanddienstleister.TabIndex = 13;
            cmbVersanddienstleister.DropDown += cmbVersanddienstleister_DropDown;
            // 
            // cmbSendungsZustand
            // 
            cmbSendungsZustand.Dock = DockStyle.Fill;
            cmbSendungsZustand.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSendungsZustand.FormattingEnabled = true;
            cmbSendungsZustand.Location = new System.Drawing.Point(613, 29);
            cmbSendungsZustand.Name = "cmbSendungsZustand";
            cmbSendungsZustand.Size = new System.Drawing.Size(166, 21);
            cmbSendungsZustand.TabIndex = 14;
            cmbSendungsZustand.DropDown += cmbSendungsZustand_DropDown;
            // 
            // lieferscheinZeitraumPicker
            // 
            lieferscheinZeitraumPicker.AutoSize = true;
            lieferscheinZeitraumPicker.Dock = DockStyle.Fill;
            lieferscheinZeitraumPicker.Location = new System.Drawing.Point(1059, 0);
            lieferscheinZeitraumPicker.Margin = new Padding(0);
            lieferscheinZeitraumPicker.Modus = prireTec.BusinessLayer.Versandverwaltung.VersandZeitraum.ZeitraumModus.LieferscheinDatum;
            lieferscheinZeitraumPicker.Name = "lieferscheinZeitraumPicker";
            tlpMain.SetRowSpan(lieferscheinZeitraumPicker, 2);
            lieferscheinZeitraumPicker.Size = new System.Drawing.Size(150, 54);
            lieferscheinZeitraumPicker.TabIndex = 15;
            // 
            // stbVorgang
            // 
            stbVorgang.AllowExactSearch = true;
            stbVorgang.CueText = "Vorgang";
            stbVorgang.Dock = DockStyle.Fill;
            stbVorgang.Location = new System.Drawing.Point(3, 3);
            stbVorgang.Name = "stbVorgang";
            stbVorgang.SearchFields = null;
            stbVorgang.Size = new System.Drawing.Size(140, 20);
            stbVorgang.TabIndex = 1;
            // 
            // stbKunde
            // 
            stbKunde.AllowExactSearch = true;
            stbKunde.CueText = "Kunde";
            stbKunde.Dock = DockStyle.Fill;
            stbKunde.Location = new System.Drawing.Point(149, 3);
            stbKunde.Name = "stbKunde";
            stbKunde.SearchFields = null;
            stbKunde.Size = new System.Drawing.Size(140, 20);
            stbKunde.TabIndex = 2;
            // 
            // flpFilterButtons
            // 
            flpFilterButtons.AutoSize = true;
            flpFilterButtons.Controls.Add(btnRefresh);
            flpFilterButtons.Controls.Add(btnDeleteFilters);
            flpFilterButtons.Dock = DockStyle.Fill;
            flpFilterButtons.Location = new System.Drawing.Point(292, 0);
            flpFilterButtons.Margin = new Padding(0);
            flpFilterButtons.Name = "flpFilterButtons";
            flpFilterButtons.Size = new System.Drawing.Size(146, 26);
            flpFilterButtons.TabIndex = 21;
            // 
            // btnRefresh
            // 
            btnRefresh.BackColor = System.Drawing.SystemColors.Control;
            btnRefresh.Image = Properties.Resources.refresh;
            btnRefresh.Location = new System.Drawing.Point(3, 0);
            btnRefresh.Margin = new Padding(3, 0, 3, 3);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new System.Drawing.Size(20, 21);
            btnRefresh.TabIndex = 25;
            btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnRefresh.UseVisualStyleBackColor = true;
            btnRefresh.Click += btnRefresh_Click;
            // 
            // btnDeleteFilters
            // 
            btnDeleteFilters.BackColor = System.Drawing.SystemColors.Control;
            btnDeleteFilters.Image = (System.Drawing.Image)resources.GetObject("btnDeleteFilters.Image");
            btnDeleteFilters.Location = new System.Drawing.Point(29, 0);
            btnDeleteFilters.Margin = new Padding(3, 0, 3, 3);
            btnDeleteFilters.Name = "btnDeleteFilters";
            btnDeleteFilters.Size = new System.Drawing.Size(20, 21);
            btnDeleteFilters.TabIndex = 14;
            btnDeleteFilters.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnDeleteFilters.UseVisualStyleBackColor = true;
            btnDeleteFilters.Click += btnDeleteFilters_Click;
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // CylatroTrackingPaketlisteFilterControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tlpMain);
            Name = "CylatroTrackingPaketlisteFilterControl";
            Size = new System.Drawing.Size(1209, 54);
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            flpFilterButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        private TableLayoutPanel tlpMain;
        private ComboBox cmbVersandart;
        private ErrorProvider errorProvider1;
        private ComboBox cmbVersanddienstleister;
        private VersandZeitraumPicker lieferscheinZeitraumPicker;
        private ComboBox cmbZahlungsart;
        private ComboBox cmbSendungsZustand;
        private ComboBox cmbFirma;
        private FlowLayoutPanel flpFilterButtons;
        private Button btnRefresh;
        private Button btnDeleteFilters;
        #region Designer Controls
        private CustomizableSearchTextBox stbVorgang;
        private CustomizableSearchTextBox stbKunde;
        #endregion

   }
}
