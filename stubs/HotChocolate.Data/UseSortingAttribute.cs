// Stand-in for HotChocolate.Data: [UseSorting<T>] adds an "order" argument and applies it to the resolver's query.
using System.Linq.Expressions;
using System.Reflection;
using HotChocolate.Data.Sorting;
using HotChocolate.Types;
using HotChocolate.Types.Descriptors;

namespace HotChocolate.Data;

/// <summary>
/// Sorts the field's query by the "order" argument, a list of <typeparamref name="TSortType"/>: the first field
/// with OrderBy, the next ones with ThenBy.
/// </summary>
public sealed class UseSortingAttribute<TSortType> : ObjectFieldDescriptorAttribute
    where TSortType : InputObjectType
{
    /// <inheritdoc />
    protected override void OnConfigure(IDescriptorContext context, IObjectFieldDescriptor descriptor, MemberInfo? member)
    {
        descriptor.Argument("order", a => a.Type<ListType<NonNullType<TSortType>>>());
        descriptor.Use(next => async resolverContext =>
        {
            await next(resolverContext).ConfigureAwait(false);
            // Only an IQueryable result is sorted here. An IEnumerable result passes through
            // unsorted, whereas HotChocolate sorts such results too.
            if (resolverContext.Result is IQueryable query
                && resolverContext.ArgumentValue<List<Dictionary<string, object?>>?>("order") is { } order)
            {
                resolverContext.Result = Apply(query, order);
            }
        });
    }

    internal static IQueryable Apply(IQueryable query, IEnumerable<IEnumerable<KeyValuePair<string, object?>>> order)
    {
        var ordered = false;
        foreach (var (fieldName, direction) in order.SelectMany(o => o))
        {
            if (direction is null)
            {
                continue;
            }

            var parameter = Expression.Parameter(query.ElementType, "x");
            var property = DataExpressions.Property(query.ElementType, fieldName);
            var descending = string.Equals(direction.ToString(), "DESC", StringComparison.OrdinalIgnoreCase);
            var method = (ordered ? "ThenBy" : "OrderBy") + (descending ? "Descending" : string.Empty);
            query = query.Provider.CreateQuery(Expression.Call(
                typeof(Queryable),
                method,
                [query.ElementType, property.PropertyType],
                query.Expression,
                Expression.Quote(Expression.Lambda(Expression.Property(parameter, property), parameter))));
            ordered = true;
        }

        return query;
    }
}
