/*
 * Shows a shipper account's general data in a two-column table: name, carrier, user name, password
 * and account type. Choosing another item in the carrier or account-type list raises
 * VersanddienstleisterTypeChanged or ShipperAccountTypeChanged. The DataSource setter first fills
 * both lists from the view model, then registers the value pairs and the Can-Edit pairs that
 * switch controls on or off, and only then gives the view model to the binder. AccountTypeListing
 * and ShipperAccountType keep the chosen account type when the allowed types change and fall back
 * to the first one otherwise. ValidateVm checks name and user name and marks each failing box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools.Reflection;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel.Enums;
using prireTec.classes.Models.Shipping.ShippingServiceProvider;
using ShippingResources = melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources.CYLATROShippingResources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.Shared;

/// <summary>
/// The general data of a shipper account, as the carriers' account controls show it: name, carrier, user name,
/// password and what the account is used for.
/// </summary>
public class GeneralDataControl : UserControl
{
    /// <summary>
    /// Shared by the binder and SetError, so both kinds of message appear beside the same controls.
    /// </summary>
    private readonly ErrorProvider errorProvider1;
    private readonly SimpleViewModelBinder<ShipperAccountViewModel> _binder;
    private readonly TableLayoutPanel tblGeneralData = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
    private readonly TextBox tbConfigname = new TextBox { Name = "tbConfigname", Dock = DockStyle.Fill };
    private readonly ComboBox cbVersanddienstleister = new ComboBox { Name = "cbVersanddienstleister", Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
    private readonly TextBox tbUsername = new TextBox { Name = "tbUsername", Dock = DockStyle.Fill };
    /// <summary>
    /// UseSystemPasswordChar masks the typed characters.
    /// </summary>
    private readonly TextBox tbPassword = new TextBox { Name = "tbPassword", Dock = DockStyle.Fill, UseSystemPasswordChar = true };
    private readonly ComboBox cbAccountType = new ComboBox { Name = "cbAccountType", Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };

    public GeneralDataControl()
    {
        errorProvider1 = new ErrorProvider { ContainerControl = this };
        _binder = new SimpleViewModelBinder<ShipperAccountViewModel>(this, errorProvider1);
        // Same column widths as the address table: a fixed 170-pixel label column and a field
        // column that takes the rest.
        tblGeneralData.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170F));
        tblGeneralData.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        AddRow(ShippingResources.ShipperManagement_GeneralDataControl_lblName_Text, tbConfigname);
        AddRow(ShippingResources.ShipperManagement_GeneralDataControl_lblProvider_Text, cbVersanddienstleister);
        AddRow(ShippingResources.ShipperManagement_GeneralDataControl_lblUsername_Text, tbUsername);
        AddRow(ShippingResources.ShipperManagement_GeneralDataControl_lblPassword_Text, tbPassword);
        AddRow(ShippingResources.ShipperManagement_GeneralDataControl_lblAccountType_Text, cbAccountType);
        Controls.Add(tblGeneralData);
        // Both events forward SelectedIndexChanged with this control as sender; they are raised on
        // changes from code too, such as filling a list or setting its selection.
        cbVersanddienstleister.SelectedIndexChanged += (sender, e) => VersanddienstleisterTypeChanged?.Invoke(this, EventArgs.Empty);
        cbAccountType.SelectedIndexChanged += (sender, e) => ShipperAccountTypeChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Raised when the user chooses another carrier.</summary>
    public event EventHandler VersanddienstleisterTypeChanged;

    /// <summary>Raised when the user chooses another account type.</summary>
    public event EventHandler ShipperAccountTypeChanged;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    public ShipperAccountViewModel DataSource
    {
        get => _binder.DataSource;
        set
        {
            // The lists are filled before the view model's values are written into the controls.
            cbVersanddienstleister.DataSource = value.PossibleShippingServiceProvider;
            // Items are shown by their Name property.
            cbVersanddienstleister.DisplayMember = "Name";
            cbAccountType.DataSource = new BindingList<EnumValue>(value.PossibleAccountTypes);
            _binder.Bind(() => DataSource.DisplayName, () => Configname, tbConfigname);
            // The Can-Edit pairs have no control argument; their control side is an Enabled
            // switch.
            _binder.Bind(() => DataSource.CanEditConfigname, () => CanEditConfigName);
            _binder.Bind(() => DataSource.ShippingServiceProviderType, () => ConfigurationType, cbVersanddienstleister);
            _binder.Bind(() => DataSource.CanEditVersanddienstleister, () => CanEditVersanddienstleister);
            _binder.Bind(() => DataSource.UserName, () => UserName, tbUsername);
            _binder.Bind(() => DataSource.CanEditUsername, () => CanEditUserName);
            _binder.Bind(() => DataSource.Password, () => Password, tbPassword);
            // When the view model's allowed types reach AccountTypeListing, the list is refilled
            // and the chosen type kept where it still holds.
            _binder.Bind(() => DataSource.PossibleAccountTypes, () => AccountTypeListing);
            _binder.Bind(() => DataSource.ShipperAccountType, () => ShipperAccountType, cbAccountType);
            _binder.Bind(() => DataSource.CanEditAccountType, () => CanEditAccountType);
            // The binder gets the view model only after all pairs are registered.
            _binder.DataSource = value;
        }
    }

    /// <summary>
    /// The public Can-Edit switches are hidden from designer serialization and map straight to a
    /// control's Enabled.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool CanEditConfigName
    {
        get => tbConfigname.Enabled;
        set => tbConfigname.Enabled = value;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool CanEditUserName
    {
        get => tbUsername.Enabled;
        set => tbUsername.Enabled = value;
    }

    /// <summary>
    /// DataSource binds no view-model value to this switch, so only callers set it.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool CanEditPassword
    {
        get => tbPassword.Enabled;
        set => tbPassword.Enabled = value;
    }

    private bool CanEditVersanddienstleister
    {
        get => cbVersanddienstleister.Enabled;
        set => cbVersanddienstleister.Enabled = value;
    }

    private bool CanEditAccountType
    {
        get => cbAccountType.Enabled;
        set => cbAccountType.Enabled = value;
    }

    private string Configname
    {
        get => tbConfigname.Text;
        set => tbConfigname.Text = value;
    }

    private string UserName
    {
        get => tbUsername.Text;
        set => tbUsername.Text = value;
    }

    private string Password
    {
        get => tbPassword.Text;
        set => tbPassword.Text = value;
    }

    private IShippingServiceProviderModel ConfigurationType
    {
        // The items are the view model's PossibleShippingServiceProvider entries, so the cast
        // holds for any selection; with none it gives null.
        get => (IShippingServiceProviderModel)cbVersanddienstleister.SelectedItem;
        // The combo holds that same list, so the index found here matches; a carrier not in it
        // gives -1 and clears the selection.
        set => cbVersanddienstleister.SelectedIndex = DataSource.PossibleShippingServiceProvider.IndexOf(value);
    }

    /// <summary>The account types the carrier allows; a new list keeps the chosen type where it still holds.</summary>
    private List<EnumValue> AccountTypeListing
    {
        // Returns a new list of the items shown at the time.
        get => ((IEnumerable<EnumValue>)cbAccountType.DataSource).ToList();
        set
        {
            // The view model's type is read before the list is replaced, since replacing the list
            // moves the selection.
            AccountTypes current = DataSource.ShipperAccountType;
            cbAccountType.DataSource = new BindingList<EnumValue>(value);
            // With Return chosen and new types [Create, Return], Return stays selected; with
            // [Create] only, the setter falls back to Create.
            ShipperAccountType = current;
        }
    }

    private AccountTypes ShipperAccountType
    {
        // With nothing selected, Create is reported.
        get => cbAccountType.SelectedItem is EnumValue selected ? (AccountTypes)selected.Value : AccountTypes.Create;
        set
        {
            var values = (IEnumerable<EnumValue>)cbAccountType.DataSource;
            // A type not in the list selects the first item; an empty list gives null and no
            // selection.
            cbAccountType.SelectedItem = values.FirstOrDefault(a => (AccountTypes)a.Value == value) ?? values.FirstOrDefault();
        }
    }

    /// <summary>Checks name and user name; each wrong one shows its error. True if both are valid.</summary>
    public bool ValidateVm()
    {
        // The list is built in full before All runs, so both boxes get their mark or lose an old
        // one even when the first check fails.
        return new List<bool>
        {
            SetError(tbConfigname, DataSource.ValidateProperty(() => DataSource.DisplayName)),
            SetError(tbUsername, DataSource.ValidateProperty(() => DataSource.UserName)),
        }.All(a => a);
    }

    private bool SetError(Control control, string error)
    {
        errorProvider1.SetError(control, error);
        return string.IsNullOrEmpty(error);
    }

    private void AddRow(string label, Control control)
    {
        // The post-increment hands out the old count as the row index, starting at row 0.
        int row = tblGeneralData.RowCount++;
        tblGeneralData.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        tblGeneralData.Controls.Add(new Label { Text = label, Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleRight }, 0, row);
        tblGeneralData.Controls.Add(control, 1, row);
    }
}
