/*
 * Presents the general settings of a shipping configuration for editing and keeps them in step
 * with a ShippingConfigurationViewModel through a SimpleViewModelBinder. Assigning DataSource
 * checks the model type, registers the bindings, hands the model to the binder, and passes the
 * account and weight/size sub-models to the child controls. The private properties wrap single
 * controls so the binder can read and write them as plain values. ValidateVm combines the account
 * selector's check with the reference check. The button next to the reference field edits the text
 * in a template editor and pushes the result back into the model.
 */
using melveFen.Classes.Templates.TemplateEditor;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.Contracts;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi3
{
    [ToolboxItem(false)]
    public partial class GeneralControl : ShippingConfigurationControlBase, ILocalizable
    {
        /// <summary>
        /// Created only when not in design mode; every member that uses it assumes a running form.
        /// </summary>
        private readonly SimpleViewModelBinder<ShippingConfigurationViewModel> _binder;

        /// <summary>
        /// Subscribers are attached straight to the account selector's own event, so this control
        /// never raises it itself.
        /// </summary>
        public override event EventHandler OpenShipperManagementEvent
        {
            add { selectSyriVikUserAccountControl.OpenShipperManagementEvent += value; }
            remove { selectSyriVikUserAccountControl.OpenShipperManagementEvent -= value; }
        }

        public GeneralControl()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                _binder = new SimpleViewModelBinder<ShippingConfigurationViewModel>(this, errorProvider1);
            }

            // Puts tooltip texts on the three info icons that the designer placed next to their
            // checkboxes.
            SetDontSendDetailedCustomerInformationsToolTip(ttDoNotSentCustomerData, imgDontSendCustomerData);
            SetDontShowShipperCommunicationInformationsToolTip(toolTipp, imgHideShipperCommunication);
            SetPrintErrorLabelToolTip(ttPrintErrorLabel, imgPrintErrorLabel);
            // Runs after InitializeComponent, so the resource texts replace the literal texts set
            // in the designer.
            InitializeLocalizations();
        }

        public override bool ValidateVm()
        {
            // The results are collected in a list first so both checks always run and each sets
            // its own error marks; joining them with && would skip the second check once the first
            // one fails.
            return new List<bool>
            {
                selectSyriVikUserAccountControl.ValidateVm(),
                SetError(tbReference, DhlDataSource.ValidateProperty(() => DhlDataSource.Reference)),
            }.All(a => a);
        }

        /// <summary>
        /// Each call pairs a view model property with a private property that wraps one control,
        /// plus the control itself. It must run before the binder receives a model, which the
        /// DhlDataSource setter ensures.
        /// </summary>
        private void InitializeBindings()
        {
            _binder.Bind(() => DhlDataSource.Reference, () => this.Reference, tbReference);
            _binder.Bind(() => DhlDataSource.ShrinkAddressValues, () => ShrinkText, cbTexteAbschneiden);
            _binder.Bind(() => DhlDataSource.DropShipping, () => DropShipping, cbDropShipping);
            _binder.Bind(() => DhlDataSource.PrintErrorLabel, () => PrintErrorLabel, cbPrintErrorLabel);
            _binder.Bind(() => DhlDataSource.DoNotSendCustomerData, () => DoNotSendCustomerData, cbDoNotSendCustomerData);
            _binder.Bind(() => DhlDataSource.DoNotSendShipperData, () => DoNotSendShipperData, cbDoNotSendShipperData);
            _binder.Bind(() => DhlDataSource.AddressValidation, () => PrintOnlyIfCodeable, cbValidateAddress);
        }

        private void btnVerwendungszweck_Click(object sender, EventArgs e)
        {
            // Opens the editor on the current reference text. On Cancel nothing changes.
            var templateEditor = new TemplateEditorFormController();
            if (templateEditor.ShowDialog(tbReference.Text) == DialogResult.OK)
            {
                tbReference.Text = templateEditor.DataSource;
                // Copies the new text box value into DhlDataSource.Reference through the binder.
                _binder.ManualSyncToObject(() => DhlDataSource.Reference);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override ShippingConfigurationViewModelBase DataSource
        {
            get => _binder.DataSource;
            set
            {
                // Assigning the same instance again does nothing, so bindings and child data
                // sources are not set up a second time.
                if (value == _binder.DataSource)
                {
                    return;
                }

                // Only the DHL view model type is accepted; any other base model type throws
                // InvalidCastException.
                if (!(value is ShippingConfigurationViewModel viewModel))
                {
                    throw new InvalidCastException($"Der Typ '{value.GetType()}' kann nicht in den Typ '{PropertyAccessHelper.GetPropertyName<ShippingConfigurationViewModel>(() => DhlDataSource)}' konvertiert werden");
                }

                DhlDataSource = viewModel;

                // The account selector and the weight/size control get their own parts of the
                // model after the binder holds the main model.
                selectSyriVikUserAccountControl.DataSource = value.BaseShippingAccount;
                ctrlWeightAndSize.DataSource = viewModel.WeightAndSizeViewModel;
            }
        }

        /// <summary>
        /// Typed view of the binder's model. The setter registers the bindings first and then
        /// assigns the model, so the binder already knows every control pair when the model
        /// arrives.
        /// </summary>
        private ShippingConfigurationViewModel DhlDataSource
        {
            get => _binder.DataSource;
            set
            {
                InitializeBindings();
                _binder.DataSource = value;
            }
        }

        #region Allgemeine Einstellungen

        /// <summary>
        /// These wrappers are the targets named in InitializeBindings: the binder reads and writes
        /// the control values through them.
        /// </summary>
        private string Reference
        {
            get => tbReference.Text;
            set => tbReference.Text = value;
        }

        private bool ShrinkText
        {
            get => cbTexteAbschneiden.Checked;
            set => cbTexteAbschneiden.Checked = value;
        }

        private bool DropShipping
        {
            get => cbDropShipping.Checked;
            set => cbDropShipping.Checked = value;
        }

        private bool PrintErrorLabel
        {
            get => cbPrintErrorLabel.Checked;
            set => cbPrintErrorLabel.Checked = value;
        }

        #endregion

        #region Datenschutz

        private bool DoNotSendCustomerData
        {
            get => cbDoNotSendCustomerData.Checked;
            set => cbDoNotSendCustomerData.Checked = value;
        }

        private bool DoNotSendShipperData
        {
            get => cbDoNotSendShipperData.Checked;
            set => cbDoNotSendShipperData.Checked = value;
        }

        #endregion

        #region Adressvalidierung

        /// <summary>
        /// Bound to the model's AddressValidation property, so checking the box enables that
        /// setting.
        /// </summary>
        private bool PrintOnlyIfCodeable
        {
            get => cbValidateAddress.Checked;
            set => cbValidateAddress.Checked = value;
        }

        #endregion

        /// <summary>
        /// Sets DisplayName and every caption from the shipping resource strings. Labels and
        /// checkboxes missing here keep their designer text.
        /// </summary>
        public void InitializeLocalizations()
        {
            DisplayName = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_GeneralControl_DisplayName_Text;
            gbAccount.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_GeneralControl_gbAccount_Text;
            gbGeneralSettings.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_GeneralControl_gbGeneralSettings_Text;
            cbValidateAddress.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_GeneralControl_cbValidateAddress_Text;
            lblAddressValidation.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_GeneralControl_lblAddressValidation_Text;
            lblPrintErrorLabel.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_GeneralControl_lblPrintErrorLabel_Text;
            lblReference.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_GeneralControl_lblReference_Text;
            btnVerwendungszweck.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_GeneralControl_btnVerwendungszweck_Text;
            cbTexteAbschneiden.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_GeneralControl_cbTexteAbschneiden_Text;
            lblTexteAbschneiden.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_GeneralControl_lblTexteAbschneiden_Text;
            cbDropShipping.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_GeneralControl_cbDropShipping_Text;
            lblDropShipping.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_GeneralControl_lblDropShipping_Text;
            gbDatenschutz.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_GeneralControl_gbDatenschutz_Text;
            cbDoNotSendShipperData.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_GeneralControl_cbDoNotSendShipperData_Text;
            lblCustomerData.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_GeneralControl_lblCustomerData_Text;
            lblDoNotSendShipperData.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_GeneralControl_lblDoNotSendShipperData_Text;
            cbDoNotSendCustomerData.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_GeneralControl_cbDoNotSendCustomerData_Text;
        }
    }
}
