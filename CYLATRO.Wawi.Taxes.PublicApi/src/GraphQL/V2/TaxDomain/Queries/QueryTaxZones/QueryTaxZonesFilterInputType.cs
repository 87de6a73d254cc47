/*
 * Declares which tax zone fields clients may filter on. Keys and the two VAT-ID settings use
 * comparison operations, while the name and the departure country code use string operations.
 */
namespace CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Queries.QueryTaxZones;

using CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;
using HotChocolate.Data.Filters;
using HotChocolate.Types;

internal sealed class QueryTaxZonesFilterInputType : FilterInputType<TaxZone>
{
    protected override void Configure(IFilterInputTypeDescriptor<TaxZone> descriptor)
    {
        // With explicit binding, only the six fields below can be filtered.
        descriptor.BindFieldsExplicitly();

        descriptor
            .Field(o => o.Id)
            .Type<ComparableOperationFilterInputType<CYLATRO.Data.Contracts.Keys.SteuerzoneKey>>();

        // CompanyId lets clients restrict the zones to one company by comparing keys.
        descriptor
            .Field(o => o.CompanyId)
            .Type<ComparableOperationFilterInputType<CYLATRO.Data.Contracts.Keys.FirmaKey>>();

        descriptor
            .Field(o => o.Name)
            .Type<StringOperationFilterInputType>();

        descriptor
            .Field(o => o.DepartureCountryIso)
            .Type<StringOperationFilterInputType>();

        // Both VAT-ID fields are VatIdSource enum values, so they are compared as enum values
        // rather than as text.
        descriptor
            .Field(o => o.VatIdB2B)
            .Type<ComparableOperationFilterInputType<VatIdSource>>();

        descriptor
            .Field(o => o.VatIdB2C)
            .Type<ComparableOperationFilterInputType<VatIdSource>>();
    }
}
