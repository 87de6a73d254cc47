/*
 * Configures the GraphQL input for one tax rate within a zone in the batch save. According to the
 * descriptions, a set Id updates an existing rate and a null Id creates a new one. TaxClassId and
 * the four tax code fields are GraphQL IDs. TaxRateAssignments holds the rate's complete list of
 * key assignments.
 */
using HotChocolate.Types;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Mutations.Inputs;

namespace CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Mutations;

internal sealed class SaveTaxConfigurationTaxRateInputType : InputObjectType<SaveTaxConfigurationTaxRateInput>
{
	protected override void Configure(IInputObjectTypeDescriptor<SaveTaxConfigurationTaxRateInput> descriptor)
	{
		descriptor.Description("Represents a tax rate in the batch save. If Id is set the rate is updated; if null a new rate is created. Rates in the database but not in the list are deleted.");

		descriptor.Field(o => o.Id)
			.ID()
			.Description("The ID of an existing tax rate to update. Null to create a new rate.");

		descriptor.Field(o => o.TaxClassId)
			.ID()
			.Description("The tax class this rate applies to.");

		// The description gives VatRate in percent, so 19% is sent as 19.0 rather than 0.19. It is
		// called required on create only in its description, and this configuration adds no check
		// for it.
		descriptor.Field(o => o.VatRate)
			.Description("The VAT rate as a decimal value (e.g. 19.0 for 19%). Required on create.");

		descriptor.Field(o => o.TaxCodeId)
			.ID()
			.Description("The main tax code (Steuerschlüssel).");

		descriptor.Field(o => o.IntraCommunityDeliveryTaxCodeId)
			.ID()
			.Description("The intra-community delivery tax code.");

		descriptor.Field(o => o.ExemptFromVatNotEuTaxCodeId)
			.ID()
			.Description("The tax code for shipments from EU to non-EU countries (exempt from VAT, not EU).");

		descriptor.Field(o => o.ReverseChargeTaxCodeId)
			.ID()
			.Description("The reverse charge tax code.");

		descriptor.Field(o => o.TaxRateAssignments)
			.Description("The complete list of tax rate key assignments for this rate. Keys in the database but not in this list are deleted.");
	}
}
