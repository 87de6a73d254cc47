/*
 * Configures the GraphQL input for one tax rate key assignment inside the batch save. It exposes
 * the fields that identify the assignment together with the four tax code references that apply to
 * that combination.
 */
using HotChocolate.Types;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Mutations.Inputs;

namespace CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Mutations;

internal sealed class SaveTaxConfigurationTaxRateAssignmentInputType : InputObjectType<SaveTaxConfigurationTaxRateAssignmentInput>
{
	protected override void Configure(IInputObjectTypeDescriptor<SaveTaxConfigurationTaxRateAssignmentInput> descriptor)
	{
		descriptor.Description("Represents a tax rate key assignment in the batch save. Identified by composite key (ProductGroupId, ShippingMethodId, LineItemType).");

		// The type description names ProductGroupId, ShippingMethodId and LineItemType as the
		// composite key. No Id field is configured here, unlike the rate and zone inputs.
		descriptor.Field(o => o.ProductGroupId)
			.ID()
			.Description("The product group ID.");

		descriptor.Field(o => o.ShippingMethodId)
			.ID()
			.Description("The shipping method ID.");

		// LineItemType is the only field here not marked with ID(), so it keeps the GraphQL type
		// inferred from its property.
		descriptor.Field(o => o.LineItemType)
			.Description("The line item type.");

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
	}
}
