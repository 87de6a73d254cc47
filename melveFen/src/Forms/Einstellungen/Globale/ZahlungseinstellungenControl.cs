/*
 * A WinForms user control for editing the payment fields of a cylatroEinstellungen record: VAT
 * percentage, payment term in days, a VAT label text and a rounding flag. The constructor builds
 * the layout, then creates a SimpleObjectBinder tied to the error provider, registers four
 * bindings and attaches tooltips. Each binding pairs a record property with a private property of
 * this control that turns the widget's text or check state into an int, double, string or "Y"/"N".
 * Invalid numeric text becomes -1 rather than an exception, so the record and the error display
 * see the bad value instead of the control failing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using privaNix;
using melveFen.Forms.Binder;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Einstellungen.Globale
{
    public class ZahlungseinstellungenControl : cylatroUserControl
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanelMain;
        private GroupBox groupBoxZahlung;
        private TableLayoutPanel tableLayoutPanelZahlung;
        private TextBox txtMwSt;
        private Label lblMwSt;
        private Label lblZahlungsziel;
        private TextBox txtZahlungsziel;
        private CheckBox chkRunden;
        private ErrorProvider errorProvider;
        private Label lblBezeichnung;
        private TextBox txtBezeichnung;
        /// <summary>
        /// Readonly and set only in the constructor, so EinstellungenDataSource works only after
        /// construction has finished; the control keeps no record reference of its own.
        /// </summary>
        private readonly SimpleObjectBinder<cylatroEinstellungen> _binder;

        public cylatroEinstellungen EinstellungenDataSource
        {
            get { return _binder.DataSource; }
            set { _binder.DataSource = value; }
        }

        public ZahlungseinstellungenControl()
        {
            InitializeComponent();
            // The binder needs errorProvider, which InitializeComponent creates, so this call must
            // follow it.
            _binder = new SimpleObjectBinder<cylatroEinstellungen>(this, errorProvider);
            // Must run after _binder is assigned on the line above, because every Bind call goes
            // through it.
            BindControls();
            SetToolTips();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the error provider and the ToolTip from SetToolTips, so both are
            // released here only when disposing is true.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a four-column grid with labels in columns 0 and 2 and inputs in columns 1 and
        /// 3, which split the spare width 70:30. The fourth row takes the leftover height. The -20
        /// icon padding draws the error icons inside the right edge of the two numeric text boxes.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            tableLayoutPanelMain = new TableLayoutPanel();
            groupBoxZahlung = new GroupBox();
            tableLayoutPanelZahlung = new TableLayoutPanel();
            txtMwSt = new TextBox();
            lblMwSt = new Label();
            lblZahlungsziel = new Label();
            txtZahlungsziel = new TextBox();
            chkRunden = new CheckBox();
            lblBezeichnung = new Label();
            txtBezeichnung = new TextBox();
            errorProvider = new ErrorProvider(components);
            tableLayoutPanelMain.SuspendLayout();
            groupBoxZahlung.SuspendLayout();
            tableLayoutPanelZahlung.SuspendLayout();
            ((ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            tableLayoutPanelMain.AutoSize = true;
            tableLayoutPanelMain.ColumnCount = 1;
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelMain.Controls.Add(groupBoxZahlung, 0, 0);
            tableLayoutPanelMain.Dock = DockStyle.Fill;
            tableLayoutPanelMain.Location = new Point(0, 0);
            tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            tableLayoutPanelMain.RowCount = 2;
            tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanelMain.Size = new Size(511, 100);
            tableLayoutPanelMain.TabIndex = 0;
            // 
            // groupBoxZahlung
            // 
            groupBoxZahlung.AutoSize = true;
            groupBoxZahlung.Controls.Add(tableLayoutPanelZahlung);
            groupBoxZahlung.Dock = DockStyle.Fill;
            groupBoxZahlung.Location = new Point(3, 3);
            groupBoxZahlung.Name = "groupBoxZahlung";
            groupBoxZahlung.Size = new Size(505, 94);
            groupBoxZahlung.TabIndex = 0;
            groupBoxZahlung.TabStop = false;
            groupBoxZahlung.Text = "Zahlungseinstellungen";
            // 
            // tableLayoutPanelZahlung
            // 
            tableLayoutPanelZahlung.AutoSize = true;
            tableLayoutPanelZahlung.ColumnCount = 4;
            tableLayoutPanelZahlung.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelZahlung.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70f));
            tableLayoutPanelZahlung.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelZahlung.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30f));
            tableLayoutPanelZahlung.Controls.Add(txtMwSt, 1, 0);
            tableLayoutPanelZahlung.Controls.Add(lblMwSt, 0, 0);
            tableLayoutPanelZahlung.Controls.Add(lblZahlungsziel, 0, 1);
            tableLayoutPanelZahlung.Controls.Add(txtZahlungsziel, 1, 1);
            tableLayoutPanelZahlung.Controls.Add(chkRunden, 0, 2);
            tableLayoutPanelZahlung.Controls.Add(lblBezeichnung, 2, 0);
            tableLayoutPanelZahlung.Controls.Add(txtBezeichnung, 3, 0);
            tableLayoutPanelZahlung.Dock = DockStyle.Fill;
            tableLayoutPanelZahlung.Location = new Point(3, 16);
            tableLayoutPanelZahlung.Name = "tableLayoutPanelZahlung";
            tableLayoutPanelZahlung.RowCount = 4;
            tableLayoutPanelZahlung.RowStyles.Add(new RowStyle());
            tableLayoutPanelZahlung.RowStyles.Add(new RowStyle());
            tableLayoutPanelZahlung.RowStyles.Add(new RowStyle());
            tableLayoutPanelZahlung.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanelZahlung.Size = new Size(499, 75);
            tableLayoutPanelZahlung.TabIndex = 0;
            // 
            // txtMwSt
            // 
            txtMwSt.Dock = DockStyle.Fill;
            errorProvider.SetIconPadding(txtMwSt, -20);
            txtMwSt.Location = new Point(112, 3);
            txtMwSt.Name = "txtMwSt";
            txtMwSt.Size = new Size(241, 20);
            txtMwSt.TabIndex = 0;
            // 
            // lblMwSt
            // 
            lblMwSt.Anchor = AnchorStyles.Right;
            lblMwSt.AutoSize = true;
            lblMwSt.Location = new Point(52, 6);
            lblMwSt.Name = "lblMwSt";
            lblMwSt.Size = new Size(54, 13);
            lblMwSt.TabIndex = 0;
            lblMwSt.Text = "MwSt (%):";
            // 
            // lblZahlungsziel
            // 
            lblZahlungsziel.Anchor = AnchorStyles.None;
            lblZahlungsziel.AutoSize = true;
            lblZahlungsziel.Location = new Point(3, 32);
            lblZahlungsziel.Name = "lblZahlungsziel";
            lblZahlungsziel.Size = new Size(103, 13);
            lblZahlungsziel.TabIndex = 0;
            lblZahlungsziel.Text = "Zahlungsziel (Tage):";
            // 
            // txtZahlungsziel
            // 
            txtZahlungsziel.Dock = DockStyle.Fill;
            errorProvider.SetIconPadding(txtZahlungsziel, -20);
            txtZahlungsziel.Location = new Point(112, 29);
            txtZahlungsziel.Name = "txtZahlungsziel";
            txtZahlungsziel.Size = new Size(241, 20);
            txtZahlungsziel.TabIndex = 2;
            // 
            // chkRunden
            // 
            chkRunden.AutoSize = true;
            tableLayoutPanelZahlung.SetColumnSpan(chkRunden, 2);
            chkRunden.Dock = DockStyle.Fill;
            chkRunden.Location = new Point(3, 55);
            chkRunden.Name = "chkRunden";
            chkRunden.Size = new Size(350, 17);
            chkRunden.TabIndex = 3;
            chkRunden.Text = "Runden";
            chkRunden.UseVisualStyleBackColor = true;
            // 
            // lblBezeichnung
            // 
            lblBezeichnung.AutoSize = true;
            lblBezeichnung.Dock = DockStyle.Fill;
            lblBezeichnung.Location = new Point(359, 0);
            lblBezeichnung.Name = "lblBezeichnung";
            lblBezeichnung.Size = new Size(31, 26);
            lblBezeichnung.TabIndex = 0;
            lblBezeichnung.Text = "Bez.:";
            lblBezeichnung.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtBezeichnung
            // 
            txtBezeichnung.Dock = DockStyle.Fill;
            txtBezeichnung.Location = new Point(396, 3);
            txtBezeichnung.Name = "txtBezeichnung";
            txtBezeichnung.Size = new Size(100, 20);
            txtBezeichnung.TabIndex = 1;
            // 
            // errorProvider
            // 
            errorProvider.ContainerControl = this;
            // 
            // ZahlungseinstellungenControl
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(tableLayoutPanelMain);
            Name = "ZahlungseinstellungenControl";
            Size = new Size(511, 100);
            tableLayoutPanelMain.ResumeLayout(false);
            tableLayoutPanelMain.PerformLayout();
            groupBoxZahlung.ResumeLayout(false);
            groupBoxZahlung.PerformLayout();
            tableLayoutPanelZahlung.ResumeLayout(false);
            tableLayoutPanelZahlung.PerformLayout();
            ((ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private void BindControls()
        {
            // Each Bind links a property of the settings record, a private property of this
            // control that converts the text, and the control used for error display.
            _binder.Bind(
                () => EinstellungenDataSource.nZahlungsziel,
                () => nZahlungsziel,
                txtZahlungsziel);
            _binder.Bind(
                () => EinstellungenDataSource.fMwSt,
                () => fMwSt,
                txtMwSt);
            // The free-text label binds to the record's cUSt property with no conversion.
            _binder.Bind(
                () => EinstellungenDataSource.cUSt,
                () => cBezeichnung,
                txtBezeichnung);
            // The checkbox binds through a string property, so the record receives "Y" or "N"
            // rather than a boolean.
            _binder.Bind(
                () => EinstellungenDataSource.nRunden,
                () => nRunden,
                chkRunden);
        }

        private int nZahlungsziel
        {
            get
            {
                int ret;
                // Empty or non-numeric text yields -1 instead of throwing, so an invalid entry
                // reaches the binder as a negative number of days.
                if (int.TryParse(txtZahlungsziel.Text, out ret)) return ret;
                return -1;
            }
            // Round-trips with the getter: 30 is shown as "30" and reads back as 30, while a
            // stored -1 is shown as "-1".
            set { txtZahlungsziel.Text = value.ToString(); }
        }

        private double fMwSt
        {
            get
            {
                double ret;
                // Accepts both "7,5" and "7.5": the comma is turned into a point and parsed with
                // the invariant culture, so the result does not depend on the machine's regional
                // settings.
                var cTemp = txtMwSt.Text.Replace(",",".");
                // Only a sign and a decimal point are allowed, so thousands separators, exponents
                // and surrounding spaces fail the parse. A failed parse yields -1.
                if (double.TryParse(cTemp, System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out ret)) return ret;
                // Example: "19,0" becomes "19.0" and parses to 19. "1.000,5" becomes "1.000.5",
                // which fails the parse and returns -1.
                return -1;
            }
            // The value is written with the current culture, so on a German system 7.5 is shown as
            // "7,5". The getter reads it back correctly because commas are converted.
            set { txtMwSt.Text = value.ToString(); }
        }

        private string cBezeichnung
        {
            // The text is passed through unchanged, with no trimming, so empty text or spaces
            // reach the record as they are.
            get { return txtBezeichnung.Text; }
            set { txtBezeichnung.Text = value; }
        }

        private string nRunden
        {
            get
            {
                // The settings record stores rounding as the text "Y" or "N", not as a boolean.
                if (chkRunden.Checked) return "Y";
                return "N";
            }
            // Only exactly "Y" checks the box. Null, "y" or any other text leaves it unchecked,
            // and the next read writes "N".
            set { chkRunden.Checked = (value == "Y"); }
        }

        /// <summary>
        /// ShowAlways shows tips even when the form is not active. They appear after 200 ms, stay
        /// for 5 s, and reappear after 500 ms when the pointer moves to another control.
        /// </summary>
        private void SetToolTips()
        {
            // This ToolTip is added to components, so the Dispose override releases it.
            ToolTip tt = new ToolTip(components);
            tt.ShowAlways = true;
            tt.AutoPopDelay = 5000;
            tt.ReshowDelay = 500;
            tt.InitialDelay = 200;
            tt.SetToolTip(chkRunden, "Die Checkbox für das Runden wird in den globalen Einstellungen gesetzt " +
                                       "(Globale Einstellungen / Allgemeine Einstellungen / Sonstiges), " +
                                       "da Rmdentscheidungen erheblichen Einfluss auf die ganze Vorgangsbearbeitung haben.");
            tt.SetToolTip(txtMwSt, "Bitte prüfen Sie Ihre Mehrwertsteuereinstellung um fehlerhafte Rundungen in ERPs auszuschließen.\r\n" +
                                       "In einzelnen Plugins (z.b. XT/Gambio GX4) wird die Mehrwertsteuereinstellung aus der " +
                                       "Fremdsoftware ausgelesen (im Zweifel dort kontrollieren). Nach anpassung des XT/Gambio GX4 MWSt Sattzes " +
                                       "wird auch der DefaultTax Satz (zb Versandkosten) dementsprechend angepasst. Unter anderem " +
                                       "durch Rundungen kann es in seltenen Fällen zu Abweichnungen kommen (natürlich immer zugunsten des Endkunden).");
            tt.SetToolTip(txtBezeichnung,  "Die Mehrwertsteuerbezeichnung ist zwingend erforderlich um evitl. Wawi Schnittstellenprobleme, " +
                                        "wie zum Beispiel fehlende Mehrwertsteuererfassung bzw. Auslesen auszuschließen.");
            tt.SetToolTip(txtZahlungsziel, "Das Zahlungsziel wird in Tagen angegeben.");
        }
    }
}
