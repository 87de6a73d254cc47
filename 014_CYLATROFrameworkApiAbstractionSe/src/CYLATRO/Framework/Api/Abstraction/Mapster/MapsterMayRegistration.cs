using System.Linq.Expressions;
using System.Reflection;
using CYLATRO.Shared.Patterns.Maybe;
using Mapster;

namespace CYLATRO.Framework.Api.Abstraction.Mapster;

/// <summary>
/// Mapster converters between <see cref="May{T}"/> values.
/// </summary>
public static class MapsterMayRegistration
{
    /// <summary>
    /// Maps <c>May&lt;TSource&gt;</c> to <c>May&lt;TDestination&gt;</c>: a value is mapped and wrapped again, no
    /// value stays no value.
    /// </summary>
    public static TypeAdapterConfig AddMayConverters(this TypeAdapterConfig config)
    {
        ArgumentNullException.ThrowIfNull(config);

        config.Rules.Add(new TypeAdapterRule
        {
            Priority = arg => IsMay(arg.SourceType) && IsMay(arg.DestinationType) ? 100 : null,
            Settings = new TypeAdapterSettings
            {
                ConverterFactory = arg => CreateConverter(nameof(ConvertMay), arg),
            },
        });

        return config;
    }

    internal static bool IsMay(Type type)
        => type.IsGenericType && type.GetGenericTypeDefinition() == typeof(May<>);

    /// <summary>
    /// Builds <c>source =&gt; method&lt;TSourceValue, TDestinationValue&gt;(source, config)</c> for a converter of
    /// this class or of the caller's class.
    /// </summary>
    internal static LambdaExpression CreateConverter(string methodName, CompileArgument arg, Type? declaringType = null)
    {
        var source = Expression.Parameter(arg.SourceType, "source");
        var method = (declaringType ?? typeof(MapsterMayRegistration))
            .GetMethod(methodName, BindingFlags.NonPublic | BindingFlags.Static)!
            .MakeGenericMethod(arg.SourceType.GetGenericArguments()[0], arg.DestinationType.GetGenericArguments()[0]);
        return Expression.Lambda(Expression.Call(method, source, Expression.Constant(arg.Context.Config)), source);
    }

    /// <summary>
    /// Maps a value on, keeping it as it is when the types agree.
    /// </summary>
    internal static TDestination MapValue<TSource, TDestination>(TSource value, TypeAdapterConfig config)
        => value is TDestination same && typeof(TSource) == typeof(TDestination)
            ? same
            : value.Adapt<TSource, TDestination>(config);

    private static May<TDestination> ConvertMay<TSource, TDestination>(May<TSource> source, TypeAdapterConfig config)
        => source.HasValue ? new May<TDestination>(MapValue<TSource, TDestination>(source.Value, config)) : May<TDestination>.NoValue;
}
