// Stand-in for HotChocolate.Data: declares filter fields on an input object descriptor.
using System.Linq.Expressions;
using HotChocolate.Types;

namespace HotChocolate.Data.Filters;

internal sealed class FilterInputTypeDescriptor<T>(IInputObjectTypeDescriptor descriptor) : IFilterInputTypeDescriptor<T>
{
    public IFilterInputTypeDescriptor<T> BindFieldsExplicitly() => this;

    public IInputFieldDescriptor Field<TField>(Expression<Func<T, TField>> property)
        => descriptor.Field(DataExpressions.MemberName(property));
}
