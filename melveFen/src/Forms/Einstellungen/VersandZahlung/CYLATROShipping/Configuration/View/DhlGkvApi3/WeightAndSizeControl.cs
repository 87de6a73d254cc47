/*
 * Stacks a weight control and a dimension control in one column and binds both to the same
 * WeightAndSizeViewModel. Setting DataSource stores that model and passes the same instance to
 * each child. ValidateVm succeeds only when both children validate.
 */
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
        // The weight and the dimension control are both checked, so each shows its own errors.
        var validationBools = new List<bool>
                              {
                                  this.weightControl.ValidateVm(),
                                  this.dimensionControl.ValidateVm()
                              };
        
        // Both checks already ran when the list was built, so All only combines their results and
        // gives true only when weight and dimensions are both valid.
        return validationBools.All(a => a);
    }
    
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public WeightAndSizeViewModel DataSource
    {
        get => this._dataSource;
        set
        {
            // The field is kept so the getter returns the same model that both children were
            // given.
            this._dataSource = value;
            this.weightControl.DataSource = value;
            this.dimensionControl.DataSource = value;
        }
    }
}
