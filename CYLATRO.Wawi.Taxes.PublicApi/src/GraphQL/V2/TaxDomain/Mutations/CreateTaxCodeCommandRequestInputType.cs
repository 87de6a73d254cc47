/*
 * Defines the HotChocolate input object for the create-tax-code mutation. It exposes the account
 * fields, the automatic flag, the name, an optional number and an idempotency key, each with its
 * schema description.
 */
namespace CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Mutations;

using CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Mutations.Inputs;
using HotChocolate.Types;

internal sealed class CreateTaxCodeCommandRequestInputType() : InputObjectType<CreateTaxCodeCommandRequestInput>
{
    protected override void Configure(IInputObjectTypeDescriptor<CreateTaxCodeCommandRequestInput> descriptor)
    {
        descriptor.Description("Creates a new tax code. - Request");

        descriptor.Field(c => c.CashDiscountAccount)
            .Description("The cash discount account of the new tax code");

        descriptor.Field(c => c.GeneralLedgerAccount)
            .Description("The general ledger account of the new tax code");

        descriptor.Field(c => c.IsAutomatic)
            .Description("Whether this tax code is automatic");

        descriptor.Field(c => c.Name)
            .Description("The name of the new tax code");

        // The description says that leaving out the number asks for one to be auto-assigned, so
        // clients rely on this field staying optional.
        descriptor.Field(c => c.Number)
            .Description("The number of the new tax code. If not provided, a number will be auto-assigned.");

        // The wording matches the idempotency key on the tax-class create input, since both
        // describe the same replay behaviour; keep them the same.
        descriptor.Field(c => c.IdempotencyKey)
            .Description("Client-supplied idempotency key. When provided, a repeated request with the " +
                         "same key and payload replays the original result instead of re-executing the mutation.");
    }
}
