// Stand-in for HotChocolate.Data: a filter input type ("<T>FilterInput") over the fields of T.
using HotChocolate.Types;

namespace HotChocolate.Data.Filters;

/// <summary>
/// The filter input of a list of <typeparamref name="T"/>: one field per filterable property, each typed with an
/// operation filter input.
/// </summary>
public class FilterInputType<T> : InputObjectType
{
    /// <inheritdoc />
    protected sealed override void Configure(IInputObjectTypeDescriptor descriptor)
    {
        descriptor.Name(typeof(T).Name + "FilterInput");
        Configure(new FilterInputTypeDescriptor<T>(descriptor));
    }

    /// <summary>
    /// Declares the filterable fields.
    /// </summary>
    protected virtual void Configure(IFilterInputTypeDescriptor<T> descriptor)
    {
    }
}
