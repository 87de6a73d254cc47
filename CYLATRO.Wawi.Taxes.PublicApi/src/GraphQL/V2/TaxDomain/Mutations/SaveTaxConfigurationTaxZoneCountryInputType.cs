/*
 * Configures the GraphQL input for one country assignment of a tax zone, made of an ISO country
 * code and a state or province code.
 */
using HotChocolate.Types;
using CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Mutations.Inputs;

namespace CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Mutations;

internal sealed class SaveTaxConfigurationTaxZoneCountryInputType : InputObjectType<SaveTaxConfigurationTaxZoneCountryInput>
{
	protected override void Configure(IInputObjectTypeDescriptor<SaveTaxConfigurationTaxZoneCountryInput> descriptor)
	{
		descriptor.Description("Represents a country assignment for a tax zone in the batch save.");

		descriptor.Field(o => o.CountryIso)
			.Description("The ISO country code.");

		// Neither field is marked with ID(), so both are sent as literal codes rather than entity
		// IDs.
		descriptor.Field(o => o.StateCode)
			.Description("The state or province code within the country.");
	}
}
