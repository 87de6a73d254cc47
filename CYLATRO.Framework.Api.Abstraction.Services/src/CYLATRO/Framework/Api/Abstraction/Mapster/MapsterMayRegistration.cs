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
    /// Maps <c>May&lt;TSource&gt;</c> to <c>May&lt;TDestination&gt;</c> (a value is mapped and wrapped again, no
    /// value stays no value), a plain value to <c>May&lt;TDestination&gt;</c> (null gives no value) and
    /// <c>May&lt;TSource&gt;</c> to a plain value (no value gives the default).
    /// </summary>
    public static TypeAdapterConfig AddMayConverters(this TypeAdapterConfig config)
    {
        ArgumentNullException.ThrowIfNull(config);

        AddRule(config, (source, destination) => IsMay(source) && IsMay(destination), nameof(ConvertMay));
        AddRule(config, (source, destination) => !IsMay(source) && !IsOptional(source) && IsMay(destination), nameof(ConvertToMay));
        AddRule(config, (source, destination) => IsMay(source) && !IsMay(destination), nameof(ConvertFromMay));

        return config;
    }

    internal static bool IsMay(Type type)
        => type.IsGenericType && type.GetGenericTypeDefinition() == typeof(May<>);

    internal static bool IsOptional(Type type)
        => type.IsGenericType && type.GetGenericTypeDefinition() == typeof(HotChocolate.Optional<>);

    private static void AddRule(TypeAdapterConfig config, Func<Type, Type, bool> applies, string converterName)
        => config.Rules.Add(new TypeAdapterRule
        {
            Priority = arg => applies(arg.SourceType, arg.DestinationType) ? 100 : null,
            Settings = new TypeAdapterSettings
            {
                ConverterFactory = arg => CreateConverter(converterName, arg),
            },
        });

    /// <summary>The value type of a May or an Optional; other types stand for themselves.</summary>
    private static Type ValueType(Type type)
        => IsMay(type) || IsOptional(type) ? type.GetGenericArguments()[0] : type;

    /// <summary>
    /// Builds <c>source =&gt; method&lt;TSourceValue, TDestinationValue&gt;(source, config)</c> for a converter of
    /// this class or of the caller's class.
    /// </summary>
    internal static LambdaExpression CreateConverter(string methodName, CompileArgument arg, Type? declaringType = null)
    {
        var source = Expression.Parameter(arg.SourceType, "source");
        var method = (declaringType ?? typeof(MapsterMayRegistration))
            .GetMethod(methodName, BindingFlags.NonPublic | BindingFlags.Static)!
            .MakeGenericMethod(ValueType(arg.SourceType), ValueType(arg.DestinationType));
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

    private static May<TDestination> ConvertToMay<TSource, TDestination>(TSource source, TypeAdapterConfig config)
        => source is null ? May<TDestination>.NoValue : new May<TDestination>(MapValue<TSource, TDestination>(source, config));

    private static TDestination ConvertFromMay<TSource, TDestination>(May<TSource> source, TypeAdapterConfig config)
        => source.HasValue ? MapValue<TSource, TDestination>(source.Value, config) : default!;
}
