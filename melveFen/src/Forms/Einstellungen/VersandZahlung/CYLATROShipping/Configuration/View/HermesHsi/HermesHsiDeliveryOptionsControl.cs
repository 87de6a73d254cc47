/*
 * Edits delivery options for one shipping configuration view model: three parcel dimensions, a
 * package class and six checkbox flags. The constructor builds the controls, creates the binder
 * unless in design mode, and applies resource texts. Assigning DataSource does three things in
 * order: it fills the package class combo box, registers one binding per option between a view
 * model property and a private wrapper property here, and then hands the model to the binder. The
 * wrapper properties are the only bridge between control state and bound values. PackageClass also
 * depends on what the three dimension text boxes currently show.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.HermesHsi;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.HermesHsi.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Resources;
using CYLATRO.Framework.Core.Tools.Reflection;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.HermesHsi;

public partial class HermesHsiDeliveryOptionsControl : ValidatableControlBase, CYLATRO.Wawi.Contracts.ILocalizable
{
    /// <summary>
    /// An instance of the ViewModelBinder that binds the properties of this view to its view model.
    /// </summary>
    private readonly SimpleViewModelBinder<HermesHsiShippingConfigurationViewModel> _binder;

    /// <summary>
    /// Initializes a new instance of the <see cref="HermesHsiDeliveryOptionsControl"/> class.
    /// </summary>
    public HermesHsiDeliveryOptionsControl()
    {
        // Must run first so that the controls and errorProvider1 exist before the binder and the
        // localization touch them.
        InitializeComponent();

        // The binder is created only when DesignMode is false, and it receives errorProvider1
        // along with this control.
        if (!DesignMode)
        {
            _binder = new SimpleViewModelBinder<HermesHsiShippingConfigurationViewModel>(this, errorProvider1);
        }

        // Replaces the texts set in the designer with the resource strings.
        this.InitializeLocalizations();
    }

    /// <summary>
    /// Gets or sets the view model this view is bound to.
    /// </summary>
    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
    [BrowsableAttribute(false)]
    public HermesHsiShippingConfigurationViewModel DataSource
    {
        get
        {
            return _binder.DataSource;
        }

        set
        {
            // The combo box gets its items before bindings exist, because the PackageClass setter
            // searches cbPackageClass.DataSource as IEnumerable<EnumValue>. The model is assigned
            // only after all bindings are registered.
            InitializeComboBoxBindings();
            InitializeBindings();
            _binder.DataSource = value;
        }
    }

    #region Properties

    /// <summary>
    /// Wraps cbLimitedQuantity, which InitializeBindings binds to the view model's DangerousGoods
    /// property.
    /// </summary>
    private bool LimitedQuantity
    {
        get
        {
            return cbLimitedQuantity.Checked;
        }

        set
        {
            cbLimitedQuantity.Checked = value;
        }
    }

    private bool EveningDelivery
    {
        get
        {
            return cbEveningDelivery.Checked;
        }

        set
        {
            cbEveningDelivery.Checked = value;
        }
    }

    /// <summary>
    /// The three dimension wrappers read and write the text boxes' DecimalValue. The designer
    /// configures those boxes as non-negative with at most four decimal places.
    /// </summary>
    private decimal DimensionLength
    {
        get
        {
            return tbLength.DecimalValue;
        }

        set
        {
            tbLength.DecimalValue = value;
        }
    }

    private decimal DimensionWidth
    {
        get
        {
            return tbWidth.DecimalValue;
        }

        set
        {
            tbWidth.DecimalValue = value;
        }
    }

    private decimal DimensionHeight
    {
        get
        {
            return tbHeight.DecimalValue;
        }

        set
        {
            tbHeight.DecimalValue = value;
        }
    }

    private HermesHsiSizeTypes PackageClass
    {
        get
        {
            // The combo selection counts only when all three dimension texts are non-empty and not
            // exactly "0", and a value is selected. Example: length 30, width 20, height "0"
            // yields XS whatever is selected. A text such as "0.5" passes, because only the
            // literal "0" is rejected.
            if (!string.IsNullOrEmpty(tbHeight.Text) && !string.IsNullOrEmpty(tbLength.Text) && !string.IsNullOrEmpty(tbWidth.Text) && tbHeight.Text != "0" && tbLength.Text != "0" && tbWidth.Text != "0" && cbPackageClass.SelectedValue != null)
            {
                var enumValue = (EnumValue)cbPackageClass.SelectedItem;
                if (enumValue != null)
                {
                    return (HermesHsiSizeTypes)enumValue.Value;
                }
            }

            // Fallback whenever a dimension is missing or zero, or nothing usable is selected.
            return HermesHsiSizeTypes.XS;
        }

        set
        {
            // When any dimension text is empty or "0", the setter does nothing and the current
            // selection stays.
            if (!string.IsNullOrEmpty(tbHeight.Text) && !string.IsNullOrEmpty(tbLength.Text) && !string.IsNullOrEmpty(tbWidth.Text) && tbHeight.Text != "0" && tbLength.Text != "0" && tbWidth.Text != "0")
            {
                // Matches the combo item whose integer Value equals the enum's numeric value.
                var enumValue = ((IEnumerable<EnumValue>)cbPackageClass.DataSource).FirstOrDefault((x) => x.Value == (int)value);
                if (enumValue != null)
                {
                    cbPackageClass.SelectedItem = enumValue;
                }
                else
                {
                    // If no item matches, the first entry is selected instead.
                    cbPackageClass.SelectedIndex = 0;
                }
            }
        }
    }

    private bool NoNeighbourhoodDelivery
    {
        get
        {
            return cbNoNeighbour.Checked;
        }

        set
        {
            cbNoNeighbour.Checked = value;
        }
    }

    private bool IsExpress
    {
        get
        {
            return cbExpress.Checked;
        }

        set
        {
            cbExpress.Checked = value;
        }
    }

    private bool Bulkfreight
    {
        get
        {
            return cbBulkfreight.Checked;
        }

        set
        {
            cbBulkfreight.Checked = value;
        }
    }

    private bool CompactParcel
    {
        get
        {
            return cbCompactParcel.Checked;
        }

        set
        {
            cbCompactParcel.Checked = value;
        }
    }
    #endregion

    /// <summary>
    /// Takes the unit label from VersandklassenResources and every other caption from
    /// CYLATROShippingResources. It is called from the constructor.
    /// </summary>
    public void InitializeLocalizations()
    {
        string measurementUnit = VersandklassenResources.HermesHsiDeliveryOptionsControl_InitializeLocalizations_cm;

        gbMeasurement.Text = CYLATROShippingResources.ShippingConfiguration_HermesHsiDeliveryOptionsControl_gbMeasurement_Text;

        lblMeasurementUnit.Text = measurementUnit;
        lblLength.Text = CYLATROShippingResources.ShippingConfiguration_HermesHsiDeliveryOptionsControl_lblLength_Text;
        lblPackageClass.Text = CYLATROShippingResources.ShippingConfiguration_HermesHsiDeliveryOptionsControl_lblPackageClass_Text;
        lblHeight.Text = CYLATROShippingResources.ShippingConfiguration_HermesHsiDeliveryOptionsControl_lblHeight_Text;
        lblWidth.Text = CYLATROShippingResources.ShippingConfiguration_HermesHsiDeliveryOptionsControl_lblWidth_Text;

        gbAdditionalSettings.Text = CYLATROShippingResources.ShippingConfiguration_HermesHsiDeliveryOptionsControl_gbAdditionalSettings_Text;

        cbBulkfreight.Text = CYLATROShippingResources.ShippingConfiguration_HermesHsiDeliveryOptionsControl_cbBulkfreight_Text;
        cbExpress.Text = CYLATROShippingResources.ShippingConfiguration_HermesHsiDeliveryOptionsControl_cbExpress_Text;
        cbNoNeighbour.Text = CYLATROShippingResources.ShippingConfiguration_HermesHsiDeliveryOptionsControl_cbNoNeighbour_Text;
        cbEveningDelivery.Text = CYLATROShippingResources.ShippingConfiguration_HermesHsiDeliveryOptionsControl_cbEveningDelivery_Text;
        cbLimitedQuantity.Text = CYLATROShippingResources.ShippingConfiguration_HermesHsiDeliveryOptionsControl_cbLimitedQuantity_Text;
        cbCompactParcel.Text = CYLATROShippingResources.ShippingConfiguration_HermesHsiDeliveryOptionsControl_cbCompactParcel_Text;
    }
    private void InitializeComboBoxBindings()
    {
        // Fills the combo box with EnumValue items. The PackageClass getter and setter cast the
        // items and the data source to this type.
        cbPackageClass.DataSource = EnumReader.GetValues<HermesHsiSizeTypes>();
    }

    /// <summary>
    /// Initializes the bindings.
    /// </summary>
    private void InitializeBindings()
    {
        // Each call links a view model property, the matching private wrapper, and the control
        // that edits it. The three dimension bindings come before the package class binding, and
        // PackageClass inspects those same text boxes.
        _binder.Bind(() => DataSource.Length, () => DimensionLength, tbLength);
        _binder.Bind(() => DataSource.Width, () => DimensionWidth, tbWidth);
        _binder.Bind(() => DataSource.Height, () => DimensionHeight, tbHeight);
        _binder.Bind(() => DataSource.HermesHsiSizeType, () => PackageClass, cbPackageClass);
        _binder.Bind(() => DataSource.NoNeighbourhoodDelivery, () => NoNeighbourhoodDelivery, cbNoNeighbour);
        _binder.Bind(() => DataSource.IsExpress, () => IsExpress, cbExpress);
        _binder.Bind(() => DataSource.Bulkfreight, () => Bulkfreight, cbBulkfreight);
        _binder.Bind(() => DataSource.EveningDelivery, () => EveningDelivery, cbEveningDelivery);
        // The view model's DangerousGoods maps onto the LimitedQuantity wrapper and
        // cbLimitedQuantity.
        _binder.Bind(() => DataSource.DangerousGoods, () => LimitedQuantity, cbLimitedQuantity);
        _binder.Bind(() => DataSource.CompactParcel, () => CompactParcel, cbCompactParcel);
    }
}
