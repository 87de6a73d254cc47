/*
 * Declares which tax code fields clients may filter on. The key, the automatic flag and the number
 * use comparison operations, while the two account fields and the name use string operations.
 */
namespace CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Queries.QueryTaxCodes;

using CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;
using HotChocolate.Data.Filters;
using HotChocolate.Types;

internal sealed class QueryTaxCodesFilterInputType : FilterInputType<TaxCode>
{
    protected override void Configure(IFilterInputTypeDescriptor<TaxCode> descriptor)
    {
        // Only the fields listed below appear in the filter input.
        descriptor.BindFieldsExplicitly();

        descriptor
            .Field(o => o.Id)
            .Type<ComparableOperationFilterInputType<CYLATRO.Data.Contracts.Keys.SteuerschluesselKey>>();

        // The accounts are strings, so they get string operations such as contains or startsWith
        // rather than ordering comparisons.
        descriptor
            .Field(o => o.CashDiscountAccount)
            .Type<StringOperationFilterInputType>();

        descriptor
            .Field(o => o.GeneralLedgerAccount)
            .Type<StringOperationFilterInputType>();

        descriptor
            .Field(o => o.IsAutomatic)
            .Type<ComparableOperationFilterInputType<bool>>();

        descriptor
            .Field(o => o.Name)
            .Type<StringOperationFilterInputType>();

        // The number is nullable, so the comparison filter is over int? and can also be compared
        // against null.
        descriptor
            .Field(o => o.Number)
            .Type<ComparableOperationFilterInputType<int?>>();
    }
}
