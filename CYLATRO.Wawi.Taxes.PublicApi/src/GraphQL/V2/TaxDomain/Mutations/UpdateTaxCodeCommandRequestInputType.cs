/*
 * Configures the HotChocolate GraphQL input type for updating a tax code by mapping each field of
 * UpdateTaxCodeCommandRequestInput, with its description, into the schema. Id is typed as a
 * GraphQL ID, and every other field keeps the type that HotChocolate infers from the input class.
 */
namespace CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Mutations;

using System.Diagnostics.CodeAnalysis;
using HotChocolate.Types;
using Inputs;

[SuppressMessage("Usage", "SA1649:File name should match first type name", Justification = "Generated type definition")]
internal sealed class UpdateTaxCodeCommandRequestInputType : InputObjectType<UpdateTaxCodeCommandRequestInput>
{
    /// <inheritdoc />
    protected override void Configure(IInputObjectTypeDescriptor<UpdateTaxCodeCommandRequestInput> descriptor)
    {
        descriptor.Description("Updates an existing tax code. - Request");
        // Marking Id with ID() changes its schema type to the ID scalar, so clients send it as an
        // ID and not as the CLR property type.
        descriptor.Field(x => x.Id)
                  .ID()
                  .Description("The ID of the tax code to update");
        descriptor.Field(x => x.CashDiscountAccount)
                  .Description("The cash discount account of the tax code");
        descriptor.Field(x => x.GeneralLedgerAccount)
                  .Description("The general ledger account of the tax code");
        descriptor.Field(x => x.IsAutomatic)
                  .Description("Whether this tax code is automatic");
        descriptor.Field(x => x.Name)
                  .Description("The name of the tax code");
        // The limit to unreferenced tax codes is only stated to clients here; this type does not
        // enforce it.
        descriptor.Field(x => x.Number)
                  .Description("The number of the tax code. Can only be changed when the tax code is not referenced.");
        // As with the tax class input, this only documents the key, and deduplication depends on
        // the mutation handler.
        descriptor.Field(x => x.IdempotencyKey)
                  .Description("Client-supplied idempotency key. When provided, a repeated request with the same key and payload replays the original result instead of re-executing the mutation.");
    }
}
