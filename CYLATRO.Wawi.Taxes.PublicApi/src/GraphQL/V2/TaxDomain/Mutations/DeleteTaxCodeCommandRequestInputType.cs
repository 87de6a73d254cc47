/*
 * Defines the GraphQL input type for deleting a tax code. Its only configured field is Id, which
 * is exposed as a GraphQL ID, and the descriptions are shown to clients in the schema.
 */
using HotChocolate.Types;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Mutations.Inputs;

namespace CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Mutations;

internal sealed class DeleteTaxCodeCommandRequestInputType : InputObjectType<DeleteTaxCodeCommandRequestInput>
{
	protected override void Configure(IInputObjectTypeDescriptor<DeleteTaxCodeCommandRequestInput> descriptor)
	{
		descriptor.Description("Deletes an existing tax code. - Request");

		descriptor.Field(o => o.Id)
			.ID()
			.Description("The ID of the tax code to delete");
	}
}
