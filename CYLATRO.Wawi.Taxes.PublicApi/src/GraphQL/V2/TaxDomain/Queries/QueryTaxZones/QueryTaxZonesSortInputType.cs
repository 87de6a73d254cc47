/*
 * Declares the tax zone fields that clients may sort by, the same six fields that the zone filter
 * offers.
 */
namespace CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Queries.QueryTaxZones;

using CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;
using HotChocolate.Data.Sorting;

internal sealed class QueryTaxZonesSortInputType : SortInputType<TaxZone>
{
    protected override void Configure(ISortInputTypeDescriptor<TaxZone> descriptor)
    {
        // Explicit binding keeps unlisted TaxZone properties out of the sort input.
        descriptor.BindFieldsExplicitly();

        descriptor.Field(o => o.Id);

        descriptor.Field(o => o.CompanyId);

        descriptor.Field(o => o.Name);

        descriptor.Field(o => o.DepartureCountryIso);

        descriptor.Field(o => o.VatIdB2B);

        descriptor.Field(o => o.VatIdB2C);
    }
}
