/*
 * A user control for choosing between an automatically calculated insurance value and a fixed
 * amount, bound to an insurance view model through a SimpleViewModelBinder. Assigning DataSource
 * registers the bindings and then hands the view model to the binder. The private IsAutoCalc and
 * InsuranceValue properties are the control-side ends of those bindings.
 */
using System.ComponentModel;
using talteNor.Binding;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Ui;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls
{
    public partial class InsuranceControl : ValidatableControlBase, ILocalizable
    {
        private readonly SimpleViewModelBinder<ViewModel.DhlExpressGws.IInsuranceViewModel> _binder;
        
        public InsuranceControl()
        {
            InitializeComponent();
            // At design time _binder is not created and stays null.
            if (!DesignMode)
            {
                _binder = new SimpleViewModelBinder<ViewModel.DhlExpressGws.IInsuranceViewModel>(
                    this,
                    errorProvider1);
            }

            // Runs outside the DesignMode check as well, replacing the texts set in
            // InitializeComponent with resource strings.
            InitializeLocalizations();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public ViewModel.DhlExpressGws.IInsuranceViewModel? DataSource
        {
            get => _binder.DataSource;
            set
            {
                // Bindings are registered before the binder receives the view model, and this
                // happens again on every assignment.
                InitializeBindings();
                _binder.DataSource = value;
            }
        }
        
        private bool IsAutoCalc
        {
            get => rbCalcInsuranceValue.Checked;
            set
            {
                // Keeps the pair consistent, e.g. true checks rbCalcInsuranceValue, unchecks
                // rbFixInsuranceValue and disables the amount box so a fixed value cannot be
                // edited.
                rbCalcInsuranceValue.Checked = value;
                rbFixInsuranceValue.Checked = !value;
                tbInsuranceValue.Enabled = !value;
            }
        }
        
        private decimal InsuranceValue
        {
            get => tbInsuranceValue.DecimalValue;
            set => tbInsuranceValue.DecimalValue = value;
        }

        public void InitializeLocalizations()
        {
            rbCalcInsuranceValue.Text = CYLATROShippingResources.ShippingConfiguration_InsuranceControl_rbCalcInsuranceValue_Text;
            rbFixInsuranceValue.Text = CYLATROShippingResources.ShippingConfiguration_InsuranceControl_rbFixInsuranceValue_Text;
            lblCurrency.Text = CYLATROShippingResources.ShippingConfiguration_InsuranceControl_lblCurrency_Text;
        }

        private void InitializeBindings()
        {
            _binder.Bind(
                () => DataSource!.AutoCalcInsuranceValue,
                () => IsAutoCalc,
                rbCalcInsuranceValue);
            
            _binder.Bind(
                () => DataSource!.InsuranceValue,
                () => InsuranceValue,
                tbInsuranceValue);
        }
    }
}
