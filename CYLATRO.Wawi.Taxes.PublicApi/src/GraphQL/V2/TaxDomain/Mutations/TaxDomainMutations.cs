using HotChocolate;
using HotChocolate.Authorization;
using HotChocolate.Language;
using HotChocolate.Types;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Api.Attributes;
using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Commands;
using CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Mutations.Inputs;
using MapsterMapper;

namespace CYLATRO.Wawi.Taxes.PublicApi.GraphQL.V2.TaxDomain.Mutations;

/// <summary>
/// GraphQL mutations for the Taxes bounded context.
/// </summary>
[ExtendObjectType(OperationType.Mutation)]
public sealed class TaxDomainMutations
{
	/// <summary>
	/// Creates a new tax class.
	/// </summary>
	/// <param name="mediator">The command mediator.</param>
	/// <param name="mapper">The object mapper.</param>
	/// <param name="request">The create command request.</param>
	/// <param name="cancellationToken">The cancellation token.</param>
	/// <returns>The created tax class primary key.</returns>
	[GraphQLName("CreateTaxClass")]
	[ReleaseStatus("Stable")]
	[Authorize(Roles = new[] { "system.all", "taxes.write" })]
	public async Task<SteuerklasseKey> CreateTaxClass(
		[Service] ICommandsMediator mediator,
		[Service] IMapper mapper,
		CreateTaxClassCommandRequestInput request,
		CancellationToken cancellationToken)
	{
		// Mapster maps the GraphQL input to the domain command, so input and command property
		// names must stay aligned or fields map to defaults.
		var command = mapper.Map<CreateTaxClassCommand>(request);

		// The mediator returns the new key; it is passed through the mapper once more so the
		// schema exposes the key type declared on the method.
		var result = await mediator.RunAsync<SteuerklasseKey>(command, cancellationToken).ConfigureAwait(false);
		return mapper.Map<SteuerklasseKey>(result);
	}

	/// <summary>
	/// Creates a new tax code.
	/// </summary>
	/// <param name="mediator">The command mediator.</param>
	/// <param name="mapper">The object mapper.</param>
	/// <param name="request">The create command request.</param>
	/// <param name="cancellationToken">The cancellation token.</param>
	/// <returns>The created tax code primary key.</returns>
	[GraphQLName("CreateTaxCode")]
	[ReleaseStatus("Stable")]
	[Authorize(Roles = new[] { "system.all", "taxes.write" })]
	public async Task<SteuerschluesselKey> CreateTaxCode(
		[Service] ICommandsMediator mediator,
		[Service] IMapper mapper,
		CreateTaxCodeCommandRequestInput request,
		CancellationToken cancellationToken)
	{
		// Same flow as CreateTaxClass: map input to command, run it, map the returned key.
		var command = mapper.Map<CreateTaxCodeCommand>(request);

		var result = await mediator.RunAsync<SteuerschluesselKey>(command, cancellationToken).ConfigureAwait(false);
		return mapper.Map<SteuerschluesselKey>(result);
	}

	/// <summary>
	/// Deletes an existing tax class.
	/// </summary>
	/// <param name="mediator">The command mediator.</param>
	/// <param name="mapper">The object mapper.</param>
	/// <param name="request">The delete command request.</param>
	/// <param name="cancellationToken">The cancellation token.</param>
	/// <returns>True if the tax class was successfully deleted.</returns>
	[GraphQLName("DeleteTaxClass")]
	[ReleaseStatus("Stable")]
	[Authorize(Roles = new[] { "system.all", "taxes.write" })]
	public async Task<bool> DeleteTaxClass(
		[Service] ICommandsMediator mediator,
		[Service] IMapper mapper,
		DeleteTaxClassCommandRequestInput request,
		CancellationToken cancellationToken)
	{
		// Errors from the command propagate as GraphQL errors, so the true result is only reached
		// when the command completes without throwing.
		var command = mapper.Map<DeleteTaxClassCommand>(request);

		// The non-generic RunAsync is used because delete returns nothing to the client beyond
		// success.
		await mediator.RunAsync(command, cancellationToken).ConfigureAwait(false);
		return true;
	}

