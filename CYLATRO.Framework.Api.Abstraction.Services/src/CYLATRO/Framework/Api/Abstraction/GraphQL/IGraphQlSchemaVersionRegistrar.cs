using Asp.Versioning;
using HotChocolate.Execution.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace CYLATRO.Framework.Api.Abstraction.GraphQL;

/// <summary>
/// Holds one GraphQL schema per API version.
/// </summary>
public interface IGraphQlSchemaVersionRegistrar
{
    /// <summary>
    /// Gets the service collection the schemas are registered in.
    /// </summary>
    IServiceCollection ServiceCollection { get; }

    /// <summary>
    /// Gets the versions that have a schema.
    /// </summary>
    IReadOnlyCollection<ApiVersion> Versions { get; }

    /// <summary>
    /// Returns the schema builder of the version, creating it when first asked.
    /// </summary>
    IRequestExecutorBuilder Version(ApiVersion apiVersion);
}
