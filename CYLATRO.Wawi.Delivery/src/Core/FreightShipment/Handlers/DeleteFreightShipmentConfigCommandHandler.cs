/*
 * Command handler that deletes the stored freight-shipment row of one shipping method through the
 * repository.
 */
using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment;
using CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment.Commands;

namespace CYLATRO.Wawi.Delivery.Core.FreightShipment.Handlers;

/// <summary>
/// Removes the settings stored for the shipping method of the command.
/// </summary>
public class DeleteFreightShipmentConfigCommandHandler : ICommandHandler<DeleteFreightShipmentConfigCommand, bool>
{
    private readonly IFreightShipmentRepository _repository;

    public DeleteFreightShipmentConfigCommandHandler(IFreightShipmentRepository repository)
    {
        this._repository = repository;
    }

    public async Task<bool> HandleAsync(DeleteFreightShipmentConfigCommand command, CancellationToken cancellationToken)
    {
        // No connection is passed, so the repository opens its own. A method without a row deletes
        // nothing, and the handler still answers true, as it does for every call that does not
        // throw.
        await this._repository.DeleteAsync(command.ShippingMethodId, cancellationToken: cancellationToken).ConfigureAwait(false);
        return true;
    }
}
