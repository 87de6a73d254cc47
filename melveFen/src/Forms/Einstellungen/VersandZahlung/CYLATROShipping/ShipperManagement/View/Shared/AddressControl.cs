/*
 * Shows a sender address as a two-column table of labelled text boxes and a country drop-down
 * list, and pairs each field with its property of an AddressViewModel through a binder. The
 * private properties below are the control side of those pairs: each one reads or writes the Text
 * of its box, or turns a country into a list index and back. The DataSource setter refills the
 * country list from the new view model before the binder gets it, so the country can be found
 * among the list's items. ValidateVm asks the view model to check four fields and marks each
 * failing control through the same error provider the binder uses. DataSource must be set before
 * ValidateVm or the CountryVm setter runs, since both read it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;
using ShippingResources = melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources.CYLATROShippingResources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.Shared;

/// <summary>
/// A sender address as the shipper accounts keep it: salutation, name, company, street, zip code, city, country and the
/// ways to reach the sender.
/// </summary>
public class AddressControl : UserControl
{
    /// <summary>
    /// One error provider serves the binder and SetError, so messages from either appear beside the
    /// same controls.
    /// </summary>
    private readonly ErrorProvider errorProvider1;
    private readonly SimpleViewModelBinder<AddressViewModel> _binder;
    /// <summary>
    /// AutoSize lets the table grow with the rows AddRow appends, so the control's height follows
    /// its field count.
    /// </summary>
    private readonly TableLayoutPanel tblAddress = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true };
    private readonly TextBox tbSalutation = new TextBox { Name = "tbSalutation", Dock = DockStyle.Fill };
    private readonly TextBox tbTitle = new TextBox { Name = "tbTitle", Dock = DockStyle.Fill };
    private readonly TextBox tbFirstName = new TextBox { Name = "tbFirstName", Dock = DockStyle.Fill };
    private readonly TextBox tbLastName = new TextBox { Name = "tbLastName", Dock = DockStyle.Fill };
    private readonly TextBox tbCompany = new TextBox { Name = "tbCompany", Dock = DockStyle.Fill };
    private readonly TextBox tbCompanyAddition = new TextBox { Name = "tbCompanyAddition", Dock = DockStyle.Fill };
    private readonly TextBox tbStreet = new TextBox { Name = "tbStreet", Dock = DockStyle.Fill };
    private readonly TextBox tbStreetNumber = new TextBox { Name = "tbStreetNumber", Dock = DockStyle.Fill };
    private readonly TextBox tbAddressAddition = new TextBox { Name = "tbAddressAddition", Dock = DockStyle.Fill };
    private readonly TextBox tbZipCode = new TextBox { Name = "tbZipCode", Dock = DockStyle.Fill };
    private readonly TextBox tbCity = new TextBox { Name = "tbCity", Dock = DockStyle.Fill };
    /// <summary>
    /// DropDownList allows no free text, so the country is always one of the listed items or none.
    /// </summary>
    private readonly ComboBox cbCountry = new ComboBox { Name = "cbCountry", Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
    private readonly TextBox tbPhone = new TextBox { Name = "tbPhone", Dock = DockStyle.Fill };
    private readonly TextBox tbMobile = new TextBox { Name = "tbMobile", Dock = DockStyle.Fill };
    private readonly TextBox tbMail = new TextBox { Name = "tbMail", Dock = DockStyle.Fill };

    public AddressControl()
    {
        errorProvider1 = new ErrorProvider { ContainerControl = this };
        _binder = new SimpleViewModelBinder<AddressViewModel>(this, errorProvider1);
        AutoSize = true;
        // The label column is a fixed 170 pixels and the field column takes the rest;
        // GeneralDataControl uses the same widths.
        tblAddress.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170F));
        tblAddress.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        // Rows appear top to bottom in call order, because AddRow always takes the next free row
        // index.
        AddRow(ShippingResources.ShipperManagement_AddressControl_lblSalutation_Text, tbSalutation);
        AddRow(ShippingResources.ShipperManagement_AddressControl_lblTitle_Text, tbTitle);
        AddRow(ShippingResources.ShipperManagement_AddressControl_lblFirstName_Text, tbFirstName);
        AddRow(ShippingResources.ShipperManagement_AddressControl_lblLastName_Text, tbLastName);
        AddRow(ShippingResources.ShipperManagement_AddressControl_lblCompany_Text, tbCompany);
        AddRow(ShippingResources.ShipperManagement_AddressControl_lblCompanyAddition_Text, tbCompanyAddition);
        AddRow(ShippingResources.ShipperManagement_AddressControl_lblStreet_Text, tbStreet);
        AddRow(ShippingResources.ShipperManagement_AddressControl_lblStreetNumber_Text, tbStreetNumber);
        AddRow(ShippingResources.ShipperManagement_AddressControl_lblAddressAddition_Text, tbAddressAddition);
        AddRow(ShippingResources.ShipperManagement_AddressControl_lblZipCode_Text, tbZipCode);
        AddRow(ShippingResources.ShipperManagement_AddressControl_lblCity_Text, tbCity);
        AddRow(ShippingResources.ShipperManagement_AddressControl_lblCountry_Text, cbCountry);
        AddRow(ShippingResources.ShipperManagement_AddressControl_lblPhone_Text, tbPhone);
        AddRow(ShippingResources.ShipperManagement_AddressControl_lblMobile_Text, tbMobile);
        AddRow(ShippingResources.ShipperManagement_AddressControl_lblMail_Text, tbMail);
        Controls.Add(tblAddress);
        // Each Bind pairs a view-model property with the private property that reads or writes the
        // control, and hands over the control that belongs to it.
        _binder.Bind(() => DataSource.Salutation, () => Salutation, tbSalutation);
        _binder.Bind(() => DataSource.Title, () => TitleText, tbTitle);
        _binder.Bind(() => DataSource.Firstname, () => Firstname, tbFirstName);
        _binder.Bind(() => DataSource.Lastname, () => Lastname, tbLastName);
        _binder.Bind(() => DataSource.Company, () => Company, tbCompany);
        _binder.Bind(() => DataSource.CompanyAdd, () => CompanyAdd, tbCompanyAddition);
        _binder.Bind(() => DataSource.Streetname, () => Streetname, tbStreet);
        _binder.Bind(() => DataSource.Streetnumber, () => Streetnumber, tbStreetNumber);
        _binder.Bind(() => DataSource.Addressadd, () => Addressadd, tbAddressAddition);
        _binder.Bind(() => DataSource.ZipCode, () => ZipCode, tbZipCode);
        _binder.Bind(() => DataSource.City, () => City, tbCity);
        // The country is the one pair whose control side is not text: CountryVm translates between
        // a CountryViewModel and the list's selected index.
        _binder.Bind(() => DataSource.CountryVm, () => CountryVm, cbCountry);
        _binder.Bind(() => DataSource.Phone, () => Phone, tbPhone);
        _binder.Bind(() => DataSource.Mobil, () => Mobil, tbMobile);
        _binder.Bind(() => DataSource.Mail, () => Mail, tbMail);
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    public AddressViewModel DataSource
    {
        // Null until the setter first runs.
        get => _binder.DataSource;
        set
        {
            // The countries are offered before the address's own country is chosen among them; the list's first choice
            // must not reach the address that was shown before.
            _binder.DataSource = null;
            // The value must not be null, since its PossibleCountries is read; the combo's items
            // then stand in the same order as that list, which CountryVm's IndexOf relies on.
            cbCountry.DataSource = new BindingList<CountryViewModel>(value.PossibleCountries);
            // Set after the list so each item is shown by its Name.
            cbCountry.DisplayMember = nameof(CountryViewModel.Name);
            // The binder gets the view model only once the list is filled, so the country it
            // writes through CountryVm is found among the items.
            _binder.DataSource = value;
        }
    }

    /// <summary>
    /// Each of these is the control side of a binding: get reads the box's Text, set replaces it.
    /// </summary>
    private string Salutation { get => tbSalutation.Text; set => tbSalutation.Text = value; }
    private string TitleText { get => tbTitle.Text; set => tbTitle.Text = value; }
    private string Firstname { get => tbFirstName.Text; set => tbFirstName.Text = value; }
    private string Lastname { get => tbLastName.Text; set => tbLastName.Text = value; }
    private string Company { get => tbCompany.Text; set => tbCompany.Text = value; }
    private string CompanyAdd { get => tbCompanyAddition.Text; set => tbCompanyAddition.Text = value; }
    private string Streetname { get => tbStreet.Text; set => tbStreet.Text = value; }
    private string Streetnumber { get => tbStreetNumber.Text; set => tbStreetNumber.Text = value; }
    private string Addressadd { get => tbAddressAddition.Text; set => tbAddressAddition.Text = value; }
    private string ZipCode { get => tbZipCode.Text; set => tbZipCode.Text = value; }
    private string City { get => tbCity.Text; set => tbCity.Text = value; }
    private string Phone { get => tbPhone.Text; set => tbPhone.Text = value; }
    private string Mobil { get => tbMobile.Text; set => tbMobile.Text = value; }
    private string Mail { get => tbMail.Text; set => tbMail.Text = value; }

    private CountryViewModel CountryVm
    {
        // With nothing selected, SelectedItem is null and so is the result.
        get => cbCountry.SelectedItem as CountryViewModel;
        // Null clears the selection with -1, and so does a country not in PossibleCountries, as
        // IndexOf then gives -1; with countries [A, B, C], B selects index 1.
        set => cbCountry.SelectedIndex = value == null ? -1 : DataSource.PossibleCountries.IndexOf(value);
    }

    /// <summary>Checks street, zip code, city and country; each wrong one shows its error. True if all are valid.</summary>
    public bool ValidateVm()
    {
        // The list is filled before All runs, so all four SetError calls happen and every failing
        // field gets its mark; with street and city both wrong, both are marked and the result is
        // false.
        return new List<bool>
        {
            SetError(tbStreet, DataSource.ValidateProperty(() => DataSource.Streetname)),
            SetError(tbZipCode, DataSource.ValidateProperty(() => DataSource.ZipCode)),
            SetError(tbCity, DataSource.ValidateProperty(() => DataSource.City)),
            SetError(cbCountry, DataSource.ValidateProperty(() => DataSource.CountryVm)),
        }.All(a => a);
    }

    private bool SetError(Control control, string error)
    {
        // An empty or null message removes the control's mark, so a field that is valid again
        // loses its earlier error.
        errorProvider1.SetError(control, error);
        return string.IsNullOrEmpty(error);
    }

    private void AddRow(string label, Control control)
    {
        // The post-increment hands out the old count as the row index: the first call gets row 0
        // and leaves RowCount at 1.
        int row = tblAddress.RowCount++;
        // One AutoSize style per row, so each row is as tall as its control needs.
        tblAddress.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        tblAddress.Controls.Add(new Label { Text = label, Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleRight }, 0, row);
        tblAddress.Controls.Add(control, 1, row);
    }
}
