/*
 * Copies the consigner and mandator IDs from a ParcelOne data object into two editable properties
 * when constructed; both carry NotNullOrEmptyValidation and a Display label taken from
 * CYLATROShippingResources.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Account;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;

public class ParcelOneUserDataViewModel : ValidatableViewModelBase
{
	private readonly IParcelOneData _model;

	public ParcelOneUserDataViewModel(IParcelOneData model)
	{
		_model = model;
		// Values are read once here, so later changes made directly to the model do not show up in
		// these properties.
		ConsignerId = model.cConsignerId;
		MandatorId = model.cMandatorId;
	}

	[Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShipperManagement_ParcelOneUserDataViewModel_ConsignerId_Name))]
	[NotNullOrEmptyValidation]
	public string ConsignerId { get; set; }

	[Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShipperManagement_ParcelOneUserDataViewModel_MandatorId_Name))]
	[NotNullOrEmptyValidation]
	public string MandatorId { get; set; }
}
