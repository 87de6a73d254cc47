using CYLATRO.Framework.Api.Attributes;
using CYLATRO.WMS.Shipment.Application.Contracts.Packing.Commands;
using CYLATRO.WMS.Shipment.PublicApi.DataTransferObjects.V2.Shipment;
using CYLATRO.WMS.Shipment.PublicApi.GraphQL.V2.Shipment.Mutations;
using CYLATRO.WMS.Shipment.PublicApi.GraphQL.V2.Shipment.Mutations.Inputs;

namespace CYLATRO.WMS.Shipment.PublicApi.GraphQL.V2.Shipment.Mutations;

/// <summary>Shipment-domain GraphQL mutations (ShipOrder).</summary>
[global::HotChocolate.Types.ExtendObjectType(global::HotChocolate.Language.OperationType.Mutation)]
public sealed class ShipmentMutations
{
    /// <param name="mediator">The CQRS mediator.</param>
    /// <param name="mapper">The Mapster mapper.</param>
    /// <param name="request">The optional order shipment, its optional packages and their positions.</param>
    /// <param name="cancellationToken">The token used to cancel the operation.</param>
    /// <returns>The persisted shipment result.</returns>
    [global::HotChocolate.GraphQLName("ShipOrder")]
    [ReleaseStatus("Stable")]
    [global::HotChocolate.Authorization.Authorize(Roles = new[] { "system.all", "inventory.write" })]
    public async global::System.Threading.Tasks.Task<ShipOrderResponse> ShipOrder(
        [global::HotChocolate.Service] global::CYLATRO.Framework.CQRS.Commands.Abstractions.ICommandsMediator mediator,
        [global::HotChocolate.Service] global::MapsterMapper.IMapper mapper,
        ShipOrderCommandRequestInput request,
        global::System.Threading.CancellationToken cancellationToken)
    {
        var command = mapper.Map<ShipOrderCommand>(request);
        var result = await mediator.RunAsync<ShipOrderResult>(command, cancellationToken).ConfigureAwait(false);

        return mapper.Map<ShipOrderResponse>(result);
    }
}
