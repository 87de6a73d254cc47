using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Framework.CQRS.Queries.Abstractions;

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
        => IsHandlerRegistered(module, commandType, typeof(ICommandHandler<>), typeof(ICommandHandler<,>));

    /// <summary>
    /// Returns <c>True</c> when a query handler for <paramref name="queryType"/> is registered in the services the
    /// module was configured with.
    /// </summary>
    public static bool IsQueryHandlerRegistered(IApiModule module, Type queryType)
        => IsHandlerRegistered(module, queryType, typeof(IQueryHandler<,>));

    private static bool IsHandlerRegistered(IApiModule module, Type requestType, params Type[] handlerTypes)
    {
        ArgumentNullException.ThrowIfNull(module);
        ArgumentNullException.ThrowIfNull(requestType);

        if (module is not ApiModuleBase { Services: { } services })
        {
            return false;
        }

        return services.Any(descriptor => descriptor.ServiceType.IsGenericType
            && handlerTypes.Contains(descriptor.ServiceType.GetGenericTypeDefinition())
            && descriptor.ServiceType.GetGenericArguments()[0] == requestType);
    }
}
