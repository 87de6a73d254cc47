/*
 * Command handler that loads first to decide between insert and update, then saves the command's
 * model under its shipping method.
 */
using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment;
using CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment.Commands;
using CYLATRO.Wawi.Delivery.Core.FreightShipment.Models;

namespace CYLATRO.Wawi.Delivery.Core.FreightShipment.Handlers;

/// <summary>
/// Stores the settings of the command under its shipping method: a new row when none is stored
/// yet, else the stored row is updated.
/// </summary>
public class SaveFreightShipmentConfigCommandHandler : ICommandHandler<SaveFreightShipmentConfigCommand, bool>
{
    private readonly IFreightShipmentRepository _repository;

    public SaveFreightShipmentConfigCommandHandler(IFreightShipmentRepository repository)
    {
        this._repository = repository;
    }

    public async Task<bool> HandleAsync(SaveFreightShipmentConfigCommand command, CancellationToken cancellationToken)
    {
        // Only whether a row exists matters here; the loaded values are discarded and replaced by
        // those of the command's model.
        var stored = await this._repository.LoadAsync(command.ShippingMethodId, cancellationToken: cancellationToken).ConfigureAwait(false);
        // stored == null sets IsNew. No row gives IsNew true and an INSERT; an existing row gives
        // false and an UPDATE. The load and the save each open their own connection.
        var entity = new FreightShipmentConfigEntity(command.ShippingMethodId, stored == null)
        {
            Note = command.Model.Note,
            Product = command.Model.Product,
            AdditionalServices = command.Model.AdditionalServices,
        };
        await this._repository.SaveAsync(entity, cancellationToken: cancellationToken).ConfigureAwait(false);
        return true;
    }
}
