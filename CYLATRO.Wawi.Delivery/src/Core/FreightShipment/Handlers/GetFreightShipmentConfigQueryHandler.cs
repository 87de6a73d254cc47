/*
 * Query handler that loads the settings of one shipping method and never answers null.
 */
using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment;
using CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment.Queries;
using CYLATRO.Wawi.Delivery.Core.FreightShipment.Models;

namespace CYLATRO.Wawi.Delivery.Core.FreightShipment.Handlers;

/// <summary>
/// Answers with the stored settings of the shipping method, or with new, empty ones when none are
/// stored.
/// </summary>
public class GetFreightShipmentConfigQueryHandler : IQueryHandler<GetFreightShipmentConfigQuery, IFreightShipmentConfigEntity>
{
    private readonly IFreightShipmentRepository _repository;

    public GetFreightShipmentConfigQueryHandler(IFreightShipmentRepository repository)
    {
        this._repository = repository;
    }

    public async Task<IFreightShipmentConfigEntity> HandleAsync(GetFreightShipmentConfigQuery query, CancellationToken cancellationToken)
    {
        var stored = await this._repository.LoadAsync(query.ShippingMethodId, cancellationToken: cancellationToken).ConfigureAwait(false);
        // For a method without a row, Load gives null and this fallback is returned: an entity
        // with IsNew true and all three texts null. Saving it unchanged through the repository
        // would therefore insert a row.
        return stored ?? new FreightShipmentConfigEntity(query.ShippingMethodId, true);
    }
}
