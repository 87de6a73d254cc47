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
        var underlyingType = Nullable.GetUnderlyingType(typeof(T));
        var type = typeof(T).IsValueType && underlyingType is null
            ? typeof(Nullable<>).MakeGenericType(typeof(T))
            : typeof(T);
        descriptor.Name("Comparable" + (underlyingType is null ? string.Empty : "Nullable") + (underlyingType ?? typeof(T)).Name + "OperationFilterInput");
        foreach (var operation in new[] { "eq", "neq", "gt", "gte", "lt", "lte" })
        {
            descriptor.Field(operation).Type(type);
        }

        descriptor.Field("in").Type(typeof(List<>).MakeGenericType(type));
        descriptor.Field("nin").Type(typeof(List<>).MakeGenericType(type));
    }
}
