/*
 * Base for strategies that store a ProductViewModel's settings into a configuration model.
 * WriteBackValues first resets every product-dependent field to a default and only then calls the
 * subclass's MapToModel. Each subclass therefore sets only the fields its product uses. Any field
 * it leaves alone ends up at the reset value, not at whatever an earlier product stored. Reversing
 * the two calls would wipe what MapToModel wrote.
 */
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Enum.Shared;
using DbEnums = prireTec.classes.Models.Shipping.Enum.DhlGkvApi4;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Model;

internal abstract class WriteBackProductSettingsStrategyBase
{
	protected abstract void MapToModel(
		ProductViewModel viewModel,
		ICylatroShippingConfigurationModel model
	);

	internal void WriteBackValues(ProductViewModel viewModel, ICylatroShippingConfigurationModel model)
	{
		ResetProductSettings(model);
		MapToModel(viewModel, model);
	}

	internal void ResetProductSettings(ICylatroShippingConfigurationModel model)
	{
		model.DhlGkvApi4BulkFreight = false;
		model.DhlGkvApi4NoNeighbourDelivery = false;

		model.DhlGkvApi4ParcelOutletRouting = false;
		model.DhlGkvApi4PremiumEnabled = false;
		model.DhlGkvApi4EconomyEnabled = false;
		model.DhlGkvApi4CDPEnabled = false;
		model.DhlGkvApi4ImmediateReturn = false;

		model.DhlGkvApi4InsuranceEnabled = false;
		model.DhlGkvApi4InsuranceAutoCalc = true;
		model.DhlGkvApi4InsuranceSelfSelection = false;
		model.DhlGkvApi4InsuranceAmount = 0.0m;

		// This overrides the true assigned above, so after the reset DhlGkvApi4InsuranceAutoCalc
		// is false.
		model.DhlGkvApi4InsuranceAutoCalc = false;
		model.DhlGkvApi4CodDistributionType = CodAmountDistributionType.WholeAmountAtFirstPackage;

		model.DhlGkvApi4CodNote1 = string.Empty;
		model.DhlGkvApi4CodNote2 = string.Empty;
		// EnclosedReturnEnabled has no DhlGkvApi4 prefix, so this also clears the flag that
		// EnclosedReturnViewModel reads and writes.
		model.EnclosedReturnEnabled = false;

		model.DhlGkvApi4EnclosedReturnReference = string.Empty;

		model.DhlGkvApi4PersonenbezogeneZustellvorgabenEnabled = false;
		model.DhlGkvApi4PersonenbezogeneZustellvorgabenType = DbEnums.PersonenbezogeneZustellvorgabenType.IdentCheck;
		model.DhlGkvApi4MinAge = DbEnums.MinAge.NotSet;
		model.DhlGkvApi4SenderRequirementEnabled = false;
		model.DhlGkvApi4SenderRequirementText = string.Empty;
		model.DhlGkvApi4EndorsementType = DbEnums.EndorsementType.Return;

		// Export-document settings are cleared too, so a product that needs them must set them
		// again in MapToModel.
		model.CreateExportDocuments = false;
		model.UseDefaultExportLanguage = false;
		model.ExportType = 0;
		model.ExportTypeDescription = string.Empty;
		model.GroupedPositionText = string.Empty;
		model.TermsOfTrade = 0;
		model.WithElectronicExportNotification = false;
		model.ShrinkArticleDescription = false;
		model.InvoiceNumber = string.Empty;
		model.ShrinkTaricCode = false;

		// UpTo2500 matches what InsuranceAmountToDhlGkvInsuranceTypesMapper returns for any amount
		// other than 25000, including the 0 set above.
		model.DhlGkvApi4DhlGkvInsuranceType = DbEnums.DhlGkvInsuranceTypes.UpTo2500;
		model.DhlGkvApi4GoGreenPlusEnabled = false;
	}
}
