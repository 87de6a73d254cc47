/*
 * Defines a validatable, change-notifying view model contract holding an
 * AmazonDeliveryExperienceType, a pickup flag and an integer MustArriveInDays, for which the
 * interface sets no range.
 */
using System.ComponentModel;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using CYLATRO.Shipping;
using CYLATRO.Shipping.AmazonWebApi.Enums;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Interfaces
{
	public interface IAmazonDeliveryExperienceViewModel : INotifyPropertyChanged, IValidatableViewModel
	{
		AmazonDeliveryExperienceType AmazonDeliveryExperienceType { get; set; }

		bool CarrierWillPickUp { get; set; }

		int MustArriveInDays { get; set; }
	}
}