	/// <summary>
	/// Deletes an existing tax code.
	/// </summary>
	/// <param name="mediator">The command mediator.</param>
	/// <param name="mapper">The object mapper.</param>
	/// <param name="request">The delete command request.</param>
	/// <param name="cancellationToken">The cancellation token.</param>
	/// <returns>True if the tax code was successfully deleted.</returns>
	[GraphQLName("DeleteTaxCode")]
	[ReleaseStatus("Stable")]
	[Authorize(Roles = new[] { "system.all", "taxes.write" })]
	public async Task<bool> DeleteTaxCode(
		[Service] ICommandsMediator mediator,
		[Service] IMapper mapper,
		DeleteTaxCodeCommandRequestInput request,
		CancellationToken cancellationToken)
	{
		// Same pattern as DeleteTaxClass; true is returned only after the command completes.
		var command = mapper.Map<DeleteTaxCodeCommand>(request);

		await mediator.RunAsync(command, cancellationToken).ConfigureAwait(false);
		return true;
	}

	/// <summary>
	/// Updates an existing tax class.
	/// </summary>
	/// <param name="mediator">The command mediator.</param>
	/// <param name="mapper">The object mapper.</param>
	/// <param name="request">The update command request.</param>
	/// <param name="cancellationToken">The cancellation token.</param>
	/// <returns>True if the tax class was successfully updated.</returns>
	[GraphQLName("UpdateTaxClass")]
	[ReleaseStatus("Stable")]
	[Authorize(Roles = new[] { "system.all", "taxes.write" })]
	public async Task<bool> UpdateTaxClass(
		[Service] ICommandsMediator mediator,
		[Service] IMapper mapper,
		UpdateTaxClassCommandRequestInput request,
		CancellationToken cancellationToken)
	{
		// Update commands return no value, so success is reported as a constant true once RunAsync
		// returns.
		var command = mapper.Map<UpdateTaxClassCommand>(request);

		await mediator.RunAsync(command, cancellationToken).ConfigureAwait(false);
		return true;
	}

	/// <summary>
	/// Updates an existing tax code.
	/// </summary>
	/// <param name="mediator">The command mediator.</param>
	/// <param name="mapper">The object mapper.</param>
	/// <param name="request">The update command request.</param>
	/// <param name="cancellationToken">The cancellation token.</param>
	/// <returns>True if the tax code was successfully updated.</returns>
	[GraphQLName("UpdateTaxCode")]
	[ReleaseStatus("Stable")]
	[Authorize(Roles = new[] { "system.all", "taxes.write" })]
	public async Task<bool> UpdateTaxCode(
		[Service] ICommandsMediator mediator,
		[Service] IMapper mapper,
		UpdateTaxCodeCommandRequestInput request,
		CancellationToken cancellationToken)
	{
		// Same update pattern as UpdateTaxClass.
		var command = mapper.Map<UpdateTaxCodeCommand>(request);

		await mediator.RunAsync(command, cancellationToken).ConfigureAwait(false);
		return true;
	}

	/// <summary>
	/// Batch saves the entire tax configuration.
	/// </summary>
	/// <param name="mediator">The command mediator.</param>
	/// <param name="mapper">The object mapper.</param>
	/// <param name="request">The batch save request containing the full desired state.</param>
	/// <param name="cancellationToken">The cancellation token.</param>
	/// <returns>True if the configuration was successfully saved.</returns>
	[GraphQLName("SaveTaxConfiguration")]
	[ReleaseStatus("Stable")]
	[Authorize(Roles = new[] { "system.all", "taxes.write" })]
	public async Task<bool> SaveTaxConfiguration(
		[Service] ICommandsMediator mediator,
		[Service] IMapper mapper,
		SaveTaxConfigurationCommandRequestInput request,
		CancellationToken cancellationToken)
	{
		// The whole nested zone, rate, country and assignment tree is mapped into one command, so
		// each nested input type needs a matching command type for Mapster.
		var command = mapper.Map<SaveTaxConfigurationCommand>(request);

		// The diff against stored state and the create, update and delete work all run inside this
		// single command.
		await mediator.RunAsync(command, cancellationToken).ConfigureAwait(false);
		return true;
	}
}
