using System.Windows.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.Validation;

/// <summary>
/// Base of the shipping settings' controls that show the errors of their view model at the fields.
/// </summary>
public class ValidatableControlBase : UserControl
{
    /// <summary>Shows the errors of the fields.</summary>
    protected ErrorProvider errorProvider1;

    public ValidatableControlBase()
    {
        errorProvider1 = new ErrorProvider { ContainerControl = this };
    }

    /// <summary>The name of the panel (a tab of a carrier's settings), as its host lists the panels whose settings are refused.</summary>
    public string DisplayName { get; set; }

    /// <summary>Sets up the bindings of the panel; the product panels' bases call it from their constructor.</summary>
    protected virtual void InitializeBinding()
    {
    }

    /// <summary>Checks the bound view model and marks the fields in error; true when its values may be saved.</summary>
    public virtual bool ValidateVm()
    {
        return true;
    }

    /// <summary>Sets the error mark and text of the control; an empty or missing text clears it and counts as valid.</summary>
    public bool SetError(Control control, string error)
    {
        errorProvider1.SetError(control, error);
        return string.IsNullOrEmpty(error);
    }

    /// <summary>Sets the error mark inside the control, one pixel from its left edge, away from the right-aligned number.</summary>
    public bool SetNumericError(Control control, string error)
    {
        errorProvider1.SetIconPadding(control, -control.Width + 1);
        return SetError(control, error);
    }

    /// <summary>The hint of the setting that sends the export documents electronically (paperless trade), on its info image.</summary>
    protected void SetPaperlessTradeToolTip(ToolTip toolTip, Control infoImage)
    {
        toolTip.SetToolTip(infoImage, CYLATROShippingResources.ShippingConfiguration_ShippingConfigurationControlBase_PaperlessTrade_ToolTip_Text);
    }
}
