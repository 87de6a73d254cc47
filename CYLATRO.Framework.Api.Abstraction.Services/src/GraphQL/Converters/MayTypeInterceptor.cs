/*
 * Replaces May<T> with T on output fields, their arguments and input object fields, using a
 * nullable T for value types, so the schema shows the inner type. Arguments also get a
 * MayInputFormatter, which wraps the incoming value back into May<T>. ProcessDefinition runs
 * before dependency registration and before completion, skipping introspection types. Once
 * unwrapped, a field is no longer a May, so the second pass leaves it alone. IsMayType is also
 * used by KeyTypeInterceptor and MayConverterTypeProvider.
 */
using HotChocolate.Configuration;
using HotChocolate.Types;
using HotChocolate.Types.Descriptors;
using HotChocolate.Types.Descriptors.Configurations;

using CYLATRO.Shared.Patterns.Maybe;

namespace CYLATRO.Framework.Api.Abstraction.Services.GraphQL.Converters;

/// <summary>
/// <see cref="TypeInterceptor"/> to change MayType of fields to the type of its value and create type converter.
/// </summary>
internal sealed class MayTypeInterceptor : TypeInterceptor
{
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
    /// Handles the same definition kinds as KeyTypeInterceptor's ProcessDefinition, and other
    /// definitions pass through untouched.
    /// </summary>
    private static void ProcessDefinition(IDescriptorContext context, TypeSystemConfiguration? definition)
    {
        switch (definition)
        {
            case ObjectTypeConfiguration objectTypeConfiguration:
                {
                    foreach (var fieldConfiguration in objectTypeConfiguration.Fields)
                    {
                        UnwrapMayType(context, fieldConfiguration);

                        foreach (var argument in fieldConfiguration.Arguments)
                        {
                            UnwrapMayType(context, argument);
                        }
                    }

                    break;
                }
            case InputObjectTypeConfiguration inputObjectTypeConfiguration:
                {
                    foreach (var inputFieldConfiguration in inputObjectTypeConfiguration.Fields)
                    {
                        UnwrapMayType(context, inputFieldConfiguration);
                    }

                    break;
                }
        }
    }

    private static void UnwrapMayType(IDescriptorContext context, FieldConfiguration field)
    {
        // Only ExtendedTypeReference fields are checked, so types given as syntax or schema
        // references are not unwrapped.
        if (field.Type is ExtendedTypeReference referenceType && IsMayType(referenceType.Type.Type))
        {
            var mayType  = referenceType.Type.Type;
            var innerType = GetInnerType(mayType);

            var innerTypeExtended =
                context.TypeInspector.GetType(innerType);

            field.Type = TypeReference.Create(innerTypeExtended,
                field.Type.Context);

            // Only arguments get a formatter, while output and input object fields get just the
            // type change.
            if (field is ArgumentConfiguration argumentConfiguration)
            {
                argumentConfiguration.Formatters.Add(new MayInputFormatter(mayType));
            }
        }
    }

    /// <summary>
    /// Example: May&lt;int&gt; gives int?, May&lt;int?&gt; stays int?, and May&lt;string&gt; gives
    /// string. A type that is not a May throws.
    /// </summary>
    private static Type GetInnerType(Type type)
    {
        if (!IsMayType(type))
        {
            throw new ArgumentException("The given type is not a May<T> type.", nameof(type));
        }

        var innerType = type.GetGenericArguments()[0];
        if (innerType.IsValueType && Nullable.GetUnderlyingType(innerType) is null)
        {
            // make the value type nullable so we distinct between empty = null and not set.
            innerType = typeof(Nullable<>).MakeGenericType(innerType);
        }

        return innerType;
    }

    public static bool IsMayType(Type type)
    {
        return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(May<>);
    }

    /// <summary>
    /// Holds the closed May&lt;T&gt; type chosen when the schema is built, so each argument value
    /// can be rebuilt into it.
    /// </summary>
    private sealed class MayInputFormatter : IInputValueFormatter
    {
        private readonly Type _mayType;

        public MayInputFormatter(Type mayType)
        {
            _mayType = mayType;
        }

        public object? Format(object? originalValue)
        {
            // A null input yields a May<T> built with no argument rather than one wrapping null.
            // Any other value goes through the one-argument constructor via ConvertToMayValue.
            if (originalValue is null)
            {
                return Activator.CreateInstance(_mayType);
            }

            return MayConverterTypeProvider.ConvertToMayValue(_mayType, originalValue);
        }
    }
}
