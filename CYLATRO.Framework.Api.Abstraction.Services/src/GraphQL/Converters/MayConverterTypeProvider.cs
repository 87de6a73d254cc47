using System.Diagnostics.CodeAnalysis;

using HotChocolate.Utilities;

using CYLATRO.Shared.Patterns.Maybe;

namespace CYLATRO.Framework.Api.Abstraction.Services.GraphQL.Converters;

/// <summary>
/// <see cref="IChangeTypeProvider"/> to create converter from given types to May types.
/// </summary>
internal class MayConverterTypeProvider : IChangeTypeProvider
{
    /// <summary>
    /// True only for May&lt;T&gt; whose T, with any Nullable unwrapped, is mayOfType or derives
    /// from it. For example, May&lt;int?&gt; matches int and May&lt;ArtikelKey&gt; matches ISimpleIdentityKey.
    /// </summary>
    public static bool IsMay(Type mayType, Type mayOfType)
    {
        if (!mayType.IsGenericType || mayType.GetGenericTypeDefinition() != typeof(May<>))
        {
            return false;
        }

        var innerType = mayType.GetGenericArguments().Single();

        var nullableType = Nullable.GetUnderlyingType(innerType);
        if (nullableType != null)
        {
            // we always box value types into nullable wrappers so if May<Nullable<int>>, we look for int.
            innerType = nullableType;
        }

        return mayOfType.IsAssignableFrom(innerType);
    }

    private static bool CanHold(Type mayType, Type valueType)
    {
        var innerType = mayType.GetGenericArguments().Single();
        return (Nullable.GetUnderlyingType(innerType) ?? innerType).IsAssignableFrom(valueType);
    }

    public static object? ConvertToMayValue(Type mayType, object? input)
    {
        // Relies on May<T> having a constructor that takes the value. Passing a null input calls
        // it with null.
        return Activator.CreateInstance(mayType, input);
    }

    /// <inheritdoc />
    public bool TryCreateConverter(
        Type                                  source,
        Type                                  target,
        ChangeTypeProvider                    root,
        [NotNullWhen(true)] out ChangeType? converter)
    {
        // A May also takes a source that its value type can hold, so a derived type converts to a
        // May of its base.
        if (IsMay(target, source) || (MayTypeInterceptor.IsMayType(target) && CanHold(target, source)))
        {
            // The target type is captured, so each converter creates exactly that May type.
            converter = input => ConvertToMayValue(target, input);
            return true;
        }

        converter = null;
        return false;
    }
}
