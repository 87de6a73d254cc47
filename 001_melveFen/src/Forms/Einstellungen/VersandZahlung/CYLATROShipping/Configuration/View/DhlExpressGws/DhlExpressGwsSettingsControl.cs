// Stand-in: the DHL Express GWS settings panel, empty; its fields and view model are in no file and wait (README).
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlExpressGws;

/// <summary>
/// The settings panel of DHL Express GWS. No file holds it: written from its caller (VersanddienstleisterEvaluator), the
/// smallest class that its line needs. Waits (README): its fields and its view model (ViewModel/DhlExpressGws, about 130
/// settings and four interfaces in no file); until they come in, the shipping method editor has no view model for it.
/// </summary>
public class DhlExpressGwsSettingsControl : ShippingConfigurationControlBase
{
}
