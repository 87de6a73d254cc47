/*
 * Defines the HotChocolate input object for the delete-tax-class mutation, which carries only the
 * key of the class to delete.
 */
namespace CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Mutations;

using CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Mutations.Inputs;
using HotChocolate.Types;

internal sealed class DeleteTaxClassCommandRequestInputType() : InputObjectType<DeleteTaxClassCommandRequestInput>
{
    protected override void Configure(IInputObjectTypeDescriptor<DeleteTaxClassCommandRequestInput> descriptor)
    {
        descriptor.Description("Deletes an existing tax class. - Request");

        // ID() makes the field use the GraphQL ID scalar instead of the key's own type.
        descriptor.Field(c => c.Id)
            .ID()
            .Description("The ID of the tax class to delete");
    }
}
