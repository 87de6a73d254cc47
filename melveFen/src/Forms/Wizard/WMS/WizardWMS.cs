/*
 * Runs a multi-page wizard that collects a warehouse's name, short code, description, address,
 * contact, company, country, storage-area rows and options into a cylatroWarenlager. Both
 * constructors set the _Warenlager field, build the controls, and then call initForm, which loads
 * the selection lists, copies the warehouse's values into the fields, picks defaults and marks
 * options that lack a license. The page handlers turn the wizard's Next button on only while the
 * page's required text boxes are non-blank. On Next they show an error and keep the user on that
 * page if a required box is blank. The row checkboxes switch each storage-area row on or off and
 * refresh the preview through UpdateVorschau.
 */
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

        /// <summary>
        /// Returns the instance that the constructor stored in _Warenlager. The field is readonly,
        /// so the reference cannot be replaced after construction, but initForm still writes to the
        /// object's members, for example nLagerplatzVerwaltung.
        /// </summary>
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
        /// <summary>
        /// The wizard whose NextEnabled flag is recomputed by the Initialize and Changed handlers
        /// of the name page and the address page.
        /// </summary>
        private Wizard wizard;
        private WizardPage wizardPage3;
        private WizardPage wizardPage2;
        private WizardPage wizardPage1;
        private cylatroDialogHeader dialogHeader1;
        private cylatroDialogHeader dialogHeader2;
        private GroupBox groupContact;
        private TextBox textBoxPage2Left7;
        private Label label1;
        private Label label2;
        private TextBox textBoxPage2Left3;
        private TextBox textBoxPage2Left6;
        private TextBox textBoxPage2Left5;
        private Label label3;
        private TextBox textBoxPage2Left4;
        private Label label4;
        private TextBox textBoxPage2Left2;
        private Label label5;
        private TextBox textBoxPage2Left1;
        private Label label6;
        private Label label7;
        private cylatroDialogHeader dialogHeader3;
        private GroupBox groupFirma;
        /// <summary>
        /// Company list, loaded with ComboBoxSelect.Firma in initForm and preselected there by
        /// matching each item's kFirma against the warehouse's kFirma.
        /// </summary>
        private cylatroListViewExFilterComboBox comboBoxPage2Bottom;
        private GroupBox groupAddress;
        /// <summary>
        /// Country list, loaded with ComboBoxSelect.Land in initForm and preselected by comparing
        /// each cylatroLand's cName with a country name.
        /// </summary>
        private cylatroListViewExFilterComboBox comboBoxPage2Right;
        private TextBox textBoxPage2Right1;
        private TextBox textBoxPage2Right4;
        private Label label8;
        private TextBox textBoxPage2Right2;
        private TextBox textBoxPage2Right3;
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
        private TextBox textBoxRow5;
        private Panel panel2;
        private TextBox textBoxRow4;
        private Panel panel3;
        private TextBox textBoxRow3;
        private Panel panel4;
        private TextBox textBoxRow2;
        private Panel panel5;
        private TextBox textBoxRow1;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        /// <summary>
        /// Each of the five row checkboxes switches its row's left combo, text box, numeric field
        /// and right combo on or off in OptionCheckBox_CheckedChanged.
        /// </summary>
        private CheckBox checkBoxRow1;
        private CheckBox checkBoxRow2;
        private CheckBox checkBoxRow3;
        private CheckBox checkBoxRow4;
        private CheckBox checkBoxRow5;
        private cylatroListViewExFilterComboBox comboBoxRow1Left;
        private cylatroListViewExFilterComboBox comboBoxRow2Left;
        private cylatroListViewExFilterComboBox comboBoxRow3Left;
        private cylatroListViewExFilterComboBox comboBoxRow4Left;
        private cylatroListViewExFilterComboBox comboBoxRow5Left;
        private NumericUpDown numericRow1;
        private NumericUpDown numericRow2;
        private NumericUpDown numericRow3;
        private NumericUpDown numericRow4;
        private NumericUpDown numericRow5;
        private cylatroListViewExFilterComboBox comboBoxRow1Right;
        private cylatroListViewExFilterComboBox comboBoxRow2Right;
        private cylatroListViewExFilterComboBox comboBoxRow3Right;
        private cylatroListViewExFilterComboBox comboBoxRow4Right;
        private cylatroListViewExFilterComboBox comboBoxRow5Right;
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
        private TextBox textBoxPage1Left;
        private Label label26;
        private TextBox textBoxPage1Description;
        private TextBox textBoxPage1Right;
        private cylatroDialogHeader dialogHeader5;
        private cylatroDialogHeader dialogHeader6;
        private cylatroDialogHeader dialogHeader7;
        private cylatroDialogHeader dialogHeader8;
        private cylatroDialogHeader dialogHeader9;
        private Label label27;
        private CheckBox checkBoxPage4Option3;
        private Label label28;
        private CheckBox checkBoxPage4Option2;
        private Label label29;
        private CheckBox checkBoxPage4Option1;
        private cylatroCheckBox checkBoxPage4Option1Sub;
        private Label label30;
        private TextBox textBoxPage8;
        private CheckBox checkBoxPage8Option1;
        private Label label31;
        private GroupBox groupBox3;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private Panel panel8;
        private Label label32;
        private NumericUpDown numericPage5;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private Label label33;
        private CheckBox checkBox4;
        private CheckBox checkBox5;
        private CheckBox checkBox6;
        private GroupBox groupBox4;
        private GroupBox groupBox5;
        private Label label34;
        private cylatroListViewExFilterComboBox comboBoxPage8;
        private CheckBox checkBoxPage8Option2;
        private Label label35;
        private CheckBox chkWmsMHD2;
        private CheckBox chkWmsMHD;
        private GroupBox groupBox6;
        private Label label36;
        private Label label37;
        private TextBox textBoxPage7;
        private NumericUpDown numericPage7;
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
        private CheckBox checkBoxPage10;
        private Label label43;
        private LinkLabel linkLabel1;
        private LinkLabel linkLabel2;
        private LinkLabel linkLabel3;
        private LinkLabel linkLabel4;
        private Panel panel9;
        private LinkLabel linkLabel5;
        private GroupBox groupBox10;
        private CheckBox checkBoxPage6SubSub;
        private Label label44;
        private CheckBox checkBoxPage6Option1;
        private TextBox textBoxPage6;
        private CheckBox checkBoxPage6Option2;
        private NumericUpDown numericPage6;
        private CheckBox checkBoxPage6Sub;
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
            // The readonly field is given a fresh instance before InitializeComponent and is then
            // replaced by the caller's object, which a constructor may do because readonly fields
            // can be assigned more than once inside it.
            _Warenlager = new cylatroWarenlager();
            InitializeComponent();
            this._Warenlager = newWarenLager;

            // The argument must not be null, because its members are read here and then read again
            // throughout initForm. initForm also sets nLagerplatzVerwaltung to 1 on this same
            // object.
            initForm(_Warenlager.cName, _Warenlager.cKuerzel, _Warenlager.cBeschreibung);
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="WizardWMS"/> Klasse.
        /// </summary>
        public WizardWMS(string cName = "", string cKuerzel = "", string cBezeichnung = "")
        {
            // The three strings default to "", so new WizardWMS() opens with empty name, short
            // code and description boxes, while every other field is filled from the newly created
            // warehouse object.
            _Warenlager = new cylatroWarenlager();
            InitializeComponent();
            initForm(cName, cKuerzel, cBezeichnung);
        }

        /// <summary>
        /// The parameters c, e and f go to the name box (textBoxPage1Left), the short-code box
        /// (textBoxPage1Right) and the description box, in that order. The Init calls come first
        /// because the company and country loops and the SelectedIndex defaults further down read
        /// the items of these boxes.
        /// </summary>
        private void initForm(string c, string e, string f)
        {
            // This runs on every open, so it also overwrites any value already held by a warehouse
            // that was passed to the first constructor.
            _Warenlager.nLagerplatzVerwaltung = 1;

            comboBoxPage2Right.Init(ComboBoxDataSet.ComboBoxSelect.Land, false, null, "nISO", null, false, null);
            comboBoxPage2Bottom.Init(ComboBoxDataSet.ComboBoxSelect.Firma, false, null, "", null, false, null);
            comboBoxRow1Left.Init(ComboBoxDataSet.ComboBoxSelect.WMS_Lager_Bereich, false, null, "", null, false, null);
            comboBoxRow2Left.Init(ComboBoxDataSet.ComboBoxSelect.WMS_Lager_Bereich, false, null, "", null, false, null);
            comboBoxRow3Left.Init(ComboBoxDataSet.ComboBoxSelect.WMS_Lager_Bereich, false, null, "", null, false, null);
            comboBoxRow4Left.Init(ComboBoxDataSet.ComboBoxSelect.WMS_Lager_Bereich, false, null, "", null, false, null);
            comboBoxRow5Left.Init(ComboBoxDataSet.ComboBoxSelect.WMS_Lager_Bereich, false, null, "", null, false, null);
            comboBoxRow1Right.Init(ComboBoxDataSet.ComboBoxSelect.WMS_BeschriftungsArt, false, null, "", null, false, null);
            comboBoxRow2Right.Init(ComboBoxDataSet.ComboBoxSelect.WMS_BeschriftungsArt, false, null, "", null, false, null);
            comboBoxRow3Right.Init(ComboBoxDataSet.ComboBoxSelect.WMS_BeschriftungsArt, false, null, "", null, false, null);
            comboBoxRow4Right.Init(ComboBoxDataSet.ComboBoxSelect.WMS_BeschriftungsArt, false, null, "", null, false, null);
            comboBoxRow5Right.Init(ComboBoxDataSet.ComboBoxSelect.WMS_BeschriftungsArt, false, null, "", null, false, null);

            textBoxPage1Left.Text = c;
            textBoxPage1Right.Text = e;
            textBoxPage1Description.Text = f;

            // Each address and contact value is copied only when it differs from "". Otherwise the
            // text box keeps the text it got from InitializeComponent. Street, PLZ, Ort and
            // Bundesland go to Right1 to Right4. Anrede, Vorname, Name, Tel, Fax, EMail and
            // Abteilung go to Left1 to Left7.
            if (_Warenlager.cStrasse != "")
            {
                textBoxPage2Right1.Text = this._Warenlager.cStrasse;
            }

            if (_Warenlager.cPLZ != "")
            {
                textBoxPage2Right2.Text = this._Warenlager.cPLZ;
            }

            if (_Warenlager.cOrt != "")
            {
                textBoxPage2Right3.Text = this._Warenlager.cOrt;
            }

            if (_Warenlager.cAnsprechpartnerAnrede != "")
            {
                textBoxPage2Left1.Text = this._Warenlager.cAnsprechpartnerAnrede;
            }
            if (_Warenlager.cAnsprechpartnerName != "")
            {
                textBoxPage2Left3.Text = this._Warenlager.cAnsprechpartnerName;
            }

            if (_Warenlager.cAnsprechpartnerVorname != "")
            {
                textBoxPage2Left2.Text = this._Warenlager.cAnsprechpartnerVorname;
            }

            if (_Warenlager.cAnsprechpartnerEMail != "")
            {
                textBoxPage2Left6.Text = this._Warenlager.cAnsprechpartnerEMail;
            }

            if (_Warenlager.cAnsprechpartnerTel != "")
            {
                textBoxPage2Left4.Text = this._Warenlager.cAnsprechpartnerTel;
            }

            if (_Warenlager.cAnsprechpartnerFax != "")
            {
                textBoxPage2Left5.Text = this._Warenlager.cAnsprechpartnerFax;
            }

            if (_Warenlager.cAnsprechpartnerAbteilung != "")
            {
                textBoxPage2Left7.Text = this._Warenlager.cAnsprechpartnerAbteilung;
            }

            if (_Warenlager.cBundesland != "")
            {
                textBoxPage2Right4.Text = this._Warenlager.cBundesland;
            }

            #region FIRMA
            // A kFirma of 0 or less leaves the company list unselected. Otherwise the first item
            // with an equal key is selected and the loop stops. If no item matches, nothing is
            // selected.
            if (_Warenlager.kFirma > 0)
            {
                foreach (var item in comboBoxPage2Bottom.Items)
                {
                    // The cast assumes every item in comboBoxPage2Bottom is a cylatroComboBoxFilterItem
                    // wrapping a cylatroFirma; any other item would throw InvalidCastException.
                    var firma = (cylatroFirma)((cylatroComboBoxFilterItem)item).ValueObject;
                    if (firma.kFirma == _Warenlager.kFirma)
                    {
                        comboBoxPage2Bottom.SelectByValue(firma);
                        break;
                    }
                }
            }
            #endregion

            #region LAND
            // The country name comes from the warehouse first and, when that is "", from the
            // company of the logged-in user. For example, if the warehouse has cLand "" and the
            // user's company has "Österreich", the item whose cName is exactly "Österreich" is
            // selected. The comparison is ordinal and case-sensitive, so a name that differs only
            // in case selects nothing.
            string cLand = "";

            if (_Warenlager.cLand != "")
            {
                cLand = _Warenlager.cLand;
            }

            else
            {
                cylatroBenutzer benutzer = DB.AngemeldeterBenutzer;

                // Reading Length needs a logged-in user with a Firma whose cLand is not null.
                // Otherwise this line throws NullReferenceException.
                if (benutzer.Firma.cLand.Length > 0)
                {
                    cLand = benutzer.Firma.cLand;
                }
            }

            if (cLand != "")
            {
                foreach (var item in comboBoxPage2Right.Items)
                {
                    var land = ((cylatroLand)((cylatroComboBoxFilterItem)item).ValueObject);
                    if (land.cName == cLand)
                    {
                        comboBoxPage2Right.SelectByValue(land);
                        break;
                    }
                }

            }
            #endregion



            #region Rahmenmäßige Parameter / Defaults
            // These are default selections by position in the loaded lists. They require the
            // storage-area list to have at least six entries and the label-type list to have at
            // least two. The left combos of rows 4 and 5 and the right combo of row 5 are left as
            // they are.
            comboBoxRow1Left.SelectedIndex = 1;
            comboBoxRow2Left.SelectedIndex = 3;
            comboBoxRow3Left.SelectedIndex = 5;
            // The chained assignment evaluates from right to left, so all four right-hand combos
            // of rows 1 to 4 end up at index 1.
            comboBoxRow1Right.SelectedIndex = comboBoxRow2Right.SelectedIndex = comboBoxRow3Right.SelectedIndex = comboBoxRow4Right.SelectedIndex = 1;

            // The preview is computed once after the defaults are set. It is called with null
            // sender and null event args, here and again from OptionCheckBox_CheckedChanged.
            UpdateVorschau(null, null);

            // Sorted is set before Init loads the category list, and then the entry with empty
            // text and value is inserted at position 0 of the items.
            comboBoxPage8.Sorted = true;
            comboBoxPage8.Init(ComboBoxDataSet.ComboBoxSelect.Kategorie, true, "", "", null, false, null);
            cylatroComboBoxFilterItem leerItem = new cylatroComboBoxFilterItem("", "", null, null);
            comboBoxPage8.Items.Insert(0, leerItem);
            // The selection list is usable only while checkBoxPage8Option2 is checked; this sets its
            // starting state from the checkbox.
            comboBoxPage8.Enabled = checkBoxPage8Option2.Checked;
            #endregion

            #region CHECKBOXEN
            // A missing license only appends a note to the option's text. The checkbox itself is
            // not disabled or unchecked here. Each option queries Handler.HasLicense on its own,
            // and APP_WMS_MHD is checked once for chkWmsMHD and once for chkWmsMHD2.
            if (!Handler.HasLicense(Config.Applications.APP_WMS_RK))
            {
                checkBoxPage4Option3.Text += " Lizenz nicht vorhanden - Einstellungsfunktion nicht nutzbar";
            }
            if (!Handler.HasLicense(Config.Applications.APP_WMS_VB))
            {
                checkBoxPage4Option2.Text += " Lizenz nicht vorhanden - Einstellungsfunktion nicht nutzbar";
            }
            if (!Handler.HasLicense(Config.Applications.APP_WMS_MDE))
            {
                checkBoxPage8Option1.Text += " Lizenz nicht vorhanden - Einstellungsfunktion nicht nutzbar";
            }
            if (!Handler.HasLicense(Config.Applications.APP_WMS_MHD))
            {
                chkWmsMHD.Text += " Lizenz nicht vorhanden - Einstellungsfunktion nicht nutzbar";
            }
            if (!Handler.HasLicense(Config.Applications.APP_WMS_MHD))
            {
                chkWmsMHD2.Text += " Lizenz nicht vorhanden - Einstellungsfunktion nicht nutzbar";
            }
            #endregion
        }

        /// <summary>
        /// The name, short-code and description handlers and pageName_Initialize all apply one
        /// rule: Next is enabled only when both the name box and the short-code box hold a
        /// non-whitespace character. For example, a name of "Lager Nord" with a short code of "  "
        /// leaves Next disabled. The description is never required, even though its change handler
        /// also recomputes the rule.
        /// </summary>
        private void NameInput_Changed(object c, System.EventArgs e)
        {
            this.wizard.NextEnabled = !String.IsNullOrWhiteSpace(textBoxPage1Right.Text) && !String.IsNullOrWhiteSpace(textBoxPage1Left.Text);
        }
        private void KuerzelInput_Changed(object c, System.EventArgs e)
        {
            this.wizard.NextEnabled = !String.IsNullOrWhiteSpace(textBoxPage1Right.Text) && !String.IsNullOrWhiteSpace(textBoxPage1Left.Text);
        }
        private void BeschreibungInput_Changed(object c, System.EventArgs e)
        {
            this.wizard.NextEnabled = !String.IsNullOrWhiteSpace(textBoxPage1Right.Text) && !String.IsNullOrWhiteSpace(textBoxPage1Left.Text);
        }
        /// <summary>
        /// Recomputes the rule when the page is entered. This matters when initForm has prefilled
        /// the boxes and no text change follows.
        /// </summary>
        private void pageName_Initialize(object c, System.EventArgs e)
        {
            this.wizard.NextEnabled = !String.IsNullOrWhiteSpace(textBoxPage1Right.Text) && !String.IsNullOrWhiteSpace(textBoxPage1Left.Text);
        }
        /// <summary>
        /// Repeats the rule when Next is pressed. If it fails, the handler shows the error and
        /// assigns wizardPage1 to e.Page, so the wizard stays on the name page instead of moving
        /// on.
        /// </summary>
        private void pageName_CloseFromNext(object c, PageEventArgs e)
        {

            if (String.IsNullOrWhiteSpace(textBoxPage1Right.Text) || String.IsNullOrWhiteSpace(textBoxPage1Left.Text))
            {
                cylatroMessageBox.Show("Sie müssen einen Namen und ein Kürzel eingeben.", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                e.Page = this.wizardPage1;
            }

        }
        /// <summary>
        /// On the address page, Next requires a non-whitespace street (Right1), PLZ (Right2) and
        /// Ort (Right3). Bundesland, the contact fields, the company and the country selection are
        /// not part of this test.
        /// </summary>
        private void StrasseInput_Changed(object c, System.EventArgs e)
        {
            this.wizard.NextEnabled = !String.IsNullOrWhiteSpace(textBoxPage2Right1.Text) && !String.IsNullOrWhiteSpace(textBoxPage2Right2.Text) && !String.IsNullOrWhiteSpace(textBoxPage2Right3.Text);
        }
        private void PLZInput_Changed(object c, System.EventArgs e)
        {
            this.wizard.NextEnabled = !String.IsNullOrWhiteSpace(textBoxPage2Right1.Text) && !String.IsNullOrWhiteSpace(textBoxPage2Right2.Text) && !String.IsNullOrWhiteSpace(textBoxPage2Right3.Text);
        }
        private void OrtInput_Changed(object c, System.EventArgs e)
        {
            this.wizard.NextEnabled = !String.IsNullOrWhiteSpace(textBoxPage2Right1.Text) && !String.IsNullOrWhiteSpace(textBoxPage2Right2.Text) && !String.IsNullOrWhiteSpace(textBoxPage2Right3.Text);
        }
        /// <summary>
        /// Sets the Next state when the address page is entered. Without it, a page prefilled from
        /// the warehouse would keep whatever state the previous page left.
        /// </summary>
        private void pageAddress_Initialize(object c, System.EventArgs e)
        {
            this.wizard.NextEnabled = !String.IsNullOrWhiteSpace(textBoxPage2Right1.Text) && !String.IsNullOrWhiteSpace(textBoxPage2Right2.Text) && !String.IsNullOrWhiteSpace(textBoxPage2Right3.Text);
        }
        /// <summary>
        /// If any of the three address boxes is blank, the handler shows the error and assigns
        /// wizardPage2 to e.Page, which keeps the user on the address page.
        /// </summary>
        private void pageAddress_CloseFromNext(object c, PageEventArgs e)
        {

            if (String.IsNullOrWhiteSpace(textBoxPage2Right1.Text) || String.IsNullOrWhiteSpace(textBoxPage2Right2.Text) || String.IsNullOrWhiteSpace(textBoxPage2Right3.Text))
            {
                cylatroMessageBox.Show("Sie müssen immer das Land, die PLZ, den Ort und die Straße angeben.", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                e.Page = this.wizardPage2;
            }

        }
        /// <summary>
        /// One handler serves all five rows and recomputes every row from its checkbox, so it gives
        /// the same result whichever checkbox raised it. For example, unchecking checkBoxRow3
        /// disables comboBoxRow3Left, textBoxRow3, numericRow3 and comboBoxRow3Right, and the
        /// preview is then rebuilt.
        /// </summary>
        private void OptionCheckBox_CheckedChanged(object c, System.EventArgs e)
        {
            this.comboBoxRow1Left.Enabled = this.textBoxRow1.Enabled = this.numericRow1.Enabled = this.comboBoxRow1Right.Enabled = checkBoxRow1.Checked;
            this.comboBoxRow2Left.Enabled = this.textBoxRow2.Enabled = this.numericRow2.Enabled = this.comboBoxRow2Right.Enabled = checkBoxRow2.Checked;
            this.comboBoxRow3Left.Enabled = this.textBoxRow3.Enabled = this.numericRow3.Enabled = this.comboBoxRow3Right.Enabled = checkBoxRow3.Checked;
            this.comboBoxRow4Left.Enabled = this.textBoxRow4.Enabled = this.numericRow4.Enabled = this.comboBoxRow4Right.Enabled = checkBoxRow4.Checked;
            this.comboBoxRow5Left.Enabled = this.textBoxRow5.Enabled = this.numericRow5.Enabled = this.comboBoxRow5Right.Enabled = checkBoxRow5.Checked;

            UpdateVorschau(null, null);
        }
        #endregion

	}
}
