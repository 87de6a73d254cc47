using System.Linq.Expressions;
using CYLATRO.Keys;
using Mapster;

namespace CYLATRO.Framework.Core.Mapster;

/// <summary>
/// Mapster converters for the typed keys.
/// </summary>
public static class MapsterSimpleIdentityKeyRegistration
{
    /// <summary>
    /// Maps a key to a key of the same (or a base) type by handing the instance on; keys are immutable.
    /// </summary>
    public static TypeAdapterConfig AddSimpleIdentityKeyConverters(this TypeAdapterConfig config)
    {
        ArgumentNullException.ThrowIfNull(config);

        config.Rules.Add(new TypeAdapterRule
        {
            Priority = arg => typeof(ISimpleIdentityKey).IsAssignableFrom(arg.SourceType)
                && typeof(ISimpleIdentityKey).IsAssignableFrom(arg.DestinationType)
                && arg.DestinationType.IsAssignableFrom(arg.SourceType)
                    ? 100
                    : null,
            Settings = new TypeAdapterSettings
            {
                ConverterFactory = arg =>
                {
                    var source = Expression.Parameter(arg.SourceType, "source");
                    return Expression.Lambda(Expression.Convert(source, arg.DestinationType), source);
                },
            },
        });

        return config;
    }
}
