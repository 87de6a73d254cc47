/*
 * Supplies HotChocolate type converters between identity keys and strings, using an
 * ISimpleIdentityKeyConverter resolved once from the service provider. TryCreateConverter checks
 * four source and target pairs in order: key to string, string to key, string to a May of a key,
 * and a list of strings to a May of a list of keys. The May cases use MayConverterTypeProvider to
 * test and wrap the target type. A pair that matches none of these is declined, so other providers
 * can handle it.
 */
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using CYLATRO.Keys;
using CYLATRO.Shared.Extensions;
using HotChocolate.Utilities;
using Microsoft.Extensions.DependencyInjection;

namespace CYLATRO.Framework.Api.Abstraction.Services.GraphQL.Converters;

internal class KeyConverterTypeProvider : IChangeTypeProvider
{
    #region Fields

    private readonly ISimpleIdentityKeyConverter _keyConverter;

    #endregion Fields

    public KeyConverterTypeProvider(IServiceProvider serviceProvider)
    {
        _keyConverter = serviceProvider.GetRequiredService<ISimpleIdentityKeyConverter>();
    }

    #region Methods

    /// <summary>
    /// True for any generic IEnumerable with exactly one type argument, such as List&lt;string&gt;.
    /// A plain string is excluded because it is not generic, and a two-argument dictionary is
    /// excluded by the count.
    /// </summary>
    private static bool IsList(Type type)
        => type.IsGenericType
           && typeof(IEnumerable).IsAssignableFrom(type)
           && type.GetGenericArguments().Length == 1;

    /// <inheritdoc />
    public bool TryCreateConverter(Type source, Type target, ChangeTypeProvider root, [NotNullWhen(true)] out ChangeType? converter)
    {
        // IsAssignableTo lets any concrete key type match as the source, while the target must be
        // exactly string.
        if (source.IsAssignableTo(typeof(ISimpleIdentityKey)) && target == typeof(string))
        {
            converter = input =>
                        {
                            if (input is ISimpleIdentityKey key)
                            {
                                var result = _keyConverter.GetBaseGuidValue(key);
                                // A key without a base Guid value converts to null instead of a
                                // string.
                                if (!result.HasValue)
                                {
                                    return null;
                                }

                                return result.Value.ToString();
                            }

                            // Input that is not a key, such as null, falls back to whatever
                            // CreateDefault gives for the source type.
                            return source.CreateDefault();
                        };

            return true;
        }

        if (target.IsAssignableTo(typeof(ISimpleIdentityKey)) && source == typeof(string))
        {
            // The requested target type is passed on, so the key converter builds that concrete
            // key type.
            converter = input => _keyConverter.CreateKey(input, target);
            return true;
        }

        if (MayConverterTypeProvider.IsMay(target, typeof(ISimpleIdentityKey)) && source == typeof(string))
        {
            converter = input =>
                        {
                            // The single generic argument of the May target is the key type to
                            // create. It is read each time the converter runs.
                            var valueType = target.GetGenericArguments().Single();
                            var key = _keyConverter.CreateKey(input, valueType);
                            return MayConverterTypeProvider.ConvertToMayValue(target, key);
                        };

            return true;
        }

        if (IsList(source) && source.GetGenericArguments().Single() == typeof(string) && MayConverterTypeProvider.IsMay(target, typeof(IEnumerable)))
        {
            // Unwraps two levels of the target. For May<List<TKey>> this goes to List<TKey> and
            // then to TKey.
            var valueType = target.GenericTypeArguments.Single().GenericTypeArguments.Single();
            // If the element type is not a key, this branch is skipped and the method falls
            // through to returning false.
            if (valueType.IsAssignableTo(typeof(ISimpleIdentityKey)))
            {
                converter = input =>
                            {
                                if (input is IEnumerable inEnum)
                                {
                                    // The list is built through reflection as List<valueType>, so
                                    // the May wrapper receives a correctly typed list rather than
                                    // a list of objects.
                                    var viewModelList = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(valueType))!;
                                    foreach (var val in inEnum.Cast<string>())
                                    {
                                        var key = _keyConverter.CreateKey(val, valueType)!;
                                        viewModelList.Add(key);
                                    }

                                    return MayConverterTypeProvider.ConvertToMayValue(target, viewModelList);
                                }
                                
                                // Input that is not enumerable, such as null, converts to null.
                                return null;
                            };

                return true;
            }
        }

        // Declining here leaves the source and target pair to the other registered change-type
        // providers.
        converter = null;

        return false;
    }

    #endregion Methods
}
