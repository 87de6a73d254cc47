// Stand-in for HotChocolate.Data: declares sort fields on an input object descriptor.
using System.Linq.Expressions;
using HotChocolate.Types;

namespace HotChocolate.Data.Sorting;

internal sealed class SortInputTypeDescriptor<T>(IInputObjectTypeDescriptor descriptor) : ISortInputTypeDescriptor<T>
{
    public ISortInputTypeDescriptor<T> BindFieldsExplicitly() => this;

    public IInputFieldDescriptor Field<TField>(Expression<Func<T, TField>> property)
        => descriptor.Field(DataExpressions.MemberName(property)).Type<SortEnumType>();
}
