#region IMPORT
using System;
using System.ComponentModel;
using System.Windows.Forms;
using privaNix;
using prireTec;
using lormeDor;
using melveFen.Classes.License;
using melveFen.Forms;
using talteNor.cylatroListViewEx;
using prireTec.classes.solsaTec;
using lanvaFen;
#endregion

namespace melveFen.Forms.Wizard.WMS
{
	/// <summary>
	/// Formular WizardWMS.
	/// </summary>
	public partial class WizardWMS : Form
	{
        #region VARIABLEN

        /// <summary>
        /// Warenlager des Wizards.
        /// </summary>
        private readonly cylatroWarenlager _Warenlager;

        public cylatroWarenlager Warenlager
        {
            get
            {
                return this._Warenlager;
            }
        }

        bool _DontExit = false;
		#endregion

        #region CONTROLS
        private IContainer components;
        private Wizard wizard;
        private WizardPage pageStart;
        private WizardPage pageAddress;
        private WizardPage pageName;
        private cylatroDialogHeader dialogHeader1;
        private cylatroDialogHeader dialogHeader2;
        private GroupBox groupContact;
        private TextBox txtAbteilung;
        private Label label1;
        private Label label2;
        private TextBox txtAnsprechpartnerName;
        private TextBox txtEMail;
        private TextBox txtFax;
        private Label label3;
        private TextBox txtTel;
        private Label label4;
        private TextBox txtVorname;
        private Label label5;
        private TextBox txtAnrede;
        private Label label6;
        private Label label7;
        private cylatroDialogHeader dialogHeader3;
        private GroupBox groupFirma;
        private cylatroListViewExFilterComboBox cboFirma;
        private GroupBox groupAddress;
        private cylatroListViewExFilterComboBox cboLand;
        private TextBox txtStrasse;
        private TextBox txtBundesland;
        private Label label8;
        private TextBox txtPLZ;
        private TextBox txtOrt;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private WizardPage wizardPage4;
        private WizardPage wizardPage5;
        private WizardPage wizardPage6;
        private WizardPage wizardPage7;
        private WizardPage wizardPage8;
        private WizardPage wizardPage9;
        private WizardPage wizardPage10;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private TextBox txtOption5;
        private Panel panel2;
        private TextBox txtOption4;
        private Panel panel3;
        private TextBox txtOption3;
        private Panel panel4;
        private TextBox txtOption2;
        private Panel panel5;
        private TextBox txtOption1;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private CheckBox chkOption1;
        private CheckBox chkOption2;
        private CheckBox chkOption3;
        private CheckBox chkOption4;
        private CheckBox chkOption5;
        private cylatroListViewExFilterComboBox cboIntervall1;
        private cylatroListViewExFilterComboBox cboIntervall2;
        private cylatroListViewExFilterComboBox cboIntervall3;
        private cylatroListViewExFilterComboBox cboIntervall4;
        private cylatroListViewExFilterComboBox cboIntervall5;
        private NumericUpDown numOption1;
        private NumericUpDown numOption2;
        private NumericUpDown numOption3;
        private NumericUpDown numOption4;
        private NumericUpDown numOption5;
        private cylatroListViewExFilterComboBox cboEinheit1;
        private cylatroListViewExFilterComboBox cboEinheit2;
        private cylatroListViewExFilterComboBox cboEinheit3;
        private cylatroListViewExFilterComboBox cboEinheit4;
        private cylatroListViewExFilterComboBox cboEinheit5;
        private GroupBox groupBox2;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        private Panel panel6;
        private cylatroDialogHeader dialogHeader4;
        private Panel panel7;
        private Label label24;
        private Label label25;
        private TextBox txtName;
        private Label label26;
        private TextBox txtBeschreibung;
        private TextBox txtKuerzel;
        private cylatroDialogHeader dialogHeader5;
        private cylatroDialogHeader dialogHeader6;
        private cylatroDialogHeader dialogHeader7;
        private cylatroDialogHeader dialogHeader8;
        private cylatroDialogHeader dialogHeader9;
        private Label label27;
        private CheckBox chkWmsRK;
        private Label label28;
        private CheckBox chkWmsVB;
        private Label label29;
        private CheckBox checkBox1;
        private cylatroCheckBox cylatroCheckBox1;
        private Label label30;
        private TextBox textBox1;
        private CheckBox chkWmsMDE;
        private Label label31;
        private GroupBox groupBox3;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private Panel panel8;
        private Label label32;
        private NumericUpDown numericUpDown1;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private Label label33;
        private CheckBox checkBox4;
        private CheckBox checkBox5;
        private CheckBox checkBox6;
        private GroupBox groupBox4;
        private GroupBox groupBox5;
        private Label label34;
        private cylatroListViewExFilterComboBox cboSelection;
        private CheckBox chkSelection;
        private Label label35;
        private CheckBox chkWmsMHD2;
        private CheckBox chkWmsMHD;
        private GroupBox groupBox6;
        private Label label36;
        private Label label37;
        private TextBox textBox2;
        private NumericUpDown numericUpDown2;
        private Label label38;
        private Label label39;
        private GroupBox groupBox7;
        private GroupBox groupBox8;
        private Label label40;
        private Button button1;
        private Button button2;
        private GroupBox groupBox9;
        private Label label41;
        private cylatroDialogHeader dialogHeader10;
        private Label label42;
        private CheckBox checkBox7;
        private Label label43;
        private LinkLabel linkLabel1;
        private LinkLabel linkLabel2;
        private LinkLabel linkLabel3;
        private LinkLabel linkLabel4;
        private Panel panel9;
        private LinkLabel linkLabel5;
        private GroupBox groupBox10;
        private CheckBox checkBox8;
        private Label label44;
        private CheckBox checkBox9;
        private TextBox textBox3;
        private CheckBox checkBox10;
        private NumericUpDown numericUpDown3;
        private CheckBox checkBox11;
        private Label label45;
        private Label label46;
        private LinkLabel linkLabel6;
        private LinkLabel linkLabel7;
        private LinkLabel linkLabel8;
        private Label label47;
        #endregion

