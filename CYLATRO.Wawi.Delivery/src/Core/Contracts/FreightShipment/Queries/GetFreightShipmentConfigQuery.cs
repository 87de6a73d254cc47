/*
 * Query for the freight shipment configuration of one shipping method key, which is fixed by the
 * constructor.
 */
using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment.Queries;

public class GetFreightShipmentConfigQuery : IQuery<IFreightShipmentConfigEntity>
{
    public GetFreightShipmentConfigQuery(VersandartKey shippingMethodId)
    {
        this.ShippingMethodId = shippingMethodId;
    }

    public VersandartKey ShippingMethodId { get; }
}
