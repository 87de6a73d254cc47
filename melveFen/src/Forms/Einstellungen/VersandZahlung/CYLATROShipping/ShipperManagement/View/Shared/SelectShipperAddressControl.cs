/*
 * Lets the user choose where a shipper account's sender address comes from and shows an
 * AddressControl for editing only when the choice is Custom. The source list is filled once from
 * all AddressSourceTypes values in the constructor; the binder pairs the account's AddressSource
 * with the list's selection. The DataSource setter hands the account's AddressViewModel to the
 * address control, then the account to the binder, and sets the address control's visibility from
 * the account. DataSource and ValidateVm are virtual so that carrier-specific versions can add
 * their own fields and checks.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools.Reflection;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel.Enums;
using ShippingResources = melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources.CYLATROShippingResources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.Shared;

/// <summary>
/// The sender address of a shipper account's labels: the company's, the shipping warehouse's or one kept in the account,
/// which is then edited below the choice.
/// </summary>
public class SelectShipperAddressControl : UserControl
{
    private readonly ErrorProvider errorProvider1;
    private readonly SimpleViewModelBinder<ShipperAccountViewModel> _binder;
    private readonly GroupBox gbSenderAddress = new GroupBox { Dock = DockStyle.Fill, Text = ShippingResources.ShipperManagement_SelectShipperAddressControl_gbSenderAddress_Text };
    private readonly ComboBox cbAddressSource = new ComboBox { Name = "cbAddressSource", Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
    /// <summary>
    /// Docked at the top of the group box, below the source list.
    /// </summary>
    private readonly AddressControl _addressControl = new AddressControl { Name = "_addressControl", Dock = DockStyle.Top };

    public SelectShipperAddressControl()
    {
        errorProvider1 = new ErrorProvider { ContainerControl = this };
        _binder = new SimpleViewModelBinder<ShipperAccountViewModel>(this, errorProvider1);
        // Items are EnumValue entries whose Value is an AddressSourceTypes, as the AddressSource
        // property casts them.
        cbAddressSource.DataSource = EnumReader.GetValues<AddressSourceTypes>();
        // Added before the list so that the list docks first at the top and the address sits under
        // it.
        gbSenderAddress.Controls.Add(_addressControl);
        gbSenderAddress.Controls.Add(cbAddressSource);
        Controls.Add(gbSenderAddress);
        _binder.Bind(() => DataSource.AddressSource, () => AddressSource, cbAddressSource);
        // Visibility follows the user's choice at once.
        cbAddressSource.SelectedIndexChanged += (sender, e) => _addressControl.Visible = AddressSource == AddressSourceTypes.Custom;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    public virtual ShipperAccountViewModel DataSource
    {
        get => _binder.DataSource;
        set
        {
            // The value must not be null; the address control gets its own part before the binder
            // writes the source.
            _addressControl.DataSource = value.AddressViewModel;
            _binder.DataSource = value;
            // Set here from the account too, since the change handler only runs when the selected
            // index actually moves.
            _addressControl.Visible = value.AddressSource == AddressSourceTypes.Custom;
        }
    }

    private AddressSourceTypes AddressSource
    {
        // With nothing selected, Company is reported.
        get => cbAddressSource.SelectedItem is EnumValue selected ? (AddressSourceTypes)selected.Value : AddressSourceTypes.Company;
        // A value without a matching item gives null and clears the selection.
        set => cbAddressSource.SelectedItem = ((System.Collections.Generic.IEnumerable<EnumValue>)cbAddressSource.DataSource).FirstOrDefault(source => (AddressSourceTypes)source.Value == value);
    }

    /// <summary>The company's and the warehouse's addresses are kept elsewhere; only an address of the account's own is checked.</summary>
    public virtual bool ValidateVm()
    {
        // Short-circuits: for a source other than Custom the address is not checked and its marks
        // stay as they are.
        return DataSource.AddressSource != AddressSourceTypes.Custom || _addressControl.ValidateVm();
    }
}
