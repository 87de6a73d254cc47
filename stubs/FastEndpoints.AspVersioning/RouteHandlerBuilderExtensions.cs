// Stand-in for FastEndpoints.AspVersioning: joins an endpoint to a named version set.
using Asp.Versioning;
using Asp.Versioning.Builder;
using Microsoft.AspNetCore.Builder;

namespace FastEndpoints.AspVersioning;

/// <summary>
/// Extension methods for the route handler builder of an endpoint.
/// </summary>
public static class RouteHandlerBuilderExtensions
{
    /// <summary>
    /// Adds the endpoint to the version set created with <see cref="VersionSets.CreateApi"/>.
    /// </summary>
    public static RouteHandlerBuilder WithVersionSet(this RouteHandlerBuilder builder, string name)
        => builder.WithApiVersionSet(VersionSets.Get(name));

    /// <summary>
    /// Maps the endpoint to the API version of its version set.
    /// </summary>
    public static RouteHandlerBuilder MapToApiVersion(this RouteHandlerBuilder builder, ApiVersion apiVersion)
        => IEndpointConventionBuilderExtensions.MapToApiVersion(builder, apiVersion);

    /// <summary>
    /// Maps the endpoint to the API version (major, and minor where given) of its version set.
    /// </summary>
    public static RouteHandlerBuilder MapToApiVersion(this RouteHandlerBuilder builder, int majorVersion, int? minorVersion = null)
        => builder.MapToApiVersion(new ApiVersion(majorVersion, minorVersion));
}