		#region NEU / DISPOSE

		/// <summary>
		/// Initialisiert eine neue Instanz der <see cref="WizardWMS"/> Klasse.
		/// </summary>
		/// <param name="newWarenLager">Newwarenlager.</param>
		public WizardWMS(cylatroWarenlager newWarenLager)
		{
            // The field is readonly, so it can only be assigned in a constructor; the placeholder
            // is replaced by newWarenLager two lines below. If newWarenLager is null, initForm
            // fails on its first access to _Warenlager.
            _Warenlager = new cylatroWarenlager();
            InitializeComponent();
            // This assignment must come before initForm, because initForm reads the address,
            // contact, company and country from _Warenlager and writes nLagerplatzVerwaltung into
            // it.
            this._Warenlager = newWarenLager;

            // The name, short code and description are passed in explicitly so that both
            // constructors can share initForm. Here they come from the given warehouse; in the
            // other constructor they come from the caller.
            initForm(_Warenlager.cName, _Warenlager.cKuerzel, _Warenlager.cBeschreibung);
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="WizardWMS"/> Klasse.
        /// </summary>
        public WizardWMS(string cName = "", string cKuerzel = "", string cBezeichnung = "")
        {
            // A fresh warehouse has empty or default fields, so initForm takes the country from
            // the signed-in user's company and leaves the other address fields blank.
            _Warenlager = new cylatroWarenlager();
            InitializeComponent();
            initForm(cName, cKuerzel, cBezeichnung);
        }

        /// <summary>
        /// Shared setup for both constructors. It fills the combo boxes, copies existing warehouse
        /// data into the controls, applies defaults and marks unlicensed options. c, e and f are
        /// the name, short code and description. This method sets nLagerplatzVerwaltung to 1 on the
        /// warehouse, overwriting any value a passed-in warehouse already had.
        /// </summary>
        private void initForm(string c, string e, string f)
        {
            _Warenlager.nLagerplatzVerwaltung = 1;

            // The combo boxes must be filled before the company and country are selected further
            // down, because that selection searches their Items.
            cboLand.Init(ComboBoxDataSet.ComboBoxSelect.Lander, false, null, "nISO", null, false, null);
            cboFirma.Init(ComboBoxDataSet.ComboBoxSelect.Firmen, false, null, "", null, false, null);
            cboIntervall1.Init(ComboBoxDataSet.ComboBoxSelect.Intervall, false, null, "", null, false, null);
            cboIntervall2.Init(ComboBoxDataSet.ComboBoxSelect.Intervall, false, null, "", null, false, null);
            cboIntervall3.Init(ComboBoxDataSet.ComboBoxSelect.Intervall, false, null, "", null, false, null);
            cboIntervall4.Init(ComboBoxDataSet.ComboBoxSelect.Intervall, false, null, "", null, false, null);
            cboIntervall5.Init(ComboBoxDataSet.ComboBoxSelect.Intervall, false, null, "", null, false, null);
            cboEinheit1.Init(ComboBoxDataSet.ComboBoxSelect.Einheit, false, null, "", null, false, null);
            cboEinheit2.Init(ComboBoxDataSet.ComboBoxSelect.Einheit, false, null, "", null, false, null);
            cboEinheit3.Init(ComboBoxDataSet.ComboBoxSelect.Einheit, false, null, "", null, false, null);
            cboEinheit4.Init(ComboBoxDataSet.ComboBoxSelect.Einheit, false, null, "", null, false, null);
            cboEinheit5.Init(ComboBoxDataSet.ComboBoxSelect.Einheit, false, null, "", null, false, null);

            txtName.Text = c;
            txtKuerzel.Text = e;
            txtBeschreibung.Text = f;

            // Each text box is only filled when the stored value is not empty, so designer
            // defaults stay in place for empty fields. A null value is not equal to "" and would
            // be assigned.
            if (_Warenlager.cStrasse != "")
            {
                txtStrasse.Text = this._Warenlager.cStrasse;
            }

            if (_Warenlager.cPLZ != "")
            {
                txtPLZ.Text = this._Warenlager.cPLZ;
            }

            if (_Warenlager.cOrt != "")
            {
                txtOrt.Text = this._Warenlager.cOrt;
            }

            if (_Warenlager.cAnsprechpartnerAnrede != "")
            {
                txtAnrede.Text = this._Warenlager.cAnsprechpartnerAnrede;
            }
            if (_Warenlager.cAnsprechpartnerName != "")
            {
                txtAnsprechpartnerName.Text = this._Warenlager.cAnsprechpartnerName;
            }

            if (_Warenlager.cAnsprechpartnerVorname != "")
            {
                txtVorname.Text = this._Warenlager.cAnsprechpartnerVorname;
            }

            if (_Warenlager.cAnsprechpartnerEMail != "")
            {
                txtEMail.Text = this._Warenlager.cAnsprechpartnerEMail;
            }

            if (_Warenlager.cAnsprechpartnerTel != "")
            {
                txtTel.Text = this._Warenlager.cAnsprechpartnerTel;
            }

            if (_Warenlager.cAnsprechpartnerFax != "")
            {
                txtFax.Text = this._Warenlager.cAnsprechpartnerFax;
            }

            if (_Warenlager.cAnsprechpartnerAbteilung != "")
            {
                txtAbteilung.Text = this._Warenlager.cAnsprechpartnerAbteilung;
            }

            if (_Warenlager.cBundesland != "")
            {
                txtBundesland.Text = this._Warenlager.cBundesland;
            }

            #region FIRMA
            // A company key of 0 or less means none is set, and the combo box is left unselected.
            // If the key is not among the items, nothing is selected either.
            if (_Warenlager.kFirma > 0)
            {
                foreach (var item in cboFirma.Items)
                {
                    // The cast assumes every item in cboFirma is a cylatroComboBoxFilterItem
                    // wrapping a cylatroFirma; any other item would throw InvalidCastException.
                    var firma = (cylatroFirma)((cylatroComboBoxFilterItem)item).ValueObject;
                    if (firma.kFirma == _Warenlager.kFirma)
                    {
                        cboFirma.SelectByValue(firma);
                        break;
                    }
                }
            }
            #endregion

            #region LAND
            string cLand = "";

            // The warehouse's own country takes precedence. Only when it is empty does the
            // signed-in user's company country become the default.
            if (_Warenlager.cLand != "")
            {
                cLand = _Warenlager.cLand;
            }

            else
            {
                cylatroBenutzer benutzer = DB.AngemeldeterBenutzer;

                // This uses Length, so a null cLand on the user's company throws here rather than
                // being skipped.
                if (benutzer.Firma.cLand.Length > 0)
                {
                    cLand = benutzer.Firma.cLand;
                }
            }

            if (cLand != "")
            {
                foreach (var item in cboLand.Items)
                {
                    var land = ((cylatroLand)((cylatroComboBoxFilterItem)item).ValueObject);
                    // The match is by the country's display name (cName), not by the "nISO" key
                    // passed to Init. The stored value must therefore hold the name.
                    if (land.cName == cLand)
                    {
                        cboLand.SelectByValue(land);
                        break;
                    }
                }

            }
            #endregion



            #region Rahmenmäßige Parameter / Defaults
            // These index defaults require the interval lists to hold at least 6 entries and the
            // unit lists at least 2; otherwise setting SelectedIndex throws
            // ArgumentOutOfRangeException. Unit 5 and intervals 4 and 5 keep no default.
            cboIntervall1.SelectedIndex = 1;
            cboIntervall2.SelectedIndex = 3;
            cboIntervall3.SelectedIndex = 5;
            cboEinheit1.SelectedIndex = cboEinheit2.SelectedIndex = cboEinheit3.SelectedIndex = cboEinheit4.SelectedIndex = 1;

            // The state is synced once with null arguments, so CheckedStateChanged must tolerate a
            // null sender and null EventArgs.
            CheckedStateChanged(null, null);

            cboSelection.Sorted = true;
            // Sorted is set before the items are filled. The empty entry is inserted at index 0
            // afterwards so that it stays first and allows "no selection".
            cboSelection.Init(ComboBoxDataSet.ComboBoxSelect.Auswahl, true, "", "", null, false, null);
            cylatroComboBoxFilterItem leerItem = new cylatroComboBoxFilterItem("", "", null, null);
            cboSelection.Items.Insert(0, leerItem);
            // The selection list is usable only while chkSelection is checked; this sets its
            // starting state from the checkbox.
            cboSelection.Enabled = chkSelection.Checked;
            #endregion

            #region CHECKBOXEN
            // Missing licences only add a notice to the checkbox text. The checkboxes stay enabled
            // and their values are not changed here.
            if (!Handler.HasLicense(Config.Applications.APP_WMS_RK))
            {
                chkWmsRK.Text += " Lizenz nicht vorhanden - Einstellungsfunktion nicht nutzbar";
            }
            if (!Handler.HasLicense(Config.Applications.APP_WMS_VB))
            {
                chkWmsVB.Text += " Lizenz nicht vorhanden - Einstellungsfunktion nicht nutzbar";
            }
            if (!Handler.HasLicense(Config.Applications.APP_WMS_MDE))
            {
                chkWmsMDE.Text += " Lizenz nicht vorhanden - Einstellungsfunktion nicht nutzbar";
            }
            if (!Handler.HasLicense(Config.Applications.APP_WMS_MHD))
            {
                chkWmsMHD.Text += " Lizenz nicht vorhanden - Einstellungsfunktion nicht nutzbar";
            }
            // Both expiry-date checkboxes depend on the same licence APP_WMS_MHD.
            if (!Handler.HasLicense(Config.Applications.APP_WMS_MHD))
            {
                chkWmsMHD2.Text += " Lizenz nicht vorhanden - Einstellungsfunktion nicht nutzbar";
            }
            #endregion
        }

        private void NameInput_Changed(object c, System.EventArgs e)
        {
            // The name page requires both a name and a short code, ignoring whitespace. The
            // description is optional but shares the handler logic, so editing it re-evaluates the
            // same condition.
            this.wizard.NextEnabled = !String.IsNullOrWhiteSpace(txtKuerzel.Text) && !String.IsNullOrWhiteSpace(txtName.Text);
        }
        private void KuerzelInput_Changed(object c, System.EventArgs e)
        {
            this.wizard.NextEnabled = !String.IsNullOrWhiteSpace(txtKuerzel.Text) && !String.IsNullOrWhiteSpace(txtName.Text);
        }
        private void BeschreibungInput_Changed(object c, System.EventArgs e)
        {
            this.wizard.NextEnabled = !String.IsNullOrWhiteSpace(txtKuerzel.Text) && !String.IsNullOrWhiteSpace(txtName.Text);
        }
        /// <summary>
        /// Re-evaluated when the page is entered, because NextEnabled is shared by all pages and
        /// may still reflect the previous page.
        /// </summary>
        private void pageName_Initialize(object c, System.EventArgs e)
        {
            this.wizard.NextEnabled = !String.IsNullOrWhiteSpace(txtKuerzel.Text) && !String.IsNullOrWhiteSpace(txtName.Text);
        }
        /// <summary>
        /// This is a second guard in case Next was reached despite NextEnabled. Setting e.Page back
        /// to the same page keeps the wizard there.
        /// </summary>
        private void pageName_CloseFromNext(object c, PageEventArgs e)
        {

            if (String.IsNullOrWhiteSpace(txtKuerzel.Text) || String.IsNullOrWhiteSpace(txtName.Text))
            {
                cylatroMessageBox.Show("Sie müssen einen Namen und ein Kürzel eingeben.", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                e.Page = this.pageName;
            }

        }
        private void StrasseInput_Changed(object c, System.EventArgs e)
        {
            // Street, postal code and city are required. The country is named in the message on
            // the address page but is not checked.
            this.wizard.NextEnabled = !String.IsNullOrWhiteSpace(txtStrasse.Text) && !String.IsNullOrWhiteSpace(txtPLZ.Text) && !String.IsNullOrWhiteSpace(txtOrt.Text);
        }
        private void PLZInput_Changed(object c, System.EventArgs e)
        {
            this.wizard.NextEnabled = !String.IsNullOrWhiteSpace(txtStrasse.Text) && !String.IsNullOrWhiteSpace(txtPLZ.Text) && !String.IsNullOrWhiteSpace(txtOrt.Text);
        }
        private void OrtInput_Changed(object c, System.EventArgs e)
        {
            this.wizard.NextEnabled = !String.IsNullOrWhiteSpace(txtStrasse.Text) && !String.IsNullOrWhiteSpace(txtPLZ.Text) && !String.IsNullOrWhiteSpace(txtOrt.Text);
        }
        private void pageAddress_Initialize(object c, System.EventArgs e)
        {
            this.wizard.NextEnabled = !String.IsNullOrWhiteSpace(txtStrasse.Text) && !String.IsNullOrWhiteSpace(txtPLZ.Text) && !String.IsNullOrWhiteSpace(txtOrt.Text);
        }
        private void pageAddress_CloseFromNext(object c, PageEventArgs e)
        {

            if (String.IsNullOrWhiteSpace(txtStrasse.Text) || String.IsNullOrWhiteSpace(txtPLZ.Text) || String.IsNullOrWhiteSpace(txtOrt.Text))
            {
                cylatroMessageBox.Show("Sie müssen immer das Land, die PLZ, den Ort und die Straße angeben.", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                e.Page = this.pageAddress;
            }

        }
        /// <summary>
        /// Each option row (interval, text, number, unit) is enabled exactly when its own checkbox
        /// is checked. A single handler recomputes all five rows whichever box changed.
        /// </summary>
        private void OptionCheckBox_CheckedChanged(object c, System.EventArgs e)
        {
            this.cboIntervall1.Enabled = this.txtOption1.Enabled = this.numOption1.Enabled = this.cboEinheit1.Enabled = chkOption1.Checked;
            this.cboIntervall2.Enabled = this.txtOption2.Enabled = this.numOption2.Enabled = this.cboEinheit2.Enabled = chkOption2.Checked;
            this.cboIntervall3.Enabled = this.txtOption3.Enabled = this.numOption3.Enabled = this.cboEinheit3.Enabled = chkOption3.Checked;
            this.cboIntervall4.Enabled = this.txtOption4.Enabled = this.numOption4.Enabled = this.cboEinheit4.Enabled = chkOption4.Checked;
            this.cboIntervall5.Enabled = this.txtOption5.Enabled = this.numOption5.Enabled = this.cboEinheit5.Enabled = chkOption5.Checked;

            CheckedStateChanged(null, null);
        }
        #endregion

	}
}
