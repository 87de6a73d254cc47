/*
 * Keeps a copy of the model's cEkp in Ekp, taken once in the constructor; edits made through Ekp
 * reach the model only when WriteBackValues is called.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Account;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;

public class InternetmarkeV2UserDataViewModel : ValidatableViewModelBase
{
	private readonly IInternetmarkeData _model;

	public InternetmarkeV2UserDataViewModel(IInternetmarkeData model)
	{
		_model = model;
		Ekp = model.cEkp;
	}

	[Display(ResourceType = typeof(Resources.CYLATROShippingResources), Name = nameof(Resources.CYLATROShippingResources.ShipperManagement_InternetmarkeUserDataViewModel_Ekp_Name))]
	public string Ekp { get; set; }

	/// <summary>
	/// Call this after editing to store Ekp in the model; it only assigns, so calling it more than
	/// once is harmless.
	/// </summary>
	public void WriteBackValues()
	{
		_model.cEkp = Ekp;
	}
}
