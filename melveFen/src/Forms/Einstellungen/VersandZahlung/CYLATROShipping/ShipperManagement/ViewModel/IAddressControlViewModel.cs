/*
 * Bindable, validatable address form. PossibleCountries supplies the country choices and CountryVm
 * holds the selected one. The remaining properties are free-text address, name and contact
 * strings.
 */
#region Using Directives

using System.Collections.Generic;
using System.ComponentModel;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

#endregion

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;

public interface IAddressControlViewModel : INotifyPropertyChanged, IValidatableViewModel
{
    /// <summary>
    /// The list is settable, so a whole new set of countries can be swapped in. CountryVm is a
    /// separate property and is not tied to this list by the interface.
    /// </summary>
    IList<CountryViewModel> PossibleCountries { get; set; }

    string Salutation { get; set; }
    string Title { get; set; }
    string Company { get; set; }
    string CompanyAdd { get; set; }
    string Firstname { get; set; }
    string Lastname { get; set; }
    string Streetname { get; set; }
    string Streetnumber { get; set; }
    string Addressadd { get; set; }

    CountryViewModel CountryVm { get; set; }

    string Mobil { get; set; }
    string Mail { get; set; }
    string ZipCode { get; set; }
    string City { get; set; }
    string Phone { get; set; }
}
