// Stand-in for HotChocolate.Data: a sort input type ("<T>SortInput") over the fields of T.
using HotChocolate.Types;

namespace HotChocolate.Data.Sorting;

/// <summary>
/// The sort input of a list of <typeparamref name="T"/>: one field per sortable property, typed with the sort
/// direction.
/// </summary>
public class SortInputType<T> : InputObjectType
{
    /// <inheritdoc />
    protected sealed override void Configure(IInputObjectTypeDescriptor descriptor)
    {
        descriptor.Name(typeof(T).Name + "SortInput");
        Configure(new SortInputTypeDescriptor<T>(descriptor));
    }

    /// <summary>
    /// Declares the sortable fields.
    /// </summary>
    protected virtual void Configure(ISortInputTypeDescriptor<T> descriptor)
    {
    }
}
