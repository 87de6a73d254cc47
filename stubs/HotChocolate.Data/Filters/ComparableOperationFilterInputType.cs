// Stand-in for HotChocolate.Data: the operations on a comparable value (eq, neq, in, nin, gt, gte, lt, lte).
using HotChocolate.Types;

namespace HotChocolate.Data.Filters;

/// <summary>
/// The filter operations on a comparable value of type <typeparamref name="T"/>.
/// </summary>
public class ComparableOperationFilterInputType<T> : InputObjectType
{
    /// <inheritdoc />
    protected override void Configure(IInputObjectTypeDescriptor descriptor)
    {
        var type = typeof(T).IsValueType && Nullable.GetUnderlyingType(typeof(T)) is null
            ? typeof(Nullable<>).MakeGenericType(typeof(T))
            : typeof(T);
        descriptor.Name("ComparableOperationFilterInput" + typeof(T).Name);
        foreach (var operation in new[] { "eq", "neq", "gt", "gte", "lt", "lte" })
        {
            descriptor.Field(operation).Type(type);
        }

        descriptor.Field("in").Type(typeof(List<>).MakeGenericType(type));
        descriptor.Field("nin").Type(typeof(List<>).MakeGenericType(type));
    }
}
