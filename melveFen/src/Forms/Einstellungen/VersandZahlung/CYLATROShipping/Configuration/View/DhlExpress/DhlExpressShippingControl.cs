/*
 * Shows a DHL Express shipping configuration view model in WinForms controls and writes edits back
 * through a binder. Assigning DataSource fills both combo boxes from enum values, registers one
 * binding per setting between a view-model property and a private wrapper property below, then
 * gives the view model to the binder and to the shared weight, dimension, e-mail and account child
 * controls. The wrapper properties turn check-box and combo-box state into typed values and back.
 * ValidateVm combines the results of the child controls, and the express-time picker is shown or
 * hidden as the express type changes.
 */
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.Contracts;
using melveFen.Properties;
using melveFen.Forms.Binder;
using System;
using System.ComponentModel;
using System.Linq;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLExpress.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;
using System.Collections.Generic;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLExpress;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;


namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlExpress {

    [ToolboxItem(false)]
    public partial class DhlExpressShippingControl : ShippingConfigurationControlBase, ILocalizable {
        /// <summary>
        /// Stays null when the constructor runs in design mode, and DhlExpressDataSource and
        /// InitializeBindings dereference it, so they cannot be used there.
        /// </summary>
        private readonly SimpleViewModelBinder<DhlExpressShippingConfigurationViewModel> _binder;

        public DhlExpressShippingControl() {
            InitializeComponent();

            if (!DesignMode) {
                _binder = new SimpleViewModelBinder<DhlExpressShippingConfigurationViewModel>(this, errorProvider);
            }

            // Attach tool tips to the two info icons placed next to the customer-data and
            // error-label check boxes.
            SetDontSendDetailedCustomerInformationsToolTip(ttDoNotSendCustomerData, imgDontSendCustomerData);
            SetPrintErrorLabelToolTip(ttPrintErrorLabel, imgPrintErrorLabel);

            // Runs after InitializeComponent because it overwrites the German texts set there with
            // values from the resource class.
            InitializeLocalizations();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override ShippingConfigurationViewModelBase? DataSource {
            get => DhlExpressDataSource;
            set {
                // A null value also fails this pattern, and value!.GetType() then throws
                // NullReferenceException instead of the cast exception.
                if (value is not DhlExpressShippingConfigurationViewModel newVal) {
                    throw new InvalidCastException($"Der Typ '{value!.GetType()}' kann nicht in den Typ '{PropertyAccessHelper.GetPropertyName<DhlExpressShippingConfigurationViewModel>(() => DhlExpressDataSource)}' konvertiert werden");
                }
                DhlExpressDataSource = newVal;
            }
        }

        /// <summary>
        /// The order matters: the combo boxes must hold their enum lists before bindings can select
        /// items in them, and the bindings are registered before the binder receives the view
        /// model. Each assignment registers the bindings again. A null value passes the first steps
        /// and then throws at BaseShippingAccount.
        /// </summary>
        private DhlExpressShippingConfigurationViewModel? DhlExpressDataSource {
            get => _binder.DataSource;
            set {
                InitializeComboBoxBindings();
                InitializeBindings();
                _binder.DataSource = value;
                dimensionControl.DataSource = value;
                weightControl.DataSource = value;
                eMailNotificationControl1.DataSource = value;
                selectCylatroShippingUserAccountControl.DataSource = value!.BaseShippingAccount;
            }
        }

        /// <summary>
        /// The getter falls back to Nine when nothing is selected. The setter looks for the list
        /// entry whose EnumInstance equals the value and selects the first entry if none matches;
        /// before the combo box has a list, the as-cast yields null and FirstOrDefault throws
        /// ArgumentNullException.
        /// </summary>
        private DhlExpressTypes ExpressType {
            get {
                if (cbExpressType.SelectedValue != null) {
                    EnumValue? item = (EnumValue)cbExpressType.SelectedItem;
                    if (item != null) {
                        return (DhlExpressTypes)item.Value;
                    }
                }
                return DhlExpressTypes.Nine;
            }
            set {
                var item = (cbExpressType.DataSource as IEnumerable<EnumValue>).FirstOrDefault(a => (DhlExpressTypes)a.EnumInstance == value);
                if (item != null) {
                    cbExpressType.SelectedItem = item;
                    return;
                }
                cbExpressType.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// These bool properties give the binder a control-side property to pair with each check
        /// box in InitializeBindings.
        /// </summary>
        private bool Bulkfreight {
            get => cbBulkfreight.Checked;
            set => cbBulkfreight.Checked = value;
        }

        /// <summary>
        /// The getter returns WholeAmountAtFirstPackage when nothing is selected.
        /// </summary>
        private CodAmountDistributionTypes CodAmountDistributionType {
            get {
                if (cbCodAmountDistributionType.SelectedValue != null) {
                    EnumValue? item = (EnumValue)cbCodAmountDistributionType.SelectedItem;
                    if (item != null) {
                        return (CodAmountDistributionTypes)item.Value;
                    }
                }
                return CodAmountDistributionTypes.WholeAmountAtFirstPackage;
            }
            set {
                // Uses the numeric enum value as the list index, so it relies on EnumReader
                // listing the members in ascending order starting at 0: a value of 2 selects the
                // third entry, and a value past the end makes SelectedIndex throw
                // ArgumentOutOfRangeException.
                cbCodAmountDistributionType.SelectedIndex = (int)value;
            }
        }

        private bool DropShipping {
            get => cbDropShipping.Checked;
            set => cbDropShipping.Checked = value;
        }

        private bool AdressValidation {
            get => cbValidateAdress.Checked;
            set => cbValidateAdress.Checked = value;
        }

        private bool TexteAbschneiden {
            get => cbTexteAbschneiden.Checked;
            set => cbTexteAbschneiden.Checked = value;
        }

        private bool DoNotSendCustomerData {
            get => cbDoNotSendCustomerData.Checked;
            set => cbDoNotSendCustomerData.Checked = value;
        }

        private bool PrintErrorLabel {
            get => cbPrintErrorLabel.Checked;
            set => cbPrintErrorLabel.Checked = value;
        }

        public void InitializeLocalizations() {
            cbDropShipping.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressShippingControl_cbDropShipping_Text;
            bgAccouterment.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressShippingControl_bgAccouterment_Text;
            lblPrintErrorLabel.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressShippingControl_lblPrintErrorLabel_Text;
            cbDoNotSendCustomerData.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressShippingControl_cbDoNotSendCustomerData_Text;
            lblDoNotSendCustomerData.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressShippingControl_lblDoNotSendCustomerData_Text;
            cbTexteAbschneiden.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressShippingControl_cbTexteAbschneiden_Text;
            lblExpressType.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressShippingControl_lblExpressType_Text;
            lblBulkfreight.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressShippingControl_lblBulkfreight_Text;
            lblValidateAdress.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressShippingControl_lblValidateAdress_Text;
            cbValidateAdress.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressShippingControl_cbValidateAdress_Text;
            lblTexteAbschneiden.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressShippingControl_lblTexteAbschneiden_Text;
            lblDropShipping.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressShippingControl_lblDropShipping_Text;
            lblCodAmountDistributionType.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressShippingControl_lblCodAmountDistributionType_Text;
            gbUserAccount.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressShippingControl_gbUserAccount_Text;
        }

        /// <summary>
        /// The list is built first, so every child's ValidateVm runs even when an earlier one
        /// returns false; the result is true only if all four are true. The settings bound on this
        /// control itself are not checked here.
        /// </summary>
        public override bool ValidateVm() {
            var shippingConfigurationControls = new List<bool> {
                eMailNotificationControl1.ValidateVm(),
                dimensionControl.ValidateVm(),
                weightControl.ValidateVm(),
                selectCylatroShippingUserAccountControl.ValidateVm()
            };
            return shippingConfigurationControls.All(a => a);
        }

        /// <summary>
        /// Each call pairs a view-model property with a wrapper property and names the control
        /// whose changes the binder watches.
        /// </summary>
        private void InitializeBindings() {
            _binder.Bind(() => DhlExpressDataSource!.AdressValidation, () => AdressValidation, cbValidateAdress);
            _binder.Bind(() => DhlExpressDataSource!.DhlExpressType, () => ExpressType, cbExpressType);
            _binder.Bind(() => DhlExpressDataSource!.Bulkfreight, () => Bulkfreight, cbBulkfreight);
            _binder.Bind(() => DhlExpressDataSource!.ShrinkAddressValues, () => TexteAbschneiden, cbTexteAbschneiden);
            _binder.Bind(() => DhlExpressDataSource!.DropShipping, () => DropShipping, cbDropShipping);
            _binder.Bind(() => DhlExpressDataSource!.DoNotSendCustomerData, () => DoNotSendCustomerData, cbDoNotSendCustomerData);
            _binder.Bind(() => DhlExpressDataSource!.CodAmountDistributionType, () => CodAmountDistributionType, cbCodAmountDistributionType);
            _binder.Bind(() => DhlExpressDataSource!.PrintErrorLabel, () => PrintErrorLabel, cbPrintErrorLabel);
        }
        private void InitializeComboBoxBindings() {
            // Assigning DataSource replaces the items and can raise SelectedIndexChanged, which
            // updates the time picker.
            cbExpressType.DataSource = EnumReader.GetValues<DhlExpressTypes>();
            cbCodAmountDistributionType.DataSource = EnumReader.GetValues<CodAmountDistributionTypes>();
        }

        #region events

        private void cbExpressType_SelectedIndexChanged(object sender, EventArgs e) {
            // The time picker is visible only for the OnTime express type; with no selection the
            // getter yields Nine, which hides it.
            dtpExpressTime.Visible = ExpressType == DhlExpressTypes.OnTime;
        }

        /// <summary>
        /// Handlers are not stored here; subscribing and unsubscribing go straight to the account
        /// selection control, which raises the event itself.
        /// </summary>
        public override event EventHandler OpenShipperManagementEvent {
            add { selectCylatroShippingUserAccountControl.OpenShipperManagementEvent += value; }
            remove { selectCylatroShippingUserAccountControl.OpenShipperManagementEvent -= value; }
        }

        #endregion
    }
}
