/*
 * Describes the top-level GraphQL input for the batch tax configuration save. It carries the full
 * list of tax zones and an optional idempotency key, and its schema descriptions tell clients that
 * the request replaces the stored state.
 */
using HotChocolate.Types;
using CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Mutations.Inputs;

namespace CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Mutations;

internal sealed class SaveTaxConfigurationCommandRequestInputType : InputObjectType<SaveTaxConfigurationCommandRequestInput>
{
	protected override void Configure(IInputObjectTypeDescriptor<SaveTaxConfigurationCommandRequestInput> descriptor)
	{
		descriptor.Description("Batch saves the entire tax configuration in a single transaction. Zones with an Id are updated, zones without an Id are created, and zones in the database but not in the list are deleted. - Request");

		// Because the description promises full-state semantics, a client that sends only the
		// zones it changed is told that any zones it leaves out are deleted.
		descriptor.Field(o => o.TaxZones)
			.Description("The complete list of tax zones representing the desired state. The system will diff this against the current database state and derive create, update, and delete operations.");

		descriptor.Field(o => o.IdempotencyKey)
			.Description("Client-supplied idempotency key. When provided, a repeated request with the same key and payload replays the original result instead of re-executing the mutation.");
	}
}
