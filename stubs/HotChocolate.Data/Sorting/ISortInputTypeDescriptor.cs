// Stand-in for HotChocolate.Data: the descriptor of a sort input type.
using System.Linq.Expressions;
using HotChocolate.Types;

namespace HotChocolate.Data.Sorting;

/// <summary>
/// Declares the fields of a <see cref="SortInputType{T}"/>.
/// </summary>
public interface ISortInputTypeDescriptor<T>
{
    /// <summary>Only the declared fields are sortable.</summary>
    ISortInputTypeDescriptor<T> BindFieldsExplicitly();

    /// <summary>Declares the property as sortable.</summary>
    IInputFieldDescriptor Field<TField>(Expression<Func<T, TField>> property);
}
