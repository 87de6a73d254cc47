// Stand-in: a DHL Versenden settings tab with only its name; its fields are in no file and wait (README).
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Dhl.DhlVersenden;

/// <summary>
/// The international tab of the DHL Versenden settings. No file holds this panel: it is written from its caller
/// (DhlVersendenShippingControl and its designer), which names it, sets its view model and checks it. Written: only its
/// name (its resource text); its fields are in no file and wait (README).
/// </summary>
public class DhlVersendenInternationalControl : ShippingConfigurationControlBase
{
    public DhlVersendenInternationalControl()
    {
        DisplayName = CYLATROShippingResources.ShippingConfiguration_DhlVersendenInternationalControl_DisplayName;
    }
}
