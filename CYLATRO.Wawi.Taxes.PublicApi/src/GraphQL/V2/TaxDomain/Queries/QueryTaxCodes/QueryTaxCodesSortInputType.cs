/*
 * Declares the tax code fields that clients may sort by, matching the six fields that the tax code
 * filter exposes.
 */
namespace CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Queries.QueryTaxCodes;

using CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;
using HotChocolate.Data.Sorting;

internal sealed class QueryTaxCodesSortInputType : SortInputType<TaxCode>
{
    protected override void Configure(ISortInputTypeDescriptor<TaxCode> descriptor)
    {
        // Explicit binding keeps unlisted TaxCode properties out of the sort input.
        descriptor.BindFieldsExplicitly();

        descriptor.Field(o => o.Id);

        descriptor.Field(o => o.CashDiscountAccount);

        descriptor.Field(o => o.GeneralLedgerAccount);

        descriptor.Field(o => o.IsAutomatic);

        descriptor.Field(o => o.Name);

        descriptor.Field(o => o.Number);
    }
}
