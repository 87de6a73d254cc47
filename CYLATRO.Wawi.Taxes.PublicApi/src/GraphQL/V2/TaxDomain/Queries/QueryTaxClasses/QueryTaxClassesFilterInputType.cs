/*
 * Declares which tax class fields clients may filter on and which operations each field allows.
 * Keys, the standard flag and the tax type are compared as values, and the name gets string
 * operations.
 */
namespace CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Queries.QueryTaxClasses;

using CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;
using HotChocolate.Data.Filters;
using HotChocolate.Types;

internal sealed class QueryTaxClassesFilterInputType : FilterInputType<TaxClass>
{
    protected override void Configure(IFilterInputTypeDescriptor<TaxClass> descriptor)
    {
        // Explicit binding means any TaxClass property not listed below stays unfilterable until
        // it is added here.
        descriptor.BindFieldsExplicitly();

        descriptor
            .Field(o => o.Id)
            .Type<ComparableOperationFilterInputType<CYLATRO.Data.Contracts.Keys.SteuerklasseKey>>();

        descriptor
            .Field(o => o.IsStandard)
            .Type<ComparableOperationFilterInputType<bool>>();

        descriptor
            .Field(o => o.Name)
            .Type<StringOperationFilterInputType>();

        descriptor
            .Field(o => o.TaxType)
            .Type<ComparableOperationFilterInputType<TaxType>>();
    }
}
