/*
 * Rewrites GraphQL fields, arguments and input fields whose CLR type is an ISimpleIdentityKey, a
 * one-argument generic collection of keys, or a May of either, into ID or [ID]. It also adds a
 * result formatter to output fields that return keys. The same ProcessDefinition runs at two
 * HotChocolate hooks, before dependency registration and before type completion, and each hook
 * skips introspection types. At query time the formatter NullIfKeyHasNoGuid uses an
 * ISimpleIdentityKeyConverter from the request services to turn keys without a GUID into null.
 * May<T> detection comes from MayTypeInterceptor.IsMayType.
 */
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

using HotChocolate.Configuration;
using HotChocolate.Resolvers;
using HotChocolate.Types;
using HotChocolate.Types.Descriptors;
using HotChocolate.Types.Descriptors.Configurations;

using CYLATRO.Keys;

namespace CYLATRO.Framework.Api.Abstraction.Services.GraphQL.Converters;

[ExcludeFromCodeCoverage(Justification = "Exclude HotChocolate related code")]
internal class KeyTypeInterceptor : TypeInterceptor
{
    /// <summary>
    /// The formatter key lets AddKeyWithoutGuidGuard detect an existing guard, so running at both
    /// hooks still adds it only once per field.
    /// </summary>
    private const string KeyWithoutGuidGuardKey = "CYLATRO.Keys.NullIfKeyHasNoGuid";

    public override void OnBeforeRegisterDependencies(ITypeDiscoveryContext discoveryContext,
        TypeSystemConfiguration   definition)
    {
        if (!discoveryContext.IsIntrospectionType)
        {
            ProcessDefinition(discoveryContext.DescriptorContext, definition);
        }

        base.OnBeforeRegisterDependencies(discoveryContext, definition);
    }

    public override void OnBeforeCompleteType(ITypeCompletionContext completionContext,
        TypeSystemConfiguration                definition)
    {
        if (!completionContext.IsIntrospectionType)
        {
            ProcessDefinition(completionContext.DescriptorContext, definition);
        }

        base.OnBeforeCompleteType(completionContext, definition);
    }

    /// <summary>
    /// Output fields get type replacement and the guard. Their arguments and input object fields
    /// only get type replacement, and other definitions are left alone.
    /// </summary>
    private static void ProcessDefinition(IDescriptorContext context, TypeSystemConfiguration? definition)
    {
        switch (definition)
        {
            case ObjectTypeConfiguration objectTypeConfiguration:
                {
                    foreach (var fieldConfiguration in objectTypeConfiguration.Fields)
                    {
                        var replaced = ReplaceKeyType(context, fieldConfiguration);
                        // HasKeyResultType catches key fields whose Type was not replaced in this
                        // pass, for example on the second hook after the first hook already
                        // changed the type to ID.
                        if (replaced || HasKeyResultType(fieldConfiguration))
                        {
                            AddKeyWithoutGuidGuard(fieldConfiguration);
                        }

                        foreach (var argument in fieldConfiguration.Arguments)
                        {
                            ReplaceKeyType(context, argument);
                        }
                    }

                    break;
                }
            case InputObjectTypeConfiguration inputObjectTypeConfiguration:
                {
                    foreach (var inputFieldConfiguration in inputObjectTypeConfiguration.Fields)
                    {
                        ReplaceKeyType(context, inputFieldConfiguration);
                    }

                    break;
                }
        }
    }

    private static bool ReplaceKeyType(IDescriptorContext context, FieldConfiguration field)
    {
        if (field.Type is ExtendedTypeReference referenceType && IsKeyType(referenceType.Type.Type))
        {
            //lookup IdType or [ID] for interface and use it instead of referenceType.Type.Type
            var type     = referenceType.Type.Type;
            var nullable = referenceType.Type.IsNullable;

            // Example: a non-nullable May<K> still becomes a nullable ID.
            if (MayTypeInterceptor.IsMayType(type))
            {
                // unwrap May<T> to nullable T
                type     = type.GetGenericArguments().Single();
                nullable = true;
            }

            // Lists become [ID] when nullable and [ID]! otherwise. The item type is written
            // without "!", so list elements may be null.
            if (IsListType(type))
            {
                // we need to create [ID] with eventually !
                var refString = "[ID]";
                if (!nullable)
                {
                    refString += "!";
                }

                // Parsing with the old reference's context keeps the new reference in the same
                // input or output context as before.
                field.Type = TypeReference.Parse(refString, field.Type.Context);
            }
            else
            {
                var idType = typeof(IdType);
                // A non-nullable key becomes NonNullType<IdType>, shown as ID!, while a nullable
                // key becomes plain ID.
                if (!nullable)
                {
                    idType = typeof(NonNullType<>)
                        .MakeGenericType(idType);
                }

                var idExtendedType = context.TypeInspector.GetType(idType);

                field.Type = TypeReference.Create(idExtendedType, field.Type.Context);
            }

            return true;
        }

        return false;
    }

