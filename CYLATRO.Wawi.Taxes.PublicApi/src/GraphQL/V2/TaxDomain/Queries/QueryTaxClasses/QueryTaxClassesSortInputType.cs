/*
 * Declares the tax class fields that clients may sort by: the key, the standard flag, the name and
 * the tax type.
 */
namespace CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Queries.QueryTaxClasses;

using CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;
using HotChocolate.Data.Sorting;

internal sealed class QueryTaxClassesSortInputType : SortInputType<TaxClass>
{
    protected override void Configure(ISortInputTypeDescriptor<TaxClass> descriptor)
    {
        // Explicit binding keeps every unlisted TaxClass property out of the sort input.
        descriptor.BindFieldsExplicitly();

        descriptor.Field(o => o.Id);

        descriptor.Field(o => o.IsStandard);

        descriptor.Field(o => o.Name);

        descriptor.Field(o => o.TaxType);
    }
}
