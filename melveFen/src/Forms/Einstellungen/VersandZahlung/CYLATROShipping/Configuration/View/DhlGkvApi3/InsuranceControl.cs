/*
 * Edits an insurance setting for a view model. A check group box switches the insurance on or off,
 * two radio buttons choose between automatic calculation and a manual choice, and a drop-down
 * lists the values of DhlGkvInsuranceTypes. Outside the designer, the constructor fills the
 * drop-down and sets the info tooltip. Bindings are created only when DataSource is assigned: the
 * setter refills the drop-down, binds view model properties to private properties that wrap the
 * control states, and then hands the model to the binder. Amount and SelectedDhlGkvInsuranceType
 * both steer the same drop-down selection by matching an enum value and then locating its display
 * name in the list.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using talteNor;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi3
{
    [ToolboxItem(false)]
    public partial class InsuranceControl : ValidatableControlBase, ILocalizable
    {
        /// <summary>
        /// Created only at runtime, so it stays null in design mode and DataSource must not be
        /// touched there.
        /// </summary>
        private readonly SimpleViewModelBinder<InsuranceViewModel> _binder;

        /// <summary>
        /// Turns the selected EnumValue into the enum and yields the enum default when no item is
        /// selected.
        /// </summary>
        private readonly ComboBoxBindingHelper<EnumValue, DhlGkvInsuranceTypes> _nationalInsuranceTypHelper =
            new ComboBoxBindingHelper<EnumValue, DhlGkvInsuranceTypes>(value => value == null ? default : (DhlGkvInsuranceTypes)value.Value);

        public InsuranceControl()
        {
            InitializeComponent();

            // Binder, list filling and tooltip are skipped when the control is hosted in the
            // designer.
            if (!DesignMode)
            {
                _binder = new SimpleViewModelBinder<InsuranceViewModel>(this, errorProvider1);

                cbAdditionalInsuranceAmount.DataSource = EnumReader.GetValues<DhlGkvInsuranceTypes>();

                SetAutoCalcToolTip(ttInfo, imgAdditionalInsuranceInfo);
            }

            // Runs in design mode as well, so the designer texts are always replaced by resource
            // strings.
            InitializeLocalizations();
        }
        
        private void InitializeBindings()
        {
            _nationalInsuranceTypHelper.Bind(
                cbAdditionalInsuranceAmount,
                () => _nationalInsuranceTypHelper.SelectedItem.DisplayName
            );

            _binder.Bind(
                () => DataSource.Enabled,
                () => InsuranceEnabled,
                cbAdditionalInsurance
            );
            
            _binder.Bind(
                () => DataSource.AutoCalc,
                () => AutoCalc,
                rbAdditionalInsuranceAutoCalc
            );
            
            _binder.Bind(
                () => DataSource.SelfSelection,
                () => SelfSelection,
                rbAdditionalInsuranceSelfeSelection
            );

            // Amount and DhlGkvInsuranceType are both bound to this one drop-down, and both
            // setters change its SelectedIndex, so the value written last decides the selection.
            _binder.Bind(
                () => DataSource.Amount,
                () => Amount,
                cbAdditionalInsuranceAmount
            );

            _binder.Bind(
                () => DataSource.DhlGkvInsuranceType,
                () => SelectedDhlGkvInsuranceType,
                cbAdditionalInsuranceAmount
            );
        }

        private void InitializeComboBoxBindings()
        {
            cbAdditionalInsuranceAmount.DataSource = EnumReader.GetValues<DhlGkvInsuranceTypes>();
        }

        private void SetAutoCalcToolTip(
            ToolTip toolTip,
            Control control)
        {
            toolTip.ToolTipTitle = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_InsuranceControl_AutoCalcTitel_Text;

            // Three line breaks are passed as format arguments, which lets the resource text place
            // breaks inside the tooltip.
            toolTip.SetToolTip(control,
                string.Format(CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_InsuranceControl_AutoCalcInfo_Text,
                    Environment.NewLine, Environment.NewLine, Environment.NewLine)
            );
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public InsuranceViewModel DataSource
        {
            get => _binder.DataSource;
            set
            {
                // The list is refilled and the bindings are registered before the model is handed
                // to the binder, so the selection has items to match when values first reach the
                // controls.
                InitializeComboBoxBindings();
                InitializeBindings();

                _binder.DataSource = value;
            }
        }

        private bool InsuranceEnabled
        {
            get => cbAdditionalInsurance.Checked;
            set => cbAdditionalInsurance.Checked = value;
        }

        private bool AutoCalc
        {
            get => rbAdditionalInsuranceAutoCalc.Checked;
            set => rbAdditionalInsuranceAutoCalc.Checked = value;
        }

        private bool SelfSelection
        {
            get => rbAdditionalInsuranceSelfeSelection.Checked;
            set => rbAdditionalInsuranceSelfeSelection.Checked = value;
        }

        private decimal Amount
        {
            // Amount is the numeric value of the selected enum entry, converted to decimal.
            get => Convert.ToDecimal(_nationalInsuranceTypHelper.Value);
            set
            {
                // Writes are ignored while the drop-down has no data source.
                if (cbAdditionalInsuranceAmount.DataSource != null)
                {
                    // The amount is compared with each entry's numeric value, and a match is
                    // located by its display name, because the list holds EnumValue items.
                    // FindStringExact returns -1 when the name is absent, which clears the
                    // selection. With no match at all, the first item is selected.
                    var insuranceType = EnumReader.GetValues<DhlGkvInsuranceTypes>()
                        .FirstOrDefault(a => (decimal)a.Value == value);

                    if (insuranceType != null)
                    {
                        var index = cbAdditionalInsuranceAmount.FindStringExact(insuranceType.DisplayName);

                        cbAdditionalInsuranceAmount.SelectedIndex = index;
                    }
                    else
                    {
                        cbAdditionalInsuranceAmount.SelectedIndex = 0;
                    }
                }
            }
        }

        private DhlGkvInsuranceTypes SelectedDhlGkvInsuranceType
        {
            get
            {
                // If nothing is selected, the getter falls back to UpTo2500.
                if (cbAdditionalInsuranceAmount.SelectedValue != null)
                {
                    var e = (EnumValue)cbAdditionalInsuranceAmount.SelectedItem;

                    if (e != null)
                    {
                        return (DhlGkvInsuranceTypes)e.Value;
                    }
                }

                return DhlGkvInsuranceTypes.UpTo2500;
            }
            set
            {
                if (cbAdditionalInsuranceAmount.DataSource != null)
                {
                    // Works like the Amount setter, but compares the integer value of the enum.
                    var insuranceType = EnumReader.GetValues<DhlGkvInsuranceTypes>()
                        .FirstOrDefault(a => a.Value == (int)value);

                    if (insuranceType != null)
                    {
                        var index = cbAdditionalInsuranceAmount.FindStringExact(insuranceType.DisplayName);

                        cbAdditionalInsuranceAmount.SelectedIndex = index;
                    }
                    else
                    {
                        cbAdditionalInsuranceAmount.SelectedIndex = 0;
                    }
                }
            }
        }

        private void rbAdditionalInsurance_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler, so the amount can be chosen only while
            // automatic calculation is unchecked.
            cbAdditionalInsuranceAmount.Enabled = !rbAdditionalInsuranceAutoCalc.Checked;
        }

        /// <inheritdoc/>
        public void InitializeLocalizations()
        {
            // Replaces the designer text "Transportversicherung" and the radio button captions
            // with localized resource strings.
            cbAdditionalInsurance.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_InsuranceControl_cbAdditionalInsurance_Text;
            rbAdditionalInsuranceAutoCalc.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_InsuranceControl_rbAdditionalInsuranceAutoCalc_Text;
            rbAdditionalInsuranceSelfeSelection.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_InsuranceControl_rbAdditionalInsuranceSelfSelection_Text;
        }
    }
}
