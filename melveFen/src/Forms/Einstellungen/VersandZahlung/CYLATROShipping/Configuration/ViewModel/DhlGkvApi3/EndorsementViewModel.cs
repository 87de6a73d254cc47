/*
 * Holds the endorsement choice of a shipping configuration. The constructor reads the stored type
 * from the model through EndorsementTypeMapper into the UI enum. WriteBackValues converts it back
 * and stores it in the model.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Mapper;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3;

public class EndorsementViewModel : ValidatableViewModelBase
{
	public EndorsementViewModel(ICylatroShippingConfigurationModel model)
	{
		EndorsementType = EndorsementTypeMapper.FromDb(model.EndorsementType);
	}

	public void WriteBackValues(ICylatroShippingConfigurationModel model)
	{
		model.EndorsementType = EndorsementTypeMapper.ToDb(EndorsementType);
	}

	public EndorsementType EndorsementType { get; set; }
}
