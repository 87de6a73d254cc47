// Stand-in for HotChocolate.Data: [UseFiltering<T>] adds a "where" argument and applies it to the resolver's query.
using System.Collections;
using System.Linq.Expressions;
using System.Reflection;
using HotChocolate.Resolvers;
using HotChocolate.Types;
using HotChocolate.Types.Descriptors;
using HotChocolate.Utilities;

namespace HotChocolate.Data;

/// <summary>
/// Filters the field's query with the "where" argument, typed <typeparamref name="TFilterType"/>. The operations
/// of a field are joined with and, as are the fields.
/// </summary>
public sealed class UseFilteringAttribute<TFilterType> : ObjectFieldDescriptorAttribute
    where TFilterType : InputObjectType
{
    /// <inheritdoc />
    protected override void OnConfigure(IDescriptorContext context, IObjectFieldDescriptor descriptor, MemberInfo? member)
    {
        descriptor.Argument("where", a => a.Type<TFilterType>());
        descriptor.Use(next => async resolverContext =>
        {
            await next(resolverContext).ConfigureAwait(false);
            // Only an IQueryable result is filtered here. A list or other IEnumerable result
            // passes through unfiltered, whereas HotChocolate filters such results too.
            if (resolverContext.Result is IQueryable query
                && resolverContext.ArgumentValue<Dictionary<string, object?>?>("where") is { } where)
            {
                resolverContext.Result = Apply(query, where, resolverContext.Service<ITypeConverter>());
            }
        });
    }

    internal static IQueryable Apply(IQueryable query, IEnumerable<KeyValuePair<string, object?>> where, ITypeConverter converter)
    {
        var parameter = Expression.Parameter(query.ElementType, "x");
        Expression? body = null;
        foreach (var (fieldName, operations) in where)
        {
            // A field whose value is not a name-value map is skipped, so a list value such as the
            // and/or combinators give is ignored here. HotChocolate would join those filters
            // instead.
            if (operations is not IEnumerable<KeyValuePair<string, object?>> fieldOperations)
            {
                continue;
            }

            var property = DataExpressions.Property(query.ElementType, fieldName);
            var value = Expression.Property(parameter, property);
            // The input object lists every operation; those not given are null.
            foreach (var (operation, operand) in fieldOperations.Where(o => o.Value is not null))
            {
                // Operands given as null never get this far, so eq: null adds no condition in this
                // stub, while HotChocolate compares the field with null.
                var condition = Condition(operation, value, operand, converter);
                body = body is null ? condition : Expression.AndAlso(body, condition);
            }
        }

        if (body is null)
        {
            return query;
        }

        return query.Provider.CreateQuery(Expression.Call(
            typeof(Queryable),
            nameof(Queryable.Where),
            [query.ElementType],
            query.Expression,
            Expression.Quote(Expression.Lambda(body, parameter))));
    }

    private static Expression Condition(string operation, Expression value, object? operand, ITypeConverter converter)
    {
        var type = value.Type;
        switch (operation)
        {
            case "in":
            case "nin":
                {
                    var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(type))!;
                    foreach (var item in (IEnumerable?)operand ?? Array.Empty<object>())
                    {
                        list.Add(Convert(item, type, converter));
                    }

                    Expression contains = Expression.Call(
                        typeof(Enumerable), nameof(Enumerable.Contains), [type], Expression.Constant(list), value);
                    return operation == "in" ? contains : Expression.Not(contains);
                }
            case "contains":
            case "ncontains":
            case "startsWith":
            case "endsWith":
                {
                    var method = operation switch
                    {
                        "startsWith" => nameof(string.StartsWith),
                        "endsWith" => nameof(string.EndsWith),
                        _ => nameof(string.Contains),
                    };
                    Expression call = Expression.AndAlso(
                        Expression.NotEqual(value, Expression.Constant(null, typeof(string))),
                        Expression.Call(value, typeof(string).GetMethod(method, [typeof(string)])!, Expression.Constant(operand as string ?? string.Empty)));
                    return operation == "ncontains" ? Expression.Not(call) : call;
                }
        }

        var constant = Expression.Constant(Convert(operand, type, converter), type);
        if (operation is "eq" or "neq")
        {
            Expression equal = Expression.Call(typeof(object), nameof(Equals), null,
                Expression.Convert(value, typeof(object)), Expression.Convert(constant, typeof(object)));
            return operation == "eq" ? equal : Expression.Not(equal);
        }

        // gt, gte, lt, lte compare through the type's default comparer, so keys and other IComparable types work.
        var compare = Expression.Call(
            Expression.Property(null, typeof(Comparer<>).MakeGenericType(type), nameof(Comparer<object>.Default)),
            nameof(Comparer<object>.Compare), null, value, constant);
        var zero = Expression.Constant(0);
        return operation switch
        {
            "gt" => Expression.GreaterThan(compare, zero),
            "gte" => Expression.GreaterThanOrEqual(compare, zero),
            "lt" => Expression.LessThan(compare, zero),
            "lte" => Expression.LessThanOrEqual(compare, zero),
            _ => throw new GraphQLException($"The filter operation '{operation}' is not known."),
        };
    }

    private static object? Convert(object? operand, Type type, ITypeConverter converter)
    {
        if (operand is null || type.IsInstanceOfType(operand))
        {
            return operand;
        }

        // Numbers are parsed in the literal's own type (e.g. 1 as int for a decimal field).
        var valueType = System.Nullable.GetUnderlyingType(type) ?? type;
        return operand is IConvertible && (valueType.IsPrimitive || valueType == typeof(decimal))
            ? System.Convert.ChangeType(operand, valueType, System.Globalization.CultureInfo.InvariantCulture)
            : converter.Convert(operand.GetType(), type, operand);
    }
}
