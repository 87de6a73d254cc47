using System;
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.Base;

/// <summary>
/// Base of the controls that edit one shipper account in the shipper account management: each shows its view model,
/// checks it, and tells its host when the carrier or the account type changes, so that the host can show the control
/// of the other carrier.
/// </summary>
public abstract class ShipperAccountControlBase : UserControl
{
    /// <summary>Shows the errors of the fields.</summary>
    protected ErrorProvider errorProvider1;

    protected ShipperAccountControlBase()
    {
        errorProvider1 = new ErrorProvider { ContainerControl = this };
    }

    /// <summary>Raised when the user chooses another carrier.</summary>
    public event EventHandler VersanddienstleisterChanged;

    /// <summary>Raised when the user chooses another account type.</summary>
    public event EventHandler ShipperAccountTypeChanged;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public abstract ShipperAccountViewModel DataSource { get; set; }

    /// <summary>Checks the fields; each wrong one shows its error. True if all are valid.</summary>
    public abstract bool ValidateVm();

    /// <summary>Shows <paramref name="error"/> at <paramref name="control"/>; an empty error clears it and counts as valid.</summary>
    protected bool SetError(Control control, string error)
    {
        errorProvider1.SetError(control, error);
        return string.IsNullOrEmpty(error);
    }

    protected void OnVersanddienstleisterChanged()
    {
        VersanddienstleisterChanged?.Invoke(this, EventArgs.Empty);
    }

    protected void OnShipperAccountTypeChanged()
    {
        ShipperAccountTypeChanged?.Invoke(this, EventArgs.Empty);
    }
}
