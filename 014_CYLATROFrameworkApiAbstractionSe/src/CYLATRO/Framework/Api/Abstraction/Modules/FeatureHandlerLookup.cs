using CYLATRO.Framework.CQRS.Commands.Abstractions;

namespace CYLATRO.Framework.Api.Abstraction.Modules;

/// <summary>
/// Looks up whether the handlers behind a module's features are registered.
/// </summary>
public static class FeatureHandlerLookup
{
    /// <summary>
    /// Returns <c>True</c> when a command handler for <paramref name="commandType"/> is registered in the services
    /// the module was configured with.
    /// </summary>
    public static bool IsCommandHandlerRegistered(IApiModule module, Type commandType)
    {
        ArgumentNullException.ThrowIfNull(module);
        ArgumentNullException.ThrowIfNull(commandType);

        if (module is not ApiModuleBase { Services: { } services })
        {
            return false;
        }

        return services.Any(descriptor => descriptor.ServiceType.IsGenericType
            && (descriptor.ServiceType.GetGenericTypeDefinition() == typeof(ICommandHandler<>)
                || descriptor.ServiceType.GetGenericTypeDefinition() == typeof(ICommandHandler<,>))
            && descriptor.ServiceType.GetGenericArguments()[0] == commandType);
    }
}
