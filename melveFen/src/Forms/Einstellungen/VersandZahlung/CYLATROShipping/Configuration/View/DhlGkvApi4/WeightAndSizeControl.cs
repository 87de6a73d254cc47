/*
 * Stacks a weight editor above a dimension editor and gives both the same weight-and-size view
 * model. Validation passes only when both children validate.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4
{
    [ToolboxItem(false)]
    public partial class WeightAndSizeControl : ValidatableControlBase
    {
        private WeightAndSizeViewModel _dataSource;

        public WeightAndSizeControl()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// The weight and the dimension control are both validated, so each shows its own errors.
        /// </summary>
        public override bool ValidateVm() => new[]
        {
            weightControl.ValidateVm(),
            dimensionControl.ValidateVm(),
        }.All(a => a);

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WeightAndSizeViewModel DataSource
        {
            get => _dataSource;
            // The field is set first, so the getter already returns the new model while the
            // children are updated. The same view model goes to both children, and a null value is
            // passed on unchanged because nothing here checks it.
            set
            {
                _dataSource = value;
                weightControl.DataSource = value;
                dimensionControl.DataSource = value;
            }
        }
    }
}
