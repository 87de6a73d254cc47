/*
 * Wires the freight-shipment feature into the container when the module is configured: the CQRS
 * infrastructure first, then the dialog service, the repository and three handlers.
 */
using CYLATRO.Framework.CQRS;
using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Delivery.Core.ApplicationServices;
using CYLATRO.Wawi.Delivery.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment;
using CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment.Commands;
using CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment.Queries;
using CYLATRO.Wawi.Delivery.Core.FreightShipment;
using CYLATRO.Wawi.Delivery.Core.FreightShipment.Handlers;

namespace CYLATRO.Wawi.Delivery;

/// <summary>
/// Registers the freight-shipment dialog service, the repository and the handlers that the
/// command and query mediators hand the freight-shipment commands and query to.
/// </summary>
public class DeliveryModule : ModuleBase
{
    public override void Configure(ITypeRegistrar typeRegistrar)
    {
        // AddCQRS registers the CQRS infrastructure through which the handlers below are resolved.
        typeRegistrar.AddCQRS();
        typeRegistrar.RegisterTypeInstance<IFreightShipmentUiService, FreightShipmentUiService>();
        typeRegistrar.RegisterTypeInstance<IFreightShipmentRepository, FreightShipmentRepository>();
        // Each handler is registered under the closed generic interface with its exact command or
        // query type and result type. Changing a handler's result type needs the matching change
        // here, or the mediator finds no handler.
        typeRegistrar.RegisterType<ICommandHandler<SaveFreightShipmentConfigCommand, bool>, SaveFreightShipmentConfigCommandHandler>();
        typeRegistrar.RegisterType<ICommandHandler<DeleteFreightShipmentConfigCommand, bool>, DeleteFreightShipmentConfigCommandHandler>();
        typeRegistrar.RegisterType<IQueryHandler<GetFreightShipmentConfigQuery, IFreightShipmentConfigEntity>, GetFreightShipmentConfigQueryHandler>();
    }
}
