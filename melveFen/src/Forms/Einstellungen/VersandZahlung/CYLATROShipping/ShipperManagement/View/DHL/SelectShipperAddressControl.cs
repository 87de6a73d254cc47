using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;
using ShippingResources = melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources.CYLATROShippingResources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.DHL;

/// <summary>
/// The sender address of a DHL account, as for the other carriers, with the shipper reference under which DHL's
/// business customer portal keeps the sender.
/// </summary>
public class SelectShipperAddressControl : Shared.SelectShipperAddressControl
{
    private readonly SimpleViewModelBinder<ShipperAccountViewModel> _dhlBinder;
    private readonly TableLayoutPanel tblShipperReference = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true };
    private readonly TextBox tbShipperReference = new TextBox { Name = "tbShipperReference", Dock = DockStyle.Fill };

    public SelectShipperAddressControl()
    {
        _dhlBinder = new SimpleViewModelBinder<ShipperAccountViewModel>(this, new ErrorProvider { ContainerControl = this });
        tblShipperReference.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170F));
        tblShipperReference.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tblShipperReference.Controls.Add(new Label { Text = ShippingResources.ShipperManagement_DHL_SelectShipperAddressControl_lblShipperReference_Text, Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleRight }, 0, 0);
        tblShipperReference.Controls.Add(tbShipperReference, 1, 0);
        // Added after the address, so it docks first and stands above it.
        Controls.Add(tblShipperReference);
        _dhlBinder.Bind(() => DataSource.ShipperReference, () => ShipperReference, tbShipperReference);
    }

    /// <summary>Set by the DHL account controls' designers (false); nothing of the first commit reads it.</summary>
    [DefaultValue(false)]
    public bool UsePortalUser { get; set; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    public override ShipperAccountViewModel DataSource
    {
        get => base.DataSource;
        set
        {
            base.DataSource = value;
            _dhlBinder.DataSource = value;
        }
    }

    private string ShipperReference
    {
        get => tbShipperReference.Text;
        set => tbShipperReference.Text = value;
    }
}
