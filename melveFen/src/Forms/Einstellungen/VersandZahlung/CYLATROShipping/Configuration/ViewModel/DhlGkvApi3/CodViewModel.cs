/*
 * Holds the cash-on-delivery settings of a shipping configuration while they are edited. The
 * constructor copies the distribution type and two note texts out of the model, converting the
 * stored type to the UI enum through CodAmountDistributionTypesMapper. WriteBackValues copies them
 * back the opposite way. The model changes only when WriteBackValues is called.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3;

public class CodViewModel : ValidatableViewModelBase
{
	public CodViewModel(ICylatroShippingConfigurationModel model)
	{
		CodAmountDistributionType =
			CodAmountDistributionTypesMapper.FromDb(model.CodDistributionType);
		// CodNote1 and CodNote2 are taken over unchanged, so a null note stays null.
		CodReference = model.CodNote1;
		CodReference2 = model.CodNote2;
	}

	public void WriteBackValues(ICylatroShippingConfigurationModel model)
	{
		model.CodDistributionType =
			CodAmountDistributionTypesMapper.ToDb(CodAmountDistributionType);
		model.CodNote1 = CodReference;
		model.CodNote2 = CodReference2;
	}

	public CodAmountDistributionTypes CodAmountDistributionType { get; set; }
	public string CodReference { get; set; }
	public string CodReference2 { get; set; }
}
