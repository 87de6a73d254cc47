// Stand-in for HotChocolate.AspNetCore.Authorization: switches on the [Authorize] directive, checked by ASP.NET Core.
using HotChocolate.AspNetCore.Authorization;
using HotChocolate.Execution.Configuration;

namespace Microsoft.Extensions.DependencyInjection;

/// <summary>
/// Adds the authorization of the GraphQL [Authorize] directive against the request's user.
/// </summary>
public static class HotChocolateAuthorizeRequestExecutorBuilder
{
    /// <summary>
    /// Adds the [Authorize] directive and its check through ASP.NET Core's user and authorization service.
    /// </summary>
    public static IRequestExecutorBuilder AddAuthorization(this IRequestExecutorBuilder builder)
    {
        ArgumentNullException.ThrowIfNull(builder);
        builder.Services.AddHttpContextAccessor();
        return builder.AddAuthorizationCore().AddAuthorizationHandler<DefaultAuthorizationHandler>();
    }
}
