using System.Windows.Forms;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Dhl.DhlVersenden;

/// <summary>
/// The acceptance and identification tab of the DHL Versenden settings. No file holds this panel: it is written from its
/// caller (DhlVersendenShippingControl and its designer), which names it, sets its view model and checks it. It shows the
/// minimum age of its view model (the first commit's MinimumAgeControl, checked by the view model's own
/// ValidateMinimumAge) and, under its other settings, the delivery to the named person only (UsePersonally); the tab's
/// other resource texts (ident check, no neighbour delivery, customer name) name settings that the view model does not
/// hold, and wait (README).
/// </summary>
public class DHLVersendenIdentificationControl : ShippingConfigurationControlBase
{
    private readonly MinimumAgeControl minimumAgeControl = new MinimumAgeControl { Dock = DockStyle.Top };
    private readonly SimpleObjectBinder<DhlVersendenShippingConfigurationViewModel> _binder;
    private readonly GroupBox gbOthers = new GroupBox { Dock = DockStyle.Top, AutoSize = true };
    private readonly CheckBox cbNamedPersonOnly = new CheckBox { Name = "cbNamedPersonOnly", AutoSize = true, Dock = DockStyle.Top };

    public DHLVersendenIdentificationControl()
    {
        gbOthers.Controls.Add(cbNamedPersonOnly);
        // Docked to the top: the last added comes first.
        Controls.Add(gbOthers);
        Controls.Add(minimumAgeControl);
        if (!DesignMode)
        {
            _binder = new SimpleObjectBinder<DhlVersendenShippingConfigurationViewModel>(this, errorProvider1);
        }

        DisplayName = CYLATROShippingResources.ShippingConfiguration_DHLVersendenIdentificationControl_DisplayName;
        gbOthers.Text = CYLATROShippingResources.ShippingConfiguration_DHLVersendenIdentificationControl_gbOthers_Text;
        cbNamedPersonOnly.Text = CYLATROShippingResources.ShippingConfiguration_DHLVersendenIdentificationControl_lblNamedPersonOnly_Text;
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
            if (value is DhlVersendenShippingConfigurationViewModel dhlVersenden)
            {
                _binder.DataSource = dhlVersenden;
                _binder.Bind(vm => vm.UsePersonally, cbNamedPersonOnly);
            }
        }
    }

    public override bool ValidateVm()
    {
        return minimumAgeControl.DataSource == null || minimumAgeControl.ValidateVm();
    }
}
