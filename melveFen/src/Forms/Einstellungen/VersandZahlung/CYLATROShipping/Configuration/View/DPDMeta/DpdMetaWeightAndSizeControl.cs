using System.ComponentModel;
using System.Linq;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta;

/// <summary>
/// User control for DPDMeta weight and dimension settings.
/// </summary>
[ToolboxItem(false)]
public partial class DpdMetaWeightAndSizeControl : ValidatableControlBase
{
    private DPDMetaWeightAndSizeViewModel? _dataSource;

    /// <summary>
    /// Gets or sets the view model data source for this control.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public DPDMetaWeightAndSizeViewModel? DataSource
    {
        get => _dataSource;
        set
        {
            // The same view model instance is handed to both the weight and the dimension control.
            _dataSource = value;
            weightControl.DataSource = value;
            dimensionControl.DataSource = value;
        }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DpdMetaWeightAndSizeControl"/> class.
    /// </summary>
    public DpdMetaWeightAndSizeControl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Validates the view model using all validatable sub-controls.
    /// </summary>
    /// <returns>True if all validations pass; otherwise, false.</returns>
    public override bool ValidateVm()
    {
        // Both controls are validated before the results are combined, so each shows its own errors.
        var validationControls = new System.Collections.Generic.List<bool>
        {
            weightControl.ValidateVm(),
            dimensionControl.ValidateVm()
        };

        // True only when every listed check passed.
        return validationControls.All(a => a);
    }
}
