/*
 * Holds a List of AmazonShippingProviderViewModel with change notification and validation. The
 * whole list can be replaced through its setter rather than only edited in place.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;

#region Using Directives

using System.Collections.Generic;
using System.ComponentModel;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

#endregion

public interface IShippingProviderViewModel : INotifyPropertyChanged, IValidatableViewModel
{
    List<AmazonShippingProviderViewModel> ShippingProviderViewModelList { get; set; }
}
