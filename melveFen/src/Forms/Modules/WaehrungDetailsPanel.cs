/*
 * A Windows Forms user control for editing one currency object. Each private property wraps one
 * control, and the constructor pairs it through a SimpleObjectBinder with the matching property of
 * the object. Assigning oWaehrung replaces the binder's data source and then recomputes which
 * controls are enabled. The ISO dropdown is filled once in the constructor, sorted by code. The
 * conversion factor is held at a floor of 0.001 by the setter, the control's Minimum and the Leave
 * handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Modules
{
    public class WaehrungDetailsPanel : privaNix.cylatroUserControl
    {
        private readonly SimpleObjectBinder<cylatroWaehrung> _oBinder;
        private readonly prireTec.Collections.brireRix<cylatroWaehrungiso> _oList_WaehrungISOs;
        /// <summary>
        /// True by default, set in the constructor. It is read only in AktualisiereControls, so
        /// changing it takes effect at the next assignment of oWaehrung.
        /// </summary>
        public bool bDisableForEmptyObject;

        private IContainer components;
        private TextBox txtBezeichnung;
        private TextBox txtHtml;
        private TextBox txtTrennzeichenCent;
        private ComboBox cboIso;
        private ErrorProvider errorProvider;
        private Label lblZuletztAktualisiert;
        private Label lblTrennzeichenCent;
        private Label lblUmrechnungsfaktor;
        private Label lblIso;
        private Label lblHtml;
        private Label lblBezeichnung;
        private CheckBox chkVorBetrag;
        private CheckBox chkStandard;
        private Label lblTrennzeichenTausend;
        private TextBox txtTrennzeichenTausend;
        private TextBox txtZuletztAktualisiert;
        private Label lblStandard;
        private Label lblVorBetrag;
        private NumericUpDown numUmrechnungsfaktor;

        public cylatroWaehrung oWaehrung
        {
            get { return _oBinder.DataSource; }
            // The data source is swapped first so that AktualisiereControls checks the new object;
            // assigning null disables the panel while bDisableForEmptyObject is true.
            set { _oBinder.DataSource = value; AktualisiereControls(); }
        }

        #region Properties

        private string cBezeichnung
        {
            get { return txtBezeichnung.Text; }
            set { txtBezeichnung.Text = value; }
        }

        private string cHtml
        {
            get { return txtHtml.Text; }
            set { txtHtml.Text = value; }
        }

        private string cIso
        {
            get
            {
                // Returns an empty string when nothing is selected, for example while the ISO list
                // is empty.
                return cboIso.SelectedItem != null
                    ? ((cylatroWaehrungiso)cboIso.SelectedItem).cISO
                    : "";
            }
            set
            {
                // A code not found in the list selects the first entry instead; with list A, B, C,
                // the value "Q" selects A.
                cboIso.SelectedItem = _oList_WaehrungISOs.FirstOrDefault(oWaehrungIso => oWaehrungIso.cISO == value) ?? _oList_WaehrungISOs[0];
            }
        }

        private double dUmrechnungsfaktor
        {
            get { return (double)numUmrechnungsfaktor.Value; }
            // NumericUpDown throws for values below its Minimum, so smaller values are raised
            // first: 0 or -5 becomes 0.001.
            set { numUmrechnungsfaktor.Value = Math.Max((decimal)value, 0.001m); }
        }

        private string cTrennzeichenCent
        {
            get { return txtTrennzeichenCent.Text; }
            set { txtTrennzeichenCent.Text = value; }
        }

        private string cTrennzeichenTausend
        {
            get { return txtTrennzeichenTausend.Text; }
            set { txtTrennzeichenTausend.Text = value; }
        }

        private bool bVorBetrag
        {
            get { return chkVorBetrag.Checked; }
            set { chkVorBetrag.Checked = value; }
        }

        private bool bStandard
        {
            get { return chkStandard.Checked; }
            set { chkStandard.Checked = value; }
        }

        private DateTime dZuletztAktualisiert
        {
            get
            {
                DateTime result;
                // A failed parse, such as empty text, leaves result at DateTime.MinValue, which
                // the setter turns back into empty text.
                DateTime.TryParse(txtZuletztAktualisiert.Text, out result);
                return result;
            }

            set { txtZuletztAktualisiert.Text = value == DateTime.MinValue ? "" : value.ToString(); }
        }

        #endregion

        public WaehrungDetailsPanel()
        {
            bDisableForEmptyObject = true;

            InitializeComponent();

            numUmrechnungsfaktor.Minimum = 0.001m;
            // Lifting the upper limit means only the 0.001 floor constrains the factor.
            numUmrechnungsfaktor.Maximum = decimal.MaxValue;

            _oList_WaehrungISOs = new prireTec.Collections.brireRix<cylatroWaehrungiso>();

            // In the designer no ISO records are loaded, and the dropdown stays empty.
            if (!DesignMode)
            {
                var oList = cylatroWaehrungisoList.FindAll().ToList();
                // The comparison ignores case and uses the current culture, so "usd" and "USD"
                // sort together.
                oList.Sort((oWaehrungIso1, oWaehrungIso2) =>
                    string.Compare(oWaehrungIso1.cISO, oWaehrungIso2.cISO, StringComparison.CurrentCultureIgnoreCase));
                foreach (var oWaehrungIso in oList)
                {
                    _oList_WaehrungISOs.Add(oWaehrungIso);
                }
            }

            // The list is filled before it is bound, so the combo shows every entry; DisplayMember
            // shows each item's cISO.
            cboIso.DataSource = _oList_WaehrungISOs;
            cboIso.DisplayMember = "cISO";

            _oBinder = new SimpleObjectBinder<cylatroWaehrung>(this, errorProvider);
            _oBinder.Bind(() => oWaehrung.cName, () => cBezeichnung, txtBezeichnung);
            _oBinder.Bind(() => oWaehrung.cNameHTML, () => cHtml, txtHtml);
            _oBinder.Bind(() => oWaehrung.cEAMapping, () => cIso, cboIso);
            _oBinder.Bind(() => oWaehrung.fFaktor, () => dUmrechnungsfaktor, numUmrechnungsfaktor);
            _oBinder.Bind(() => oWaehrung.cTrennzeichenCent, () => cTrennzeichenCent, txtTrennzeichenCent);
            _oBinder.Bind(() => oWaehrung.cTrennzeichenTausend, () => cTrennzeichenTausend, txtTrennzeichenTausend);
            _oBinder.Bind(() => oWaehrung.VorBetrag, () => bVorBetrag, chkVorBetrag);
            _oBinder.Bind(() => oWaehrung.IstStandard, () => bStandard, chkStandard);
            _oBinder.Bind(() => oWaehrung.dAktualisiert, () => dZuletztAktualisiert, txtZuletztAktualisiert);
            
            // No object is assigned yet, so the panel starts disabled while bDisableForEmptyObject
            // is true.
            AktualisiereControls();
        }

        public void setStandardInvisible()
        {
            // The label is hidden together with the checkbox so that no caption stays behind.
            chkStandard.Visible = false;
            lblStandard.Visible = false;
        }

        public void setLetzteAktualisierungInvisible()
        {
            txtZuletztAktualisiert.Visible = false;
            lblZuletztAktualisiert.Visible = false;
        }

        private void AktualisiereControls()
        {
            if (bDisableForEmptyObject)
            {
                // Only when the flag is set is Enabled changed here; otherwise the panel keeps the
                // state the caller gave it.
                Enabled = !(oWaehrung == null);
            }

            if (Enabled && oWaehrung != null)
            {
                // This reads IstStandard from the object, not chkStandard, so ticking the checkbox
                // does not lock the factor until oWaehrung is assigned again.
                numUmrechnungsfaktor.Enabled = !oWaehrung.IstStandard;
            }
        }

        private void numUmrechnungsfaktor_Leave(object sender, EventArgs e)
        {
            // A cleared field is reset to the minimum, and Text is written explicitly so the box
            // shows the number again.
            if (string.IsNullOrEmpty(numUmrechnungsfaktor.Text))
            {
                numUmrechnungsfaktor.Value = 0.001m;
                numUmrechnungsfaktor.Text = numUmrechnungsfaktor.Value.ToString();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // The container holds the ErrorProvider created in InitializeComponent.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            txtBezeichnung = new TextBox();
            txtHtml = new TextBox();
            txtTrennzeichenCent = new TextBox();
            cboIso = new ComboBox();
            errorProvider = new ErrorProvider(components);
            numUmrechnungsfaktor = new NumericUpDown();
            chkStandard = new CheckBox();
            chkVorBetrag = new CheckBox();
            lblBezeichnung = new Label();
            lblHtml = new Label();
            lblIso = new Label();
            lblUmrechnungsfaktor = new Label();
            lblTrennzeichenCent = new Label();
            lblZuletztAktualisiert = new Label();
            txtZuletztAktualisiert = new TextBox();
            txtTrennzeichenTausend = new TextBox();
            lblTrennzeichenTausend = new Label();
            lblVorBetrag = new Label();
            lblStandard = new Label();
            ((ISupportInitialize)errorProvider).BeginInit();
            ((ISupportInitialize)numUmrechnungsfaktor).BeginInit();
            SuspendLayout();
            // 
            // txtBezeichnung
            // 
            txtBezeichnung.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            errorProvider.SetIconPadding(txtBezeichnung, -20);
            txtBezeichnung.Location = new Point(129, 3);
            txtBezeichnung.Name = "txtBezeichnung";
            txtBezeichnung.Size = new Size(166, 20);
            txtBezeichnung.TabIndex = 0;
            // 
            // txtHtml
            // 
            txtHtml.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            errorProvider.SetIconPadding(txtHtml, -20);
            txtHtml.Location = new Point(129, 29);
            txtHtml.Name = "txtHtml";
            txtHtml.Size = new Size(166, 20);
            txtHtml.TabIndex = 1;
            // 
            // txtTrennzeichenCent
            // 
            txtTrennzeichenCent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            errorProvider.SetIconPadding(txtTrennzeichenCent, -20);
            txtTrennzeichenCent.Location = new Point(129, 108);
            txtTrennzeichenCent.MaxLength = 1;
            txtTrennzeichenCent.Name = "txtTrennzeichenCent";
            txtTrennzeichenCent.Size = new Size(166, 20);
            txtTrennzeichenCent.TabIndex = 4;
            // 
            // cboIso
            // 
            cboIso.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cboIso.DropDownStyle = ComboBoxStyle.DropDownList;
            cboIso.FormattingEnabled = true;
            errorProvider.SetIconPadding(cboIso, -20);
            cboIso.Location = new Point(129, 55);
            cboIso.Name = "cboIso";
            cboIso.Size = new Size(166, 21);
            cboIso.TabIndex = 2;
            // 
            // errorProvider
            // 
            errorProvider.ContainerControl = this;
            // 
            // numUmrechnungsfaktor
            // 
            numUmrechnungsfaktor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            numUmrechnungsfaktor.DecimalPlaces = 10;
            errorProvider.SetIconPadding(numUmrechnungsfaktor, -35);
            numUmrechnungsfaktor.Increment = 0.01m;
            numUmrechnungsfaktor.Location = new Point(129, 83);
            numUmrechnungsfaktor.Name = "numUmrechnungsfaktor";
            numUmrechnungsfaktor.Size = new Size(166, 20);
            numUmrechnungsfaktor.TabIndex = 3;
            numUmrechnungsfaktor.Leave += numUmrechnungsfaktor_Leave;
            // 
            // chkStandard
            // 
            chkStandard.AutoSize = true;
            chkStandard.Location = new Point(129, 180);
            chkStandard.Name = "chkStandard";
            chkStandard.Size = new Size(15, 14);
            chkStandard.TabIndex = 7;
            chkStandard.UseVisualStyleBackColor = true;
            // 
            // chkVorBetrag
            // 
            chkVorBetrag.AutoSize = true;
            chkVorBetrag.Location = new Point(129, 160);
            chkVorBetrag.Name = "chkVorBetrag";
            chkVorBetrag.Size = new Size(15, 14);
            chkVorBetrag.TabIndex = 6;
            chkVorBetrag.UseVisualStyleBackColor = true;
            // 
            // lblBezeichnung
            // 
            lblBezeichnung.AutoSize = true;
            lblBezeichnung.Location = new Point(85, 6);
            lblBezeichnung.Name = "lblBezeichnung";
            lblBezeichnung.Size = new Size(38, 13);
            lblBezeichnung.TabIndex = 8;
            lblBezeichnung.Text = "";
            // 
            // lblHtml
            // 
            lblHtml.AutoSize = true;
            lblHtml.Location = new Point(83, 32);
            lblHtml.Name = "lblHtml";
            lblHtml.Size = new Size(40, 13);
            lblHtml.TabIndex = 9;
            lblHtml.Text = "";
            // 
            // lblIso
            // 
            lblIso.AutoSize = true;
            lblIso.Location = new Point(95, 58);
            lblIso.Name = "lblIso";
            lblIso.Size = new Size(28, 13);
            lblIso.TabIndex = 11;
            lblIso.Text = "";
            // 
            // lblUmrechnungsfaktor
            // 
            lblUmrechnungsfaktor.AutoSize = true;
            lblUmrechnungsfaktor.Location = new Point(20, 85);
            lblUmrechnungsfaktor.Name = "lblUmrechnungsfaktor";
            lblUmrechnungsfaktor.Size = new Size(103, 13);
            lblUmrechnungsfaktor.TabIndex = 12;
            lblUmrechnungsfaktor.Text = "";
            // 
            // lblTrennzeichenCent
            // 
            lblTrennzeichenCent.AutoSize = true;
            lblTrennzeichenCent.Location = new Point(23, 111);
            lblTrennzeichenCent.Name = "lblTrennzeichenCent";
            lblTrennzeichenCent.Size = new Size(100, 13);
            lblTrennzeichenCent.TabIndex = 13;
            lblTrennzeichenCent.Text = "";
            // 
            // lblZuletztAktualisiert
            // 
            lblZuletztAktualisiert.AutoSize = true;
            lblZuletztAktualisiert.Location = new Point(15, 203);
            lblZuletztAktualisiert.Name = "lblZuletztAktualisiert";
            lblZuletztAktualisiert.Size = new Size(108, 13);
            lblZuletztAktualisiert.TabIndex = 15;
            lblZuletztAktualisiert.Text = "";
            // 
            // txtZuletztAktualisiert
            // 
            txtZuletztAktualisiert.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtZuletztAktualisiert.Location = new Point(129, 200);
            txtZuletztAktualisiert.Name = "txtZuletztAktualisiert";
            txtZuletztAktualisiert.ReadOnly = true;
            txtZuletztAktualisiert.Size = new Size(166, 20);
            txtZuletztAktualisiert.TabIndex = 8;
            // 
            // txtTrennzeichenTausend
            // 
            txtTrennzeichenTausend.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtTrennzeichenTausend.Location = new Point(129, 134);
            txtTrennzeichenTausend.MaxLength = 1;
            txtTrennzeichenTausend.Name = "txtTrennzeichenTausend";
            txtTrennzeichenTausend.Size = new Size(166, 20);
            txtTrennzeichenTausend.TabIndex = 5;
            // 
            // lblTrennzeichenTausend
            // 
            lblTrennzeichenTausend.AutoSize = true;
            lblTrennzeichenTausend.Location = new Point(3, 137);
            lblTrennzeichenTausend.Name = "lblTrennzeichenTausend";
            lblTrennzeichenTausend.Size = new Size(120, 13);
            lblTrennzeichenTausend.TabIndex = 22;
            lblTrennzeichenTausend.Text = "";
            // 
            // lblVorBetrag
            // 
            lblVorBetrag.AutoSize = true;
            lblVorBetrag.Location = new Point(64, 160);
            lblVorBetrag.Name = "lblVorBetrag";
            lblVorBetrag.Size = new Size(59, 13);
            lblVorBetrag.TabIndex = 23;
            lblVorBetrag.Text = "";
            // 
            // lblStandard
            // 
            lblStandard.AutoSize = true;
            lblStandard.Location = new Point(70, 180);
            lblStandard.Name = "lblStandard";
            lblStandard.Size = new Size(53, 13);
            lblStandard.TabIndex = 24;
            lblStandard.Text = "";
            // 
            // WaehrungDetailsPanel
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(numUmrechnungsfaktor);
            Controls.Add(lblStandard);
            Controls.Add(lblVorBetrag);
            Controls.Add(lblTrennzeichenTausend);
            Controls.Add(txtTrennzeichenTausend);
            Controls.Add(txtZuletztAktualisiert);
            Controls.Add(lblZuletztAktualisiert);
            Controls.Add(lblTrennzeichenCent);
            Controls.Add(lblUmrechnungsfaktor);
            Controls.Add(lblIso);
            Controls.Add(lblHtml);
            Controls.Add(lblBezeichnung);
            Controls.Add(chkVorBetrag);
            Controls.Add(chkStandard);
            Controls.Add(cboIso);
            Controls.Add(txtTrennzeichenCent);
            Controls.Add(txtHtml);
            Controls.Add(txtBezeichnung);
            MinimumSize = new Size(273, 223);
            Name = "WaehrungDetailsPanel";
            Size = new Size(298, 223);
            ((ISupportInitialize)errorProvider).EndInit();
            ((ISupportInitialize)numUmrechnungsfaktor).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
