/*
 * Keeps one HotChocolate request executor builder per ApiVersion. The builder is created on first
 * request and handed back unchanged on every later call. Each new builder registers a schema named
 * after the major version, with projections, queryable cursor paging, filtering and sorting.
 * Versions lists every version requested so far.
 */
using System.Globalization;
using Asp.Versioning;
using HotChocolate.AspNetCore;
using HotChocolate.Data;
using HotChocolate.Execution.Configuration;
using HotChocolate.Types.Pagination;
using CYLATRO.Framework.Api.Abstraction.GraphQL;
using Microsoft.Extensions.DependencyInjection;

namespace CYLATRO.Framework.Api.Abstraction.Services.GraphQL;

/// <inheritdoc />
internal class GraphQlSchemaVersionRegistrar : IGraphQlSchemaVersionRegistrar
{
    #region Fields

    private readonly Dictionary<ApiVersion, IRequestExecutorBuilder> _versionedBuilders;

    #endregion Fields

    #region Ctor

    public GraphQlSchemaVersionRegistrar(IServiceCollection serviceCollection)
    {
        _versionedBuilders = [];
        ServiceCollection = serviceCollection;
    }

    #endregion Ctor

    /// <inheritdoc />
    public IServiceCollection ServiceCollection { get; }

    /// <inheritdoc />
    public IReadOnlyCollection<ApiVersion> Versions => _versionedBuilders.Keys;

    /// <inheritdoc />
    /// <exception cref="AggregateException"></exception>
    public IRequestExecutorBuilder Version(ApiVersion apiVersion)
    {
        // Repeated calls for the same version return the cached builder, so callers can keep
        // adding types to one schema.
        if (_versionedBuilders.TryGetValue(apiVersion, out var builder))
        {
            return builder;
        }

        // The schema name uses only the major version and invariant formatting, so version 2.1
        // gives "v2".
        builder = ServiceCollection.AddGraphQLServer(string.Format(CultureInfo.InvariantCulture, "v{0}", apiVersion.MajorVersion))
                                   .AddProjections()
                                   .AddQueryableCursorPagingProvider()
                                   .AddFiltering()
                                   .AddSorting()
                                   .ModifyPagingOptions(options =>
                                                        {
                                                            options.AllowBackwardPagination = true;
                                                            options.IncludeTotalCount = true;
                                                            // Pages hold 200 items unless the client asks for
                                                            // another size, capped at 500. Total counts and
                                                            // backward paging are enabled.
                                                            options.DefaultPageSize = 200;
                                                            options.MaxPageSize = 500;
                                                        });

        _versionedBuilders[apiVersion] = builder;

        return builder;
    }
}
