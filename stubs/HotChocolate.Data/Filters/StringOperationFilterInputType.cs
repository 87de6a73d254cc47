// Stand-in for HotChocolate.Data: the operations on a string (eq, neq, in, nin, contains, ncontains, startsWith, endsWith).
using HotChocolate.Types;

namespace HotChocolate.Data.Filters;

/// <summary>
/// The filter operations on a string value.
/// </summary>
public class StringOperationFilterInputType : InputObjectType
{
    /// <inheritdoc />
    protected override void Configure(IInputObjectTypeDescriptor descriptor)
    {
        descriptor.Name("StringOperationFilterInput");
        foreach (var operation in new[] { "eq", "neq", "contains", "ncontains", "startsWith", "endsWith" })
        {
            descriptor.Field(operation).Type<StringType>();
        }

        descriptor.Field("in").Type<ListType<StringType>>();
        descriptor.Field("nin").Type<ListType<StringType>>();
    }
}
