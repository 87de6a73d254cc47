/*
 * Describes the TaxCode DTO to the GraphQL schema: its identifier, name, number, automatic flag,
 * and the general ledger and cash discount accounts.
 */
using HotChocolate.Types;
using CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;

namespace CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Queries;

internal sealed class TaxCodeObjectType : ObjectType<TaxCode>
{
    protected override void Configure(IObjectTypeDescriptor<TaxCode> descriptor)
    {
        // Fields are bound explicitly, so only the six properties configured below are exposed.
        descriptor.BindFieldsExplicitly();
        descriptor.Description("Represents a tax code.");

        // ID() exposes Id through the GraphQL ID scalar rather than its raw CLR type.
        descriptor.Field(o => o.Id)
            .ID()
            .Description("The unique identifier of the tax code");

        descriptor.Field(o => o.CashDiscountAccount)
            .Description("The cash discount account of the tax code");

        descriptor.Field(o => o.GeneralLedgerAccount)
            .Description("The general ledger account of the tax code");

        descriptor.Field(o => o.IsAutomatic)
            .Description("Indicates if this tax code is automatic");

        descriptor.Field(o => o.Name)
            .Description("The name of the tax code");

        descriptor.Field(o => o.Number)
            .Description("The number of the tax code");
    }
}
