using CYLATRO.Framework.Api.Abstraction.Mapster;
using CYLATRO.Shared.Patterns.Maybe;
using HotChocolate;
using Mapster;

namespace CYLATRO.Framework.Core.Mapster;

/// <summary>
/// Mapster converters from GraphQL's <see cref="Optional{T}"/> to <see cref="May{T}"/>.
/// </summary>
public static class MapsterOptionalRegistration
{
    /// <summary>
    /// Maps <c>Optional&lt;TSource&gt;</c> to <c>May&lt;TDestination&gt;</c>: a given non-null value is mapped and
    /// wrapped, an omitted or null one gives no value.
    /// </summary>
    public static TypeAdapterConfig AddOptionalConverters(this TypeAdapterConfig config)
    {
        ArgumentNullException.ThrowIfNull(config);

        config.Rules.Add(new TypeAdapterRule
        {
            Priority = arg => MapsterMayRegistration.IsOptional(arg.SourceType) && MapsterMayRegistration.IsMay(arg.DestinationType) ? 100 : null,
            Settings = new TypeAdapterSettings
            {
                ConverterFactory = arg => MapsterMayRegistration.CreateConverter(nameof(ConvertOptional), arg, typeof(MapsterOptionalRegistration)),
            },
        });

        return config;
    }

    private static May<TDestination> ConvertOptional<TSource, TDestination>(Optional<TSource> source, TypeAdapterConfig config)
        => source.HasValue && source.Value is { } value
            ? new May<TDestination>(MapsterMayRegistration.MapValue<TSource, TDestination>(value, config))
            : May<TDestination>.NoValue;
}
