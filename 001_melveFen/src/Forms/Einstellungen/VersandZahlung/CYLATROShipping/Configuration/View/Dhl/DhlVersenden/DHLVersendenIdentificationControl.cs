using System.Windows.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Dhl.DhlVersenden;

/// <summary>
/// The acceptance and identification tab of the DHL Versenden settings. No file holds this panel: it is written from its
/// caller (DhlVersendenShippingControl and its designer), which names it, sets its view model and checks it. It shows the
/// minimum age of its view model (the first commit's MinimumAgeControl, checked by the view model's own
/// ValidateMinimumAge); the tab's other resource texts (ident check, named person, customer name) name settings that the
/// view model does not hold, and wait (README).
/// </summary>
public class DHLVersendenIdentificationControl : ShippingConfigurationControlBase
{
    private readonly MinimumAgeControl minimumAgeControl = new MinimumAgeControl { Dock = DockStyle.Top };

    public DHLVersendenIdentificationControl()
    {
        Controls.Add(minimumAgeControl);
        DisplayName = CYLATROShippingResources.ShippingConfiguration_DHLVersendenIdentificationControl_DisplayName;
    }

    public override ShippingConfigurationViewModelBase DataSource
    {
        get => base.DataSource;
        set
        {
            base.DataSource = value;
            if (value is IMinimumAgeShippingConfig minimumAge)
            {
                minimumAgeControl.DataSource = minimumAge;
            }
        }
    }

    public override bool ValidateVm()
    {
        return minimumAgeControl.DataSource == null || minimumAgeControl.ValidateVm();
    }
}
