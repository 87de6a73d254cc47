// Stand-in for HotChocolate.AspNetCore.Authorization: checks roles and policies of [Authorize] for the request's user.
using HotChocolate.Authorization;
using HotChocolate.Resolvers;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using IAspNetCoreAuthorizationService = Microsoft.AspNetCore.Authorization.IAuthorizationService;

namespace HotChocolate.AspNetCore.Authorization;

/// <summary>
/// Allows a field or operation when the user is signed in, holds one of the directive's roles (if any) and meets its
/// policy (if any).
/// </summary>
internal sealed class DefaultAuthorizationHandler : IAuthorizationHandler
{
    /// <inheritdoc />
    public ValueTask<AuthorizeResult> AuthorizeAsync(IMiddlewareContext context, AuthorizeDirective directive, CancellationToken cancellationToken = default)
        => AuthorizeAsync(context.Services, [directive]);

    /// <inheritdoc />
    public ValueTask<AuthorizeResult> AuthorizeAsync(AuthorizationContext context, IReadOnlyList<AuthorizeDirective> directives, CancellationToken cancellationToken = default)
        => AuthorizeAsync(context.Services, directives);

    private static async ValueTask<AuthorizeResult> AuthorizeAsync(IServiceProvider services, IReadOnlyList<AuthorizeDirective> directives)
    {
        var user = services.GetService<IHttpContextAccessor>()?.HttpContext?.User;
        if (user?.Identities.Any(identity => identity.IsAuthenticated) != true)
        {
            return AuthorizeResult.NotAuthenticated;
        }

        foreach (var directive in directives)
        {
            if (directive.Roles is { Count: > 0 } roles && !roles.Any(user.IsInRole))
            {
                return AuthorizeResult.NotAllowed;
            }

            if (directive.Policy is { } policy
                && !(await Microsoft.AspNetCore.Authorization.AuthorizationServiceExtensions.AuthorizeAsync(
                    services.GetRequiredService<IAspNetCoreAuthorizationService>(), user, policy).ConfigureAwait(false)).Succeeded)
            {
                return AuthorizeResult.NotAllowed;
            }
        }

        return AuthorizeResult.Allowed;
    }
}
