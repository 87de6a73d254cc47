/*
 * Defines the HotChocolate input object for the create-tax-class mutation. It maps each property
 * of the request record to a schema field and attaches the client-facing descriptions shown in the
 * schema.
 */
namespace CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Mutations;

using CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;
using CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Mutations.Inputs;
using HotChocolate.Types;

internal sealed class CreateTaxClassCommandRequestInputType() : InputObjectType<CreateTaxClassCommandRequestInput>
{
    protected override void Configure(IInputObjectTypeDescriptor<CreateTaxClassCommandRequestInput> descriptor)
    {
        descriptor.Description("Creates a new tax class. - Request");

        // The description promises that every other tax class is reset to non-standard. This type
        // only documents that rule and does not enforce it.
        descriptor.Field(c => c.IsStandard)
            .Description("Whether this tax class is the standard tax class. Setting this to true will set all other tax classes to non-standard.");

        descriptor.Field(c => c.Name)
            .Description("The name of the new tax class");

        descriptor.Field(c => c.TaxType)
            .Description("The type of the tax class");

        // The replay wording matches the tax-code create input, so change both together.
        descriptor.Field(c => c.IdempotencyKey)
            .Description("Client-supplied idempotency key. When provided, a repeated request with the " +
                         "same key and payload replays the original result instead of re-executing the mutation.");
    }
}
