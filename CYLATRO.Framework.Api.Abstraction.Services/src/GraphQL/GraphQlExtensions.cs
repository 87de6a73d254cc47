using Asp.Versioning;
using HotChocolate.Execution.Configuration;
using HotChocolate.Types.Pagination;
using CYLATRO.Framework.Api.Abstraction.GraphQL;
using CYLATRO.Framework.Api.Abstraction.Services.GraphQL.Converters;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace CYLATRO.Framework.Api.Abstraction.Services.GraphQL;

public static class GraphQlExtensions
{

    /// <summary>
    /// Adds versioned GraphQL support for the service collection for multiple Schemas.
    /// </summary>
    /// <param name="services"></param>
    /// <returns></returns>
    public static IGraphQlSchemaVersionRegistrar AddGraphQlSchemaVersioning(this IServiceCollection services) => new GraphQlSchemaVersionRegistrar(services);

    /// <summary>
    /// Adds a type interceptor that allows for the conversion of GraphQL responses into strongly typed values.
    /// </summary>
    /// <param name="builder"></param>
    /// <returns></returns>
    public static IRequestExecutorBuilder AddKeyTypeConverter(this IRequestExecutorBuilder builder)
    {
        ArgumentNullException.ThrowIfNull(builder);

        // TryAdd prevents a second interceptor when this is called more than once.
        builder.TryAddTypeInterceptor<KeyTypeInterceptor>();
        // The provider is built from the service provider, so ISimpleIdentityKeyConverter must be
        // registered there.
        builder.Services.AddTypeConverter(prov => new KeyConverterTypeProvider(prov));

        return builder;
    }

    /// <summary>
    ///     Adds a type interceptor that allows for the conversion of GraphQL responses into strongly typed values.
    /// </summary>
    /// <param name="builder"></param>
    /// <returns></returns>
    public static IRequestExecutorBuilder AddMayTypeConverters(this IRequestExecutorBuilder builder)
    {
        ArgumentNullException.ThrowIfNull(builder);

        builder.TryAddTypeInterceptor<MayTypeInterceptor>();
        builder.Services.AddTypeConverter<MayConverterTypeProvider>();

        return builder;
    }

}
