using System.Windows.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Dhl.DhlIntraship;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Dhl.DhlVersenden;

/// <summary>
/// The international tab of the DHL Versenden settings. No file holds this panel: it is written from its caller
/// (DhlVersendenShippingControl and its designer), which names it, sets its view model and checks it. Its resource texts
/// (ShippingConfiguration_DhlVersendenExportDocumentsSettingsControl_*, the international view model's checks of the
/// export kind's description and the grouped position text) are those of the first commit's DHL export documents'
/// panel, DhlExportDocumentsSettingsControl, which it shows on the view model's ExportDocumentsViewModel. The premium
/// option that its texts name (lblPremium) is a setting that the view model does not hold, and waits (README).
/// </summary>
public class DhlVersendenInternationalControl : ShippingConfigurationControlBase
{
    private readonly DhlExportDocumentsSettingsControl dhlExportDocumentsSettingsControl = new DhlExportDocumentsSettingsControl { Dock = DockStyle.Top };

    public DhlVersendenInternationalControl()
    {
        Controls.Add(dhlExportDocumentsSettingsControl);
        DisplayName = CYLATROShippingResources.ShippingConfiguration_DhlVersendenInternationalControl_DisplayName;
    }

    public override ShippingConfigurationViewModelBase DataSource
    {
        get => base.DataSource;
        set
        {
            base.DataSource = value;
            if (value is DhlVersendenShippingConfigurationViewModel dhlVersenden)
            {
                dhlExportDocumentsSettingsControl.DataSource = dhlVersenden.ExportDocumentsViewModel;
            }
        }
    }

    public override bool ValidateVm()
    {
        return dhlExportDocumentsSettingsControl.DataSource == null || dhlExportDocumentsSettingsControl.ValidateVm();
    }
}
