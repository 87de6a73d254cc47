using System;
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;

/// <summary>
/// The settings panel of one carrier in the shipping method's CYLATRO-Shipping settings (CylatroShippingConfigurationForm):
/// it shows and edits its view model, checks it before the dialog closes, and asks for the shipper accounts' management.
/// </summary>
[ToolboxItem(false)]
public class ShippingConfigurationControlBase : UserControl
{
    /// <summary>Marks the fields whose values are not valid; the derived designers set it up.</summary>
    protected readonly ErrorProvider errorProvider1;

    private ShippingConfigurationViewModelBase _dataSource;

    public ShippingConfigurationControlBase()
    {
        errorProvider1 = new ErrorProvider { ContainerControl = this, BlinkStyle = ErrorBlinkStyle.NeverBlink };
    }

    /// <summary>The carrier's settings that the panel edits.</summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    public virtual ShippingConfigurationViewModelBase DataSource
    {
        get => _dataSource;
        set => _dataSource = value;
    }

    /// <summary>The name of the panel (a tab of a carrier's settings), as its host lists the panels whose settings are refused.</summary>
    [Browsable(false)]
    public string DisplayName { get; set; }

    /// <summary>Raised when the panel asks for the shipper accounts' management (its account picker's button).</summary>
    public virtual event EventHandler OpenShipperManagementEvent;

    /// <summary>Checks the settings and marks the fields in error; true when they may be saved.</summary>
    public virtual bool ValidateVm()
    {
        return true;
    }

    /// <summary>
    /// Sets the error mark and text of the control; an empty or missing text clears it and counts as valid.
    /// </summary>
    public bool SetError(Control control, string error)
    {
        errorProvider1.SetError(control, error);
        return string.IsNullOrEmpty(error);
    }

    /// <summary>
    /// Sets the error mark inside the control, one pixel from its left edge, away from the text's end.
    /// </summary>
    public bool SetErrorInsideControl(Control control, string error)
    {
        errorProvider1.SetIconPadding(control, -control.Width + 1);
        return SetError(control, error);
    }

    /// <summary>Sets the error mark inside a number field, one pixel from its left edge, away from the right-aligned number.</summary>
    public bool SetNumericError(Control control, string error)
    {
        return SetErrorInsideControl(control, error);
    }

    /// <summary>The hint of the setting that prints an error label when the carrier refuses the shipment.</summary>
    protected void SetPrintErrorLabelToolTip(ToolTip toolTip, Control infoImage)
    {
        toolTip.SetToolTip(infoImage, CYLATROShippingResources.ShippingConfiguration_ShippingConfigurationControlBase_PrintErrorLabel_ToolTip_Text);
    }

    /// <summary>The hint of the setting that sends the carrier no detailed customer data (mail address, phone).</summary>
    protected void SetDontSendDetailedCustomerInformationsToolTip(ToolTip toolTip, Control infoImage)
    {
        toolTip.ToolTipTitle = CYLATROShippingResources.ShippingConfiguration_ShippingConfigurationControlBase_DoNotSendCustomerInformation_ToolTip_Title;
        toolTip.SetToolTip(infoImage, string.Format(CYLATROShippingResources.ShippingConfiguration_ShippingConfigurationControlBase_DoNotSendCustomerInformation_ToolTip_TextTemplate, Environment.NewLine));
    }

    /// <summary>Explains on the info image that the shipper's contact data are not sent to the carrier.</summary>
    protected void SetDontShowShipperCommunicationInformationsToolTip(ToolTip toolTip, Control infoImage)
    {
        toolTip.SetToolTip(infoImage, CYLATROShippingResources.ShippingConfiguration_ShippingConfigurationControlBase_DoNotShowShipperCommunicationInformations_ToolTip_Text);
    }
}
