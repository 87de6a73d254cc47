using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Wawi.Delivery.Core.ApplicationServices;
using CYLATRO.Wawi.Delivery.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment;
using CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment.Commands;
using CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment.Queries;
using CYLATRO.Wawi.Delivery.Core.FreightShipment;
using CYLATRO.Wawi.Delivery.Core.FreightShipment.Handlers;
using Microsoft.Extensions.DependencyInjection;

namespace CYLATRO.Wawi.Delivery;

public static class DeliveryServiceCollectionExtensions
{
    /// <summary>
    /// Registers the freight-shipment dialog service, the repository and the handlers that the
    /// command and query mediators (AddCQRS) hand the freight-shipment commands and query to.
    /// </summary>
    public static IServiceCollection AddDelivery(this IServiceCollection services)
    {
        services.AddSingleton<IFreightShipmentUiService, FreightShipmentUiService>();
        services.AddSingleton<IFreightShipmentRepository, FreightShipmentRepository>();
        services.AddTransient<ICommandHandler<SaveFreightShipmentConfigCommand, bool>, SaveFreightShipmentConfigCommandHandler>();
        services.AddTransient<ICommandHandler<DeleteFreightShipmentConfigCommand, bool>, DeleteFreightShipmentConfigCommandHandler>();
        services.AddTransient<IQueryHandler<GetFreightShipmentConfigQuery, IFreightShipmentConfigEntity>, GetFreightShipmentConfigQueryHandler>();
        return services;
    }
}
