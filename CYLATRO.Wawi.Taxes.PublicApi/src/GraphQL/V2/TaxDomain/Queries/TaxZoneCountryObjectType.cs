/*
 * Defines the GraphQL object type for TaxZoneCountry, exposing only the three fields declared
 * here, with TaxZoneId serialized as a GraphQL ID.
 */
using CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;
using HotChocolate.Types;

namespace CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Queries;

internal sealed class TaxZoneCountryObjectType : ObjectType<TaxZoneCountry>
{
    protected override void Configure(
        IObjectTypeDescriptor<TaxZoneCountry> descriptor)
    {
        // Properties not named below stay hidden, so a new property on TaxZoneCountry appears in
        // the schema only after a Field call is added.
        descriptor.BindFieldsExplicitly();

        descriptor.Description("Represents a country assigned to a tax zone.");

        // ID() changes only how the value is serialized in GraphQL.
        descriptor.Field(o => o.TaxZoneId)
            .ID()
            .Description("The ID of the tax zone this country belongs to.");

        descriptor.Field(o => o.CountryIso)
            .Description("The ISO country code.");

        descriptor.Field(o => o.StateCode)
            .Description("The state or province code within the country.");
    }
}
