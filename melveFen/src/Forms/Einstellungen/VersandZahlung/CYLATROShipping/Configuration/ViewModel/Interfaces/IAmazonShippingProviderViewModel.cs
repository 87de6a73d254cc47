/*
 * Defines a validatable, change-notifying view model contract pairing a BindingList of
 * IAmazonVersanddienstleister options with one selected entry that the interface does not tie to
 * that list.
 */
using System.ComponentModel;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using CYLATRO.Shipping.AmazonWebApi;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Interfaces
{
	public interface IAmazonShippingProviderViewModel : INotifyPropertyChanged, IValidatableViewModel
	{
		IAmazonVersanddienstleister SelectedAmazonVersanddienstleister { get; set; }

		BindingList<IAmazonVersanddienstleister> PossibleAmazonShippingServices { get; set; }
	}
}
