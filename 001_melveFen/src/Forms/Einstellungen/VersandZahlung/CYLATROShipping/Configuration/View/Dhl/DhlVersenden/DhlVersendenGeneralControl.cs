using System;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Dhl.DhlVersenden;

/// <summary>
/// The general tab of the DHL Versenden settings. No file holds this panel: it is written from its caller
/// (DhlVersendenShippingControl and its designer), which names it, sets its view model, checks it and takes its request
/// for the shipper accounts' management. It shows the account (the first commit's SelectCylatroShippingUserAccountControl)
/// and the mail notice (EMailNotificationControl) of its view model, and below them the couriers' settings (the first
/// commit's DhlVersendenKurierdiensteControl, which its view model checks for a DHL courier account); the tab's other
/// resource texts wait (README).
/// </summary>
public class DhlVersendenGeneralControl : ShippingConfigurationControlBase
{
    private readonly SelectCylatroShippingUserAccountControl selectCylatroShippingUserAccountControl = new SelectCylatroShippingUserAccountControl { Dock = DockStyle.Top };
    private readonly EMailNotificationControl eMailNotificationControl = new EMailNotificationControl { Dock = DockStyle.Top };
    private readonly DhlVersendenKurierdiensteControl dhlVersendenKurierdiensteControl = new DhlVersendenKurierdiensteControl { Dock = DockStyle.Top };

    public DhlVersendenGeneralControl()
    {
        // Docked to the top: the last added comes first.
        Controls.Add(dhlVersendenKurierdiensteControl);
        Controls.Add(eMailNotificationControl);
        Controls.Add(selectCylatroShippingUserAccountControl);
        DisplayName = CYLATROShippingResources.ShippingConfiguration_DhlVersendenGeneralControl_DisplayName;
    }

    public override ShippingConfigurationViewModelBase DataSource
    {
        get => base.DataSource;
        set
        {
            base.DataSource = value;
            if (value != null)
            {
                selectCylatroShippingUserAccountControl.DataSource = value.BaseShippingAccount;
            }
            if (value is IEMailNotificationShippingConfig eMailNotification)
            {
                eMailNotificationControl.DataSource = eMailNotification;
            }
            if (value is DhlVersendenShippingConfigurationViewModel dhlVersenden)
            {
                dhlVersendenKurierdiensteControl.DataSource = dhlVersenden.KurierdiensteViewModel;
            }
        }
    }

    public override bool ValidateVm()
    {
        // All parts validate, so each shows its errors.
        bool bKonto = DataSource == null || selectCylatroShippingUserAccountControl.ValidateVm();
        bool bMail = eMailNotificationControl.DataSource == null || eMailNotificationControl.ValidateVm();
        bool bKurier = dhlVersendenKurierdiensteControl.DataSource == null || dhlVersendenKurierdiensteControl.ValidateVm();
        return bKonto && bMail && bKurier;
    }

    public override event EventHandler OpenShipperManagementEvent
    {
        add => selectCylatroShippingUserAccountControl.OpenShipperManagementEvent += value;
        remove => selectCylatroShippingUserAccountControl.OpenShipperManagementEvent -= value;
    }
}
