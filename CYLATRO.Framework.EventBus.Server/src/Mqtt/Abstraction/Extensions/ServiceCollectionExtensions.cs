/*
 * Registers the file-based host-mode payload storage as a singleton. TryAdd keeps any storage
 * registered earlier, so repeated calls add nothing.
 */
using CYLATRO.Framework.EventBus.Mqtt.Abstraction.Storage;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace CYLATRO.Framework.EventBus.Mqtt.Abstraction.Extensions;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddMessageBrokerHostModePayloadStorage(this IServiceCollection services)
    {
        services.TryAddSingleton<IMessageBrokerHostModePayloadStorage, MessageBrokerHostModePayloadStorage>();
        return services;
    }
}
