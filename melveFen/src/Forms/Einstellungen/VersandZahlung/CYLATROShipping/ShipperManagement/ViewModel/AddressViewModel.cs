/*
 * Holds an editable copy of a shipper account's sender address. The constructor reads each
 * cAddress… column into a string property and finds the country by matching its ISO code against
 * the offered countries. Nothing reaches the account until WriteValuesBackToModel copies every
 * value back. The string properties share one dictionary through Get and Set, which use the
 * calling property's name as the key and raise a change notification on each set. Street, zip
 * code, city and country carry Required attributes, and the other fields may stay empty.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.CompilerServices;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;

/// <summary>
/// The sender address kept in a shipper account (its cAddress… columns), used when the account's address source is
/// <see cref="Enums.AddressSourceTypes.Custom"/>; a label needs street, zip code, city and country.
/// </summary>
public class AddressViewModel : ValidatableViewModelBase, IAddressControlViewModel
{
    private readonly cylatroShipperaccount _model;
    /// <summary>
    /// Backing store for all string properties, keyed by property name; a key that was never set
    /// reads as null.
    /// </summary>
    private readonly Dictionary<string, string> _values = new Dictionary<string, string>();
    /// <summary>
    /// Kept outside the dictionary because it is not a string; it is null when the stored ISO code
    /// matched no offered country.
    /// </summary>
    private CountryViewModel _countryVm;

    public AddressViewModel(cylatroShipperaccount model, IList<CountryViewModel> possibleCountries)
    {
        _model = model;
        PossibleCountries = possibleCountries;
        Salutation = model.cAddressSalutation;
        Title = model.cAddressTitle;
        Company = model.cAddressCompany;
        CompanyAdd = model.cAddressCompanyAdd;
        Firstname = model.cAddressFirstname;
        Lastname = model.cAddressLastname;
        Streetname = model.cAddressStreet;
        Streetnumber = model.cAddressStreetNumber;
        Addressadd = model.cAddressAdd;
        ZipCode = model.cAddressZipCode;
        City = model.cAddressCity;
        Phone = model.cAddressPhone;
        Mobil = model.cAddressMobile;
        Mail = model.cAddressMail;
        // The string comparison is exact and case-sensitive, so a stored "de" finds no country
        // with Iso "DE". The country then stays null, Required on CountryVm reports it, and a
        // later write-back stores null as the ISO code. Setting the field directly skips the
        // change notification.
        _countryVm = possibleCountries.FirstOrDefault(country => country.Iso == model.cAddressCountryISO);
    }

    /// <summary>
    /// The list can be replaced, but that does not re-resolve CountryVm; only the constructor
    /// matches the ISO code against it.
    /// </summary>
    public IList<CountryViewModel> PossibleCountries { get; set; }

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShipperManagement_AddressViewModel_Salutation_Name))]
    public string Salutation { get => Get(); set => Set(value); }

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShipperManagement_AddressViewModel_Title_Name))]
    public string Title { get => Get(); set => Set(value); }

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShipperManagement_AddressViewModel_Company_Name))]
    public string Company { get => Get(); set => Set(value); }

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShipperManagement_AddressViewModel_CompanyAdd_Name))]
    public string CompanyAdd { get => Get(); set => Set(value); }

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShipperManagement_AddressViewModel_Firstname_Name))]
    public string Firstname { get => Get(); set => Set(value); }

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShipperManagement_AddressViewModel_Lastname_Name))]
    public string Lastname { get => Get(); set => Set(value); }

    /// <summary>
    /// With AllowEmptyStrings false, RequiredAttribute rejects null, empty and whitespace-only
    /// text, so "  " fails as well.
    /// </summary>
    [Required(AllowEmptyStrings = false)]
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShipperManagement_AddressViewModel_Streetname_Name))]
    public string Streetname { get => Get(); set => Set(value); }

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShipperManagement_AddressViewModel_Streetnumber_Name))]
    public string Streetnumber { get => Get(); set => Set(value); }

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShipperManagement_AddressViewModel_Addressadd_Name))]
    public string Addressadd { get => Get(); set => Set(value); }

    /// <summary>
    /// For this non-string property, only null fails Required.
    /// </summary>
    [Required]
    public CountryViewModel CountryVm
    {
        get => _countryVm;
        set
        {
            _countryVm = value;
            RaisePropertyChanged();
        }
    }

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShipperManagement_AddressViewModel_Mobil_Name))]
    public string Mobil { get => Get(); set => Set(value); }

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShipperManagement_AddressViewModel_Mail_Name))]
    public string Mail { get => Get(); set => Set(value); }

    [Required(AllowEmptyStrings = false)]
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShipperManagement_AddressViewModel_ZipCode_Name))]
    public string ZipCode { get => Get(); set => Set(value); }

    [Required(AllowEmptyStrings = false)]
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShipperManagement_AddressViewModel_City_Name))]
    public string City { get => Get(); set => Set(value); }

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShipperManagement_AddressViewModel_Phone_Name))]
    public string Phone { get => Get(); set => Set(value); }

    /// <summary>Writes the edited address into the account.</summary>
    public void WriteValuesBackToModel()
    {
        // Every column is overwritten with whatever the properties hold now, including unchanged
        // and null values.
        _model.cAddressSalutation = Salutation;
        _model.cAddressTitle = Title;
        _model.cAddressCompany = Company;
        _model.cAddressCompanyAdd = CompanyAdd;
        _model.cAddressFirstname = Firstname;
        _model.cAddressLastname = Lastname;
        _model.cAddressStreet = Streetname;
        _model.cAddressStreetNumber = Streetnumber;
        _model.cAddressAdd = Addressadd;
        _model.cAddressZipCode = ZipCode;
        _model.cAddressCity = City;
        // When no country is chosen, this writes a null ISO code instead of throwing.
        _model.cAddressCountryISO = CountryVm?.Iso;
        _model.cAddressPhone = Phone;
        _model.cAddressMobile = Mobil;
        _model.cAddressMail = Mail;
    }

    /// <summary>
    /// The compiler fills propertyName with the calling member's name, so Salutation's getter looks
    /// up "Salutation". TryGetValue turns a missing key into null rather than an exception.
    /// </summary>
    private string Get([CallerMemberName] string propertyName = null)
    {
        return _values.TryGetValue(propertyName, out string value) ? value : null;
    }

    private void Set(string value, [CallerMemberName] string propertyName = null)
    {
        // The indexer adds or replaces the entry, and the notification is raised even when the
        // value did not change.
        _values[propertyName] = value;
        RaisePropertyChanged(propertyName);
    }
}