    /// <summary>
    /// Uses ResultType, or else the property or method type, then strips Nullable, Task&lt;&gt; and
    /// ValueTask&lt;&gt;. For example, Task&lt;List&lt;K&gt;&gt; becomes List&lt;K&gt;, which
    /// IsKeyType accepts through its list branch.
    /// </summary>
    private static bool HasKeyResultType(ObjectFieldConfiguration fieldConfiguration)
    {
        var resultType = fieldConfiguration.ResultType
            ?? fieldConfiguration.Member switch
            {
                PropertyInfo property => property.PropertyType,
                MethodInfo method     => method.ReturnType,
                _                     => null
            };

        if (resultType is null)
        {
            return false;
        }

        var type = Nullable.GetUnderlyingType(resultType) ?? resultType;
        if (type.IsGenericType)
        {
            var genericTypeDefinition = type.GetGenericTypeDefinition();
            if (genericTypeDefinition == typeof(Task<>) || genericTypeDefinition == typeof(ValueTask<>))
            {
                type = type.GetGenericArguments()[0];
                type = Nullable.GetUnderlyingType(type) ?? type;
            }
        }

        return IsKeyType(type);
    }

    private static void AddKeyWithoutGuidGuard(ObjectFieldConfiguration fieldConfiguration)
    {
        if (fieldConfiguration.FormatterConfigurations.Any(formatter =>
                string.Equals(formatter.Key, KeyWithoutGuidGuardKey, StringComparison.Ordinal)))
        {
            return;
        }

        fieldConfiguration.FormatterConfigurations.Add(new ResultFormatterConfiguration(
            NullIfKeyHasNoGuid,
            isRepeatable: false,
            key: KeyWithoutGuidGuardKey));
    }

    /// <summary>
    /// Results pass through unchanged when they are null, when no converter is registered, or when
    /// they are neither keys nor collections.
    /// </summary>
    private static object? NullIfKeyHasNoGuid(IResolverContext context, object? result)
    {
        if (result is null)
        {
            return null;
        }

        if (context.Services.GetService(typeof(ISimpleIdentityKeyConverter)) is not ISimpleIdentityKeyConverter
                retriever)
        {
            return result;
        }

        if (result is ISimpleIdentityKey key)
        {
            // A single key with no base GUID value becomes null.
            return retriever.GetBaseGuidValue(key).HasValue ? result : null;
        }

        // The string check keeps text, which is itself an IEnumerable of chars, out of this
        // branch. Example: [k1 with a GUID, k2 without] returns a new list [k1, null]. If no key
        // is nulled, the original collection object is returned.
        if (result is System.Collections.IEnumerable values && result is not string)
        {
            List<object?> newResult = new();
            var           hasNull   = false;

            foreach (var value in values)
            {
                if (value is ISimpleIdentityKey keyValue)
                {
                    if (!retriever.GetBaseGuidValue(keyValue).HasValue)
                    {
                        newResult.Add(null);
                        hasNull = true;
                        continue;
                    }
                }

                newResult.Add(value);
            }

            return hasNull ? newResult : result;
        }

        return result;
    }  

    /// <summary>
    /// Recurses through list element types and May inner types, so List&lt;May&lt;K&gt;&gt; reaches
    /// K and returns true.
    /// </summary>
    private static bool IsKeyType(Type type)
    {
        if (typeof(ISimpleIdentityKey).IsAssignableFrom(type))
        {
            return true;
        }

        if (IsListType(type))
        {
            var valueType = type.GetGenericArguments().Single();
            return IsKeyType(valueType);
        }

        if (MayTypeInterceptor.IsMayType(type))
        {
            var mayType = type.GetGenericArguments().Single();
            return IsKeyType(mayType);
        }

        return false;
    }

    /// <summary>
    /// Requires a generic type that implements IEnumerable and has exactly one type argument.
    /// List&lt;K&gt; and IEnumerable&lt;K&gt; qualify, but arrays and two-argument types such as
    /// dictionaries do not.
    /// </summary>
    private static bool IsListType(Type type)
    {
        // normally it should be only on IEnumerable, but you never know
        return type.IsGenericType && typeof(System.Collections.IEnumerable).IsAssignableFrom(type)
            && type.GetGenericArguments().Length == 1;
    }
}
