/*
 * Edits an account of a carrier that needs only general data, by wrapping a GeneralDataControl in
 * a group box. Its DataSource, its validation and its carrier and account-type change events are
 * all passed through to the inner control. The host can therefore treat it like any other
 * ShipperAccountControlBase.
 */
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.Base;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View;

/// <summary>
/// The account control of a carrier that needs only the general data of its account.
/// </summary>
public class BasicShipperAccountControl : ShipperAccountControlBase
{
    private readonly GroupBox gbGeneralData = new GroupBox { Dock = DockStyle.Top, Height = 190, Text = CYLATROShippingResources.ShipperManagement_BasicShipperAccountControl_gbGeneralData_Text };
    private readonly GeneralDataControl _generalDataControl = new GeneralDataControl { Name = "_generalDataControl", Dock = DockStyle.Fill };

    public BasicShipperAccountControl()
    {
        // For this kind of account the configuration name, the user name and the password can all
        // be edited.
        _generalDataControl.CanEditConfigName = true;
        _generalDataControl.CanEditUserName = true;
        _generalDataControl.CanEditPassword = true;
        // Re-raising the inner events through the base class lets a host that subscribes on
        // ShipperAccountControlBase react and swap in another carrier's control.
        _generalDataControl.VersanddienstleisterTypeChanged += (sender, e) => OnVersanddienstleisterChanged();
        _generalDataControl.ShipperAccountTypeChanged += (sender, e) => OnShipperAccountTypeChanged();
        gbGeneralData.Controls.Add(_generalDataControl);
        Controls.Add(gbGeneralData);
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    public override ShipperAccountViewModel DataSource
    {
        // The control keeps no view model of its own, because the inner control holds it.
        get => _generalDataControl.DataSource;
        set => _generalDataControl.DataSource = value;
    }

    /// <summary>
    /// Validation is done entirely by the inner control, which shows its own field errors.
    /// </summary>
    public override bool ValidateVm() => _generalDataControl.ValidateVm();
}
