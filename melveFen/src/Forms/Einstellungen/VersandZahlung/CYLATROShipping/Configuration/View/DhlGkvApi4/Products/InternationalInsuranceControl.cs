/*
 * A WinForms user control for shipment insurance: a check group box switches insurance on, two
 * radio buttons choose between automatic calculation and a manual choice, and a drop-down lists
 * the members of DhlGkvInsuranceTypes. Setting DataSource refills the drop-down, registers
 * bindings between InsuranceViewModel properties and the private wrapper properties over the
 * controls, and only then hands the view model to the binder. The shared radio button handler
 * greys out the drop-down while automatic calculation is checked, and captions come from resource
 * strings.
 */
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using CYLATRO.Framework.Core.Tools.Reflection;
using talteNor;
using talteNor.Binding;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4.Products;

[ToolboxItem(false)]
public partial class InternationalInsuranceControl : ValidatableControlBase, CYLATRO.Wawi.Contracts.ILocalizable
{
    private readonly SimpleViewModelBinder<InsuranceViewModel> _binder;
    /// <summary>
    /// Converts the selected EnumValue into the enum; a null item maps to
    /// default(DhlGkvInsuranceTypes), which is the value 0.
    /// </summary>
    private readonly ComboBoxBindingHelper<EnumValue, DhlGkvInsuranceTypes> _nationalInsuranceTypHelper =
        new(value => value == null ? default(DhlGkvInsuranceTypes) : (DhlGkvInsuranceTypes)value.Value);

    public InternationalInsuranceControl()
    {
        InitializeComponent();
        // In the designer the binder is never created and the drop-down stays empty, so _binder
        // remains null there.
        if (!DesignMode)
        {
            _binder = new SimpleViewModelBinder<InsuranceViewModel>(this, errorProvider1);
            cbAdditionalInsuranceAmount.DataSource = EnumReader.GetValues<DhlGkvInsuranceTypes>();
            SetAutoCalcToolTip(ttInfo, imgAdditionalInsuranceInfo);
        }

        InitializeLocalizations();
    }

    private void InitializeBindings()
    {
        // The helper reads the combo box selection, and the lambda points it at the selected
        // item's DisplayName.
        _nationalInsuranceTypHelper.Bind(cbAdditionalInsuranceAmount, () => _nationalInsuranceTypHelper.SelectedItem.DisplayName);
        _binder.Bind(() => DataSource.Enabled, () => InsuranceEnabled, cbAdditionalInsurance);
        _binder.Bind(() => DataSource.AutoCalc, () => AutoCalc, rbAdditionalInsuranceAutoCalc);
        _binder.Bind(() => DataSource.SelfSelection, () => SelfSelection, rbAdditionalInsuranceSelfeSelection);
        // Amount and DhlGkvInsuranceType both bind to the same combo box, so both view model
        // values are read from and written to one shared selection.
        _binder.Bind(() => DataSource.Amount, () => Amount, cbAdditionalInsuranceAmount);
        _binder.Bind(() => DataSource.DhlGkvInsuranceType, () => SelectedDhlGkvInsuranceType, cbAdditionalInsuranceAmount);
    }

    private void InitializeComboBoxBindings()
    {
        cbAdditionalInsuranceAmount.DataSource = EnumReader.GetValues<DhlGkvInsuranceTypes>();
    }

    private void SetAutoCalcToolTip(ToolTip toolTip, Control control)
    {
        toolTip.ToolTipTitle = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_InsuranceControl_AutoCalcTitel_Text;
        toolTip.SetToolTip(control,
            string.Format(CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_InternationalInsuranceControl_AutoCalcInfo_Text, Environment.NewLine, Environment.NewLine, Environment.NewLine));
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public InsuranceViewModel DataSource
    {
        get => _binder.DataSource;
        set
        {
            // The list is refilled first so that the Amount and SelectedDhlGkvInsuranceType
            // setters, which run once the binder gets the model, find a non-null DataSource and
            // can select an entry.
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
        // The amount is the numeric value of the selected enum member as returned by the helper,
        // converted to decimal.
        get => Convert.ToDecimal(_nationalInsuranceTypHelper.Value);
        set
        {
            // Without a filled list nothing is selected and the value is dropped.
            if (cbAdditionalInsuranceAmount.DataSource != null)
            {
                var data = EnumReader.GetValues<DhlGkvInsuranceTypes>()
                    .FirstOrDefault(a => (decimal)a.Value == value);

                if (data is not null)
                {
                    // The entry is found by display name, not by value; if no list entry has that
                    // exact text, FindStringExact returns -1 and the selection is cleared.
                    var index = cbAdditionalInsuranceAmount.FindStringExact(data.DisplayName);
                    cbAdditionalInsuranceAmount.SelectedIndex = index;
                }
                else
                {
                    // An amount that matches no enum member selects the first entry instead.
                    cbAdditionalInsuranceAmount.SelectedIndex = 0;
                }
            }
        }
    }

    private DhlGkvInsuranceTypes SelectedDhlGkvInsuranceType
    {
        get
        {
            // Both the selected value and the selected item must be present; otherwise UpTo2500 is
            // reported as the type.
            if (cbAdditionalInsuranceAmount.SelectedValue != null)
            {
                var selectedItem = (EnumValue)cbAdditionalInsuranceAmount.SelectedItem;
                if (selectedItem != null)
                {
                    return (DhlGkvInsuranceTypes)selectedItem.Value;
                }
            }
            return DhlGkvInsuranceTypes.UpTo2500;
        }
        set
        {
            if (cbAdditionalInsuranceAmount.DataSource != null)
            {
                var data = EnumReader.GetValues<DhlGkvInsuranceTypes>()
                    .FirstOrDefault(a => a.Value == (int)value);

                if (data is not null)
                {
                    var index = cbAdditionalInsuranceAmount.FindStringExact(data.DisplayName);
                    cbAdditionalInsuranceAmount.SelectedIndex = index;
                }
                else
                {
                    cbAdditionalInsuranceAmount.SelectedIndex = 0;
                }
            }
        }
    }

    /// <summary>
    /// Both radio buttons share this handler, so it runs whenever either one's checked state
    /// changes.
    /// </summary>
    private void rbAdditionalInsurance_CheckedChanged(object sender, EventArgs e)
    {
        // Manual tier selection is possible only while automatic calculation is unchecked.
        cbAdditionalInsuranceAmount.Enabled = !rbAdditionalInsuranceAutoCalc.Checked;
    }

    /// <summary>
    /// Runs at the end of the constructor and replaces the captions set in the designer with
    /// localized resource texts.
    /// </summary>
    public void InitializeLocalizations()
    {
        cbAdditionalInsurance.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_InternationalInsuranceControl_cbAdditionalInsurance_Text;
        rbAdditionalInsuranceAutoCalc.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_InternationalInsuranceControl_rbAdditionalInsuranceAutoCalc_Text;
        rbAdditionalInsuranceSelfeSelection.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_InternationalInsuranceControl_rbAdditionalInsuranceSelfSelection_Text;
    }
}
