using System.Windows.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Dhl.DhlVersenden;

/// <summary>
/// The weight and size tab of the DHL Versenden settings. No file holds this panel: it is written from its caller
/// (DhlVersendenShippingControl and its designer), which names it, sets its view model and checks it. It shows the weight
/// and the package size of its view model (the first commit's WeightControl and DimensionControl).
/// </summary>
public class DHLVersendenWieghtAndSizeControl : ShippingConfigurationControlBase
{
    private readonly WeightControl weightControl = new WeightControl { Dock = DockStyle.Top };
    private readonly DimensionControl dimensionControl = new DimensionControl { Dock = DockStyle.Top };

    public DHLVersendenWieghtAndSizeControl()
    {
        // Docked to the top: the last added comes first.
        Controls.Add(dimensionControl);
        Controls.Add(weightControl);
        DisplayName = CYLATROShippingResources.ShippingConfiguration_DHLVersendenWieghtAndSizeControl_DisplayName;
    }

    public override ShippingConfigurationViewModelBase DataSource
    {
        get => base.DataSource;
        set
        {
            base.DataSource = value;
            if (value is IWeightViewModel weight)
            {
                weightControl.DataSource = weight;
            }
            if (value is IDimensionViewModel dimension)
            {
                dimensionControl.DataSource = dimension;
            }
        }
    }

    public override bool ValidateVm()
    {
        // Both parts validate, so each shows its errors.
        bool bGewicht = weightControl.DataSource == null || weightControl.ValidateVm();
        bool bGroesse = dimensionControl.DataSource == null || dimensionControl.ValidateVm();
        return bGewicht && bGroesse;
    }
}
