/*
 * Configures the GraphQL input for one tax zone in the batch save, the level between the top-level
 * request and the zone's rates. According to the descriptions, a null Id creates a zone and a set
 * Id updates one. The nested Countries and TaxRates lists are each described as a complete
 * replacement of what is stored for the zone.
 */
using HotChocolate.Types;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Mutations.Inputs;

namespace CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Mutations;

internal sealed class SaveTaxConfigurationTaxZoneInputType : InputObjectType<SaveTaxConfigurationTaxZoneInput>
{
	protected override void Configure(IInputObjectTypeDescriptor<SaveTaxConfigurationTaxZoneInput> descriptor)
	{
		descriptor.Description("Represents a tax zone in the batch save. If Id is set the zone is updated; if null a new zone is created. Zones in the database but not in the list are deleted.");

		descriptor.Field(o => o.Id)
			.ID()
			.Description("The ID of an existing tax zone to update. Null to create a new zone.");

		// The described requirements differ between these fields: CompanyId is needed only when
		// creating a zone, while DepartureCountryIso is described as required on every save.
		descriptor.Field(o => o.CompanyId)
			.ID()
			.Description("The company this tax zone belongs to. Required on create.");

		descriptor.Field(o => o.Name)
			.Description("The name of the tax zone.");

		descriptor.Field(o => o.DepartureCountryIso)
			.Description("The ISO code of the departure country this zone is associated with. Required.");

		descriptor.Field(o => o.VatIdB2B)
			.Description("The source for VAT ID resolution in B2B transactions.");

		descriptor.Field(o => o.VatIdB2C)
			.Description("The source for VAT ID resolution in B2C transactions.");

		descriptor.Field(o => o.Countries)
			.Description("The complete list of country assignments for this zone. Countries in the database but not in this list are removed.");

		descriptor.Field(o => o.TaxRates)
			.Description("The complete list of tax rates for this zone. Rates with an Id are updated, rates without an Id are created, and rates in the database but not in this list are deleted.");
	}
}
