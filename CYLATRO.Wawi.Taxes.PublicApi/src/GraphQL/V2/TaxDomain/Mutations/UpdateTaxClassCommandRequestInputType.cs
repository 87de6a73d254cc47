/*
 * Configures the HotChocolate GraphQL input type for updating a tax class by mapping each field of
 * UpdateTaxClassCommandRequestInput and giving it a schema description. The descriptions given
 * here are what appears in the published schema.
 */
namespace CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Mutations;

using System.Diagnostics.CodeAnalysis;
using HotChocolate.Types;
using Inputs;

[SuppressMessage("Usage", "SA1649:File name should match first type name", Justification = "Generated type definition")]
internal sealed class UpdateTaxClassCommandRequestInputType : InputObjectType<UpdateTaxClassCommandRequestInput>
{
    /// <inheritdoc />
    protected override void Configure(IInputObjectTypeDescriptor<UpdateTaxClassCommandRequestInput> descriptor)
    {
        descriptor.Description("Updates an existing tax class. - Request");
        // ID() exposes Id as the GraphQL ID scalar, not as its CLR type.
        descriptor.Field(x => x.Id)
                  .ID()
                  .Description("The ID of the tax class to update");
        descriptor.Field(x => x.IsStandard)
                  .Description("Whether this tax class is the standard tax class. Setting this to true will set all other tax classes to non-standard.");
        descriptor.Field(x => x.Name)
                  .Description("The name of the tax class");
        descriptor.Field(x => x.TaxType)
                  .Description("The type of the tax class");
        // Only the schema text is set here; any replay behaviour must come from the code that
        // handles the mutation.
        descriptor.Field(x => x.IdempotencyKey)
                  .Description("Client-supplied idempotency key. When provided, a repeated request with the same key and payload replays the original result instead of re-executing the mutation.");
    }
}
