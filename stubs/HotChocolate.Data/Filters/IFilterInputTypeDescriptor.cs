// Stand-in for HotChocolate.Data: the descriptor of a filter input type.
using System.Linq.Expressions;
using HotChocolate.Types;

namespace HotChocolate.Data.Filters;

/// <summary>
/// Declares the fields of a <see cref="FilterInputType{T}"/>.
/// </summary>
public interface IFilterInputTypeDescriptor<T>
{
    /// <summary>Only the declared fields are filterable.</summary>
    IFilterInputTypeDescriptor<T> BindFieldsExplicitly();

    /// <summary>Declares the property as filterable.</summary>
    IInputFieldDescriptor Field<TField>(Expression<Func<T, TField>> property);
}
