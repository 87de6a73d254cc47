/*
 * Links a Hermes HSI shipping configuration view model to a WinForms settings panel. Three
 * checkboxes and a reference text box are wrapped in private properties and tied to model
 * properties through a SimpleViewModelBinder. Setting DataSource checks the model's type, hands it
 * to the binder, and passes the account part to the account selector and the whole model to the
 * weight control. The reference can also be edited in a template editor dialog, whose result is
 * written back to the model. Validation and the shipper-management event are passed on to the
 * account selector.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Classes.Templates.TemplateEditor;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.HermesHsi;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Properties;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.HermesHsi
{
    /// <summary>
    /// Allgemeine Einstellungen für Hermes
    /// </summary>
    public partial class HermesHsiGeneralControl : ShippingConfigurationControlBase, ILocalizable
    {
        /// <summary>
        /// Created only outside design mode; it holds the current view model and connects it to the
        /// controls and to errorProvider1.
        /// </summary>
        private readonly SimpleViewModelBinder<HermesHsiShippingConfigurationViewModel> _binder;

        public HermesHsiGeneralControl()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                _binder = new SimpleViewModelBinder<HermesHsiShippingConfigurationViewModel>(this, errorProvider1);
            }

            // Runs after InitializeComponent, so the resource texts replace the fixed German texts
            // set in the designer.
            InitializeLocalizations();

            // Attaches the explanatory tooltips to the two info icons next to the checkboxes.
            SetDontSendDetailedCustomerInformationsToolTip(ttDoNotSendCustomerData, imgDontSendCustomerData);
            SetPrintErrorLabelToolTip(ttPrintErrorLabel, imgPrintErrorLabel);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override ShippingConfigurationViewModelBase DataSource
        {
            get { return _binder.DataSource; }
            set
            {
                // Bindings are set up here, before the type check, and again in the
                // HermesHsiDataSource setter once the model has been assigned.
                InitializeBindings();
                var vm = value as HermesHsiShippingConfigurationViewModel;
                // A view model of any other type is rejected, and the message names the expected
                // property through PropertyAccessHelper.
                if (vm == null)
                {
                    throw new InvalidCastException(
                        $"Der Typ '{value.GetType()}' kann nicht in den Typ '{PropertyAccessHelper.GetPropertyName(() => HermesHsiDataSource)}' konvertiert werden");
                }
                HermesHsiDataSource = vm;

                // The account selector gets only BaseShippingAccount, while the weight control
                // receives the whole model.
                selectSyriVikUserAccountControl.DataSource = vm.BaseShippingAccount;
                weightControl.DataSource = vm;
            }
        }

        /// <summary>
        /// Typed access to the binder's model; setting it rebinds so the binding expressions
        /// resolve against the new model.
        /// </summary>
        private HermesHsiShippingConfigurationViewModel HermesHsiDataSource
        {
            get { return _binder.DataSource; }
            set
            {
                _binder.DataSource = value;
                InitializeBindings();
            }
        }

        /// <summary>
        /// Adress Werte sollen gekürzt werden
        /// </summary>
        private bool ShrinkAdressValues
        {
            // These wrapper properties give the binder a view-side property for each control, and
            // InitializeBindings refers to them in its lambdas.
            get { return cbTexteAbschneiden.Checked; }
            set { cbTexteAbschneiden.Checked = value; }
        }

        /// <summary>
        /// Fehleretikett soll gedruckt werden
        /// </summary>
        private bool PrintErrorLabel
        {
            get { return cbPrintErrorLabel.Checked; }
            set { cbPrintErrorLabel.Checked = value; }
        }

        /// <summary>
        /// Kundendaten nicht gesendet werden
        /// </summary>
        private bool DoNotSendCustomerData
        {
            get { return cbDoNotSendCustomerData.Checked; }
            set { cbDoNotSendCustomerData.Checked = value; }
        }

        /// <summary>
        /// Referenz des Auftraggebers
        /// </summary>
        private string Reference
        {
            get { return tbCustomersReference.Text; }
            set { tbCustomersReference.Text = value; }
        }

        /// <inheritdoc />
        public void InitializeLocalizations()
        {
            gbGeneralSettings.Text = CYLATROShippingResources.ShippingConfiguration_HermesHsiGeneralControl_gbGeneralSettings_Text;
            btnCustomersReference.Text = CYLATROShippingResources.ShippingConfiguration_HermesHsiGeneralControl_btnCustomersReference_Text;
            lblReferenceText.Text = CYLATROShippingResources.ShippingConfiguration_HermesHsiGeneralControl_lblReferenceText_Text;
            cbDoNotSendCustomerData.Text = CYLATROShippingResources.ShippingConfiguration_HermesHsiGeneralControl_cbDoNotSendCustomerData_Text;
            lblDoNotSendCustomerData.Text = CYLATROShippingResources.ShippingConfiguration_HermesHsiGeneralControl_lblDoNotSendCustomerData_Text;
            cbTexteAbschneiden.Text = CYLATROShippingResources.ShippingConfiguration_HermesHsiGeneralControl_cbTexteAbschneiden_Text;
            lblPrintErrorLabel.Text = CYLATROShippingResources.ShippingConfiguration_HermesHsiGeneralControl_lblPrintErrorLabel_Text;
            lblShrinkValues.Text = CYLATROShippingResources.ShippingConfiguration_HermesHsiGeneralControl_lblShrinkValues_Text;
            gbUserAccount.Text = CYLATROShippingResources.ShippingConfiguration_HermesHsiGeneralControl_gbUserAccount_Text;
        }

        /// <inheritdoc />
        public override bool ValidateVm()
        {
            // Only the user account selection is checked; the checkboxes and the reference text
            // are accepted as they are.
            return selectSyriVikUserAccountControl.ValidateVm();
        }

        private void InitializeBindings()
        {
            // Each call pairs a model property with a wrapper property and its control; the first
            // three go through the Hermes-specific model, while the reference goes through the
            // base DataSource.
            _binder.Bind(() => HermesHsiDataSource.ShrinkAddressValues, () => ShrinkAdressValues, cbTexteAbschneiden);
            _binder.Bind(() => HermesHsiDataSource.PrintErrorLabel, () => PrintErrorLabel, cbPrintErrorLabel);
            _binder.Bind(() => HermesHsiDataSource.DoNotSendCustomerData, () => DoNotSendCustomerData, cbDoNotSendCustomerData);
            _binder.Bind(() => DataSource.Reference, () => Reference, tbCustomersReference);
        }

        private void btnCustomersReference_Click(object sender, EventArgs e)
        {
            var dlg = new TemplateEditorFormController();
            // Opens the editor with the current reference text; any result other than OK leaves
            // both the text box and the model unchanged.
            if (dlg.ShowDialog(tbCustomersReference.Text) != DialogResult.OK)
            {
                return;
            }
            tbCustomersReference.Text = dlg.DataSource;
            // The editor's result is written into the text box, and this call then explicitly
            // copies it into DataSource.Reference.
            _binder.ManualSyncToObject(() => DataSource.Reference);
        }

        public override event EventHandler OpenShipperManagementEvent
        {
            // Handlers are attached directly to the account selector, so this control never raises
            // the event itself.
            add { selectSyriVikUserAccountControl.OpenShipperManagementEvent += value; }
            remove { selectSyriVikUserAccountControl.OpenShipperManagementEvent -= value; }
        }
    }
}
