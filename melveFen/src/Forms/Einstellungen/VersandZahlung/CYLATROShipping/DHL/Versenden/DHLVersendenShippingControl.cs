/*
 * A settings control that edits one shipping configuration object through a binder. Assigning
 * DataSource fills the insurance list, registers one binding per setting, and then hands the
 * object to the binder. The binder pairs each configuration property with a private property here
 * that reads or writes a single control. ValidateVm asks the configuration for one message per
 * field and shows each message on one of two error providers. The event handlers enable or disable
 * fields, write preset dimensions straight into the configuration, or pull a reference from the
 * template editor. All of these members dereference DataSource, so it must be assigned before any
 * of them run.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using CYLATRO.Shipping.DHL;
using CYLATRO.Shipping.DHL.Versenden;
using CYLATRO.Shipping.Interface.DHL.Versenden;
using privaNix;
using melveFen.Forms.Binder;
using melveFen.Properties;
using mellaRel;
using lanvaFen.Reflection;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.DHL.Versenden
{
    /// <summary>
    ///     Configuration dialog for all properties of the DHL shipping
    /// </summary>
    [ToolboxItem(false)]
    public partial class DhlVersendenShippingControl : cylatroUserControl
    {
        /// <summary>
        /// Shared by every binding and by the template button. It stays null when the control is
        /// built in design mode, so DataSource and everything that reads it only work at run time.
        /// </summary>
        private readonly SimpleViewModelBinder<DhlVersendenShippingConfiguration> _binder;

        /// <summary>
        ///     Instanziiert eine neue Instanz der <see cref="DhlVersendenShippingControl" /> Klasse
        /// </summary>
        public DhlVersendenShippingControl()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                // The binder reports its messages through errorProvider, the same provider
                // SetError uses, while numericErrorProvider is kept for the four number boxes.
                _binder = new SimpleViewModelBinder<DhlVersendenShippingConfiguration>(this, errorProvider);
            }
        }

        /// <summary>
        ///     Definiert die Datenquelle für das Formular
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DhlVersendenShippingConfiguration DataSource
        {
            get { return _binder.DataSource; }
            set
            {
                // This runs on every assignment, so the bindings are registered again each time
                // the data source changes. The combo box is filled first because the InsuranceType
                // setter selects by index, and selecting by index needs the list to hold items.
                InitializeComboBoxBindings();
                InitializeBindings();
                _binder.DataSource = value;
            }
        }

        /// <summary>
        ///     Die Art der zu verwendenden Absicherung (Unterstanden etc)
        ///     Hinweis: Muss zusätzlich im DataSource festgelegt werden!
        /// </summary>
        private DhlInsuranceType InsuranceType
        {
            get
            {
                // Returns None when nothing is selected or the selected item is not an EnumValue,
                // so the binder always receives a defined enum value.
                if (cbInsuranceType.SelectedValue != null)
                {
                    var eValue = cbInsuranceType.SelectedItem as EnumValue;
                    if (eValue != null) return (DhlInsuranceType) eValue.Value;
                }
                return DhlInsuranceType.None;
            }
            // This selects by position, so the list order from EnumReader must match the enum's
            // numeric values counting from 0. For example, a value of 2 selects the third entry.
            set { cbInsuranceType.SelectedIndex = (int)value; }
        }

        /// <summary>
        ///     Wird der die Testumgebung der DHL genutzt?
        /// </summary>
        private bool Testsystem
        {
            get { return cbTestsystem.Checked; }
            set { cbTestsystem.Checked = value; }
        }

        /// <summary>
        ///     Die Sperrgut-Flag
        /// </summary>
        private bool Bulkfreight
        {
            get { return cbBulkfreight.Checked; }
            set { cbBulkfreight.Checked = value; }
        }

        /// <summary>
        ///     Soll das Gewicht aus den Einstellungen genutzt werden?
        /// </summary>
        private bool FixWeight
        {
            // The designer starts with the automatic radio button checked and the weight box
            // disabled. This property and AutocalcWeight are bound to two separate configuration
            // flags.
            get { return rbWeightFixValue.Checked; }
            set { rbWeightFixValue.Checked = value; }
        }

        /// <summary>
        /// Soll die Adressvalidierung durchgeführt werden?
        /// </summary>
        private bool AdressValidation
        {
            get { return cbValidateAdress.Checked; }
            set { cbValidateAdress.Checked = value; }
        }

        /// <summary>
        ///     Soll das Gewicht der Sendung automatisch berechnet werden?
        /// </summary>
        private bool AutocalcWeight
        {
            get { return rbWeightAutoCalc.Checked; }
            set { rbWeightAutoCalc.Checked = value; }
        }

        /// <summary>
        ///     Der zu verwendende Bankname. Nur für Nachnahmenpakete
        /// </summary>
        private string BankName
        {
            get { return tbBankName.Text; }
            set { tbBankName.Text = value; }
        }

        /// <summary>
        ///     Die zu verwendende Kontoinhaber. Nur für Nachnahmenpakete
        /// </summary>
        private string BankAccountOwner
        {
            get { return tbBankAccountOwner.Text; }
            set { tbBankAccountOwner.Text = value; }
        }

        /// <summary>
        ///     Die IBAN. Nur für Nachnahmenpakete.
        /// </summary>
        private string Iban
        {
            get { return tbIban.Text; }
            set { tbIban.Text = value; }
        }

        /// <summary>
        ///     Der zu verwendende BIC der Bank. Nur für Nachnahmenpakete
        /// </summary>
        private string Bic
        {
            get { return tbBic.Text; }
            set { tbBic.Text = value; }
        }

        /// <summary>
        ///     Der Username des DHL-Kontos
        /// </summary>
        private string User
        {
            get { return tbUser.Text; }
            set { tbUser.Text = value; }
        }

        /// <summary>
        ///     Das Passwort des DHL-Kontos.
        /// </summary>
        private string Password
        {
            get { return tbPassword.Text; }
            set { tbPassword.Text = value; }
        }

        /// <summary>
        ///     Die Abrechnungsnummer des DHL-Kontos
        /// </summary>
        private string Abrechnungsnummer
        {
            get { return tbAbrechnungsnummer.Text; }
            set { tbAbrechnungsnummer.Text = value; }
        }

        /// <summary>
        ///     Die Referenznummer für Vorlagen.
        /// </summary>
        private string Reference
        {
            get { return tbReference.Text; }
            set { tbReference.Text = value; }
        }

        /// <summary>
        ///     Die manuell eingestellte Höhe der Sendung
        /// </summary>
        private decimal DimensionHeight
        {
            get { return tbHeight.DecimalValue; }
            set { tbHeight.DecimalValue = value; }
        }

        /// <summary>
        ///     Die manuell eingestellte Breite der Sendung
        /// </summary>
        private decimal DimensionWidth
        {
            get { return tbWidth.DecimalValue; }
            set { tbWidth.DecimalValue = value; }
        }

        /// <summary>
        ///     Die manuell eingestellte Länge der Sendung
        /// </summary>
        private decimal DimensionLength
        {
            get { return tbLength.DecimalValue; }
            set { tbLength.DecimalValue = value; }
        }

        /// <summary>
        ///     Das manuell eingestellte Gewicht der Sendung
        /// </summary>
        private decimal DimensionWeight
        {
            get { return tbWeight.DecimalValue; }
            set { tbWeight.DecimalValue = value; }
        }

        /// <summary>
        /// Bound to the checkbox whose label says it shortens address fields that are too long.
        /// </summary>
        private bool TexteAbschneiden
        {
            get { return cbTexteAbschneiden.Checked; }
            set { cbTexteAbschneiden.Checked = value; }
        }

        /// <summary>
        /// Validiert das Viewmodel und zeigt die Fehlermeldungen in den Textfeldern an
        /// </summary>
        public bool ValidateVm()
        {
            // The whole list is built before it is checked, so every SetError call runs and every
            // control's icon is updated or cleared. Stopping at the first failure would leave
            // stale or missing icons on the later fields. With Testsystem on, the three account
            // fields get "", which clears their icons, matching the handler that disables them.
            // The bank and number fields are always validated.
            var checks = new List<bool>
            {
                SetError(tbUser, DataSource.Testsystem ? "" : DataSource.ValidateUser()),
                SetError(tbPassword, DataSource.Testsystem ? "" : DataSource.ValidatePassword()),
                SetError(tbAbrechnungsnummer, DataSource.Testsystem ? "" : DataSource.ValidateAbrechnungsnummer()),
                SetError(tbBankAccountOwner, DataSource.ValidateBankAccountOwner()),
                SetError(tbBankName, DataSource.ValidateBankName()),
                SetError(tbIban, DataSource.ValidateBankIBAN()),
                SetError(tbBic, DataSource.ValidateBankBIC()),
                SetNumericError(tbWeight, DataSource.VaildateWeight()),
                SetNumericError(tbHeight, DataSource.VaildateHeight()),
                SetNumericError(tbLength, DataSource.VaildateLength()),
                SetNumericError(tbWidth, DataSource.VaildateWidth())
            };
            // Example: if only the IBAN check returns a message, the list holds one false, so the
            // result is false and only tbIban shows an icon.
            return checks.All(a => a);
        }

        /// <summary>
        /// Setzt den Fehlericon und die Fehlermeldung im aktuellen ErrorProvider
        /// </summary>
        public bool SetError(Control control, string error)
        {
            // A null or empty message removes the icon. The return value is true exactly when
            // there is no message.
            errorProvider.SetError(control, error);
            return string.IsNullOrEmpty(error);
        }

        /// <summary>
        /// Setzt den Fehlericon und die Fehlermeldung im aktuellen NumericErrorProvider
        /// </summary>
        public bool SetNumericError(Control control, string error)
        {
            // With the default right-hand alignment, a padding of minus the width plus one moves
            // the icon back over the box itself, next to its left edge. For a 75-pixel box the
            // padding is -74.
            numericErrorProvider.SetIconPadding(control, -control.Width + 1);
            numericErrorProvider.SetError(control, error);
            return string.IsNullOrEmpty(error);
        }

        /// <summary>
        /// Each call links a configuration property, the private property above that reads or
        /// writes the control, and the control itself.
        /// </summary>
        private void InitializeBindings()
        {
            _binder.Bind(() => DataSource.FixWeight, () => FixWeight, rbWeightFixValue);
            _binder.Bind(() => DataSource.AdressValidation, () => AdressValidation, cbValidateAdress);
            _binder.Bind(() => DataSource.AutoCalcWeight, () => AutocalcWeight, rbWeightAutoCalc);
            _binder.Bind(() => DataSource.Height, () => DimensionHeight, tbHeight);
            _binder.Bind(() => DataSource.Width, () => DimensionWidth, tbWidth);
            _binder.Bind(() => DataSource.Length, () => DimensionLength, tbLength);
            _binder.Bind(() => DataSource.Weight, () => DimensionWeight, tbWeight);
            _binder.Bind(() => DataSource.Password, () => Password, tbPassword);
            _binder.Bind(() => DataSource.User, () => User, tbUser);
            _binder.Bind(() => DataSource.Abrechnungsnummer, () => Abrechnungsnummer, tbAbrechnungsnummer);
            _binder.Bind(() => DataSource.Testsystem, () => Testsystem, cbTestsystem);
            _binder.Bind(() => DataSource.BankName, () => BankName, tbBankName);
            _binder.Bind(() => DataSource.BankAccountOwner, () => BankAccountOwner, tbBankAccountOwner);
            _binder.Bind(() => DataSource.Iban, () => Iban, tbIban);
            _binder.Bind(() => DataSource.Bic, () => Bic, tbBic);
            _binder.Bind(() => DataSource.Bulkfreight, () => Bulkfreight, cbBulkfreight);
            // This binding goes through the index-based InsuranceType setter, so it relies on
            // InitializeComboBoxBindings having run first.
            _binder.Bind(() => DataSource.InsuranceType, () => InsuranceType, cbInsuranceType);
            _binder.Bind(() => DataSource.Reference, () => Reference, tbReference);
            _binder.Bind(() => DataSource.TexteAbschneiden, () => TexteAbschneiden, cbTexteAbschneiden);
        }

        private void InitializeComboBoxBindings()
        {
            // The list items must be EnumValue objects, because the InsuranceType getter casts
            // SelectedItem to that type.
            cbInsuranceType.DataSource = EnumReader.GetValues<DhlInsuranceType>();
        }

        private void rbWeightFixValue_CheckedChanged(object sender, EventArgs e)
        {
            // The fixed weight can only be typed in while its radio button is checked.
            tbWeight.Enabled = rbWeightFixValue.Checked;
        }

        private void btnSmallPackage_Click(object sender, EventArgs e)
        {
            // The preset is written into the configuration, not into the text boxes. The button
            // text 15x30x60 reads as height, length, width.
            DataSource.Width = 60;
            DataSource.Length = 30;
            DataSource.Height = 15;
            // Only the three dimension icons are cleared, because the preset replaces whatever was
            // flagged there. The weight icon is left as it was.
            UnsetDimensionsErrors();
        }

        private void btnLargePackage_Click(object sender, EventArgs e)
        {
            // The 60x60x120 preset, again read as height, length, width.
            DataSource.Width = 120;
            DataSource.Length = 60;
            DataSource.Height = 60;
            UnsetDimensionsErrors();
        }

        private void UnsetDimensionsErrors()
        {
            // Calls the provider directly with "", which removes the icon and leaves the padding
            // set by SetNumericError unchanged.
            numericErrorProvider.SetError(tbHeight, "");
            numericErrorProvider.SetError(tbLength, "");
            numericErrorProvider.SetError(tbWidth, "");
        }

        private void cbTestsystem_CheckedChanged(object sender, EventArgs e)
        {
            // Account fields are locked while the test system is selected, the same case in which
            // ValidateVm skips their checks.
            tbUser.Enabled = !cbTestsystem.Checked;
            tbPassword.Enabled = !cbTestsystem.Checked;
            tbAbrechnungsnummer.Enabled = !cbTestsystem.Checked;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The editor opens with the current reference text, and its result is used only if the
            // dialog returns OK.
            Classes.Templates.TemplateEditor.TemplateEditorFormController f = new Classes.Templates.TemplateEditor.TemplateEditorFormController();

            if (f.ShowDialog(tbReference.Text) == DialogResult.OK)
            {
                tbReference.Text = f.DataSource;
                // Setting Text from code is followed by an explicit sync of the Reference binding
                // alone, so the configuration receives the chosen reference right away.
                _binder.ManualSyncToObject(() => DataSource.Reference);
            }
        }
    }
}
