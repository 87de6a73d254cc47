/*
 * Defines the GraphQL object type for TaxZone and its field descriptions. Only the fields declared
 * in Configure are exposed; Id and CompanyId are serialized as GraphQL IDs, and Countries and
 * TaxRates are exposed as nested fields.
 */
using CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;
using HotChocolate.Types;

namespace CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Queries;

internal sealed class TaxZoneObjectType : ObjectType<TaxZone>
{
    protected override void Configure(
        IObjectTypeDescriptor<TaxZone> descriptor)
    {
        // With explicit binding, any TaxZone property left out below is not reachable through the
        // schema, including by projection.
        descriptor.BindFieldsExplicitly();

        descriptor.Description("Represents a tax zone with its country assignments, tax rates, and rate key assignments.");

        descriptor.Field(o => o.Id)
            .ID()
            .Description("The unique identifier of the tax zone.");

        // Marking CompanyId as an ID changes its GraphQL scalar, so clients see it as an ID rather
        // than its underlying type.
        descriptor.Field(o => o.CompanyId)
            .ID()
            .Description("The company this tax zone belongs to.");

        descriptor.Field(o => o.Name)
            .Description("The name of the tax zone.");

        descriptor.Field(o => o.DepartureCountryIso)
            .Description("The ISO code of the departure country this zone is associated with.");

        descriptor.Field(o => o.VatIdB2B)
            .Description("The source for VAT ID resolution in B2B transactions.");

        descriptor.Field(o => o.VatIdB2C)
            .Description("The source for VAT ID resolution in B2C transactions.");

        // Countries resolve through the TaxZoneCountry object type, which exposes only its own
        // explicitly bound fields.
        descriptor.Field(o => o.Countries)
            .Description("The country assignments for this zone.");

        descriptor.Field(o => o.TaxRates)
            .Description("The tax rates for this zone.");
    }
}
