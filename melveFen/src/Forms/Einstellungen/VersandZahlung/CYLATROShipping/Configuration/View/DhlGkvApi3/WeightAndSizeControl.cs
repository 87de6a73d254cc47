using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi3;

[ToolboxItem(false)]
public partial class WeightAndSizeControl : ValidatableControlBase
{
    private WeightAndSizeViewModel _dataSource;

    public WeightAndSizeControl()
    {
        this.InitializeComponent();
    }

    /// <inheritdoc/>
    public override bool ValidateVm()
    {
        // Only the weight control is checked; the dimension control is bound to the same view
        // model but never validated here.
        var validationBools = new List<bool>
                              {
                                  this.weightControl.ValidateVm()
                              };
        
        return validationBools.All(a => a);
    }
    
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public WeightAndSizeViewModel DataSource
    {
        get => this._dataSource;
        // Both child controls share one view model instance, so edits in either act on the same
        // object.
        set
        {
            this._dataSource = value;
            this.weightControl.DataSource = value;
            this.dimensionControl.DataSource = value;
        }
    }
}
