/*
 * Settings view model for an Amazon shipping provider. It holds order and order-item IDs, a
 * maximum weight with its own enable flag, and a company and an Amazon user, each picked from a
 * settable list. It supports validation and change notification.
 */
using System.Collections.Generic;

using melveFen.Forms.Einstellungen.VersandZahlung.Amazon.ViewModel;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using melveFen.Forms.Firma;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Interfaces
{
	public interface IAmazonShippingProviderSettingViewModel : System.ComponentModel.INotifyPropertyChanged, IValidatableViewModel
	{
		string AmazonOrderId { get; set; }
		string AmazonOrderItemId { get; set; }

		decimal MaxWeight { get; set; }

		IList<CompanyViewModel> AvailableCompanies { get; set; }
		CompanyViewModel SelectedCompany { get; set; }

		bool MaxWeightIsEnabled { get; set; }

		IList<AmazonUserViewModel> AvailableAmazonUsers { get; set; }
		AmazonUserViewModel SelectedAmazonUser { get; set; }
	}
}
