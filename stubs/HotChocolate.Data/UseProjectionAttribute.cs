// Stand-in for HotChocolate.Data: [UseProjection]; the resolver's query is handed on whole (all fields selected).
using System.Reflection;
using HotChocolate.Types;
using HotChocolate.Types.Descriptors;

namespace HotChocolate.Data;

/// <summary>
/// Projects the selected fields on the field's query. The stand-in leaves the query as it is.
/// </summary>
public sealed class UseProjectionAttribute : ObjectFieldDescriptorAttribute
{
    /// <inheritdoc />
    protected override void OnConfigure(IDescriptorContext context, IObjectFieldDescriptor descriptor, MemberInfo? member)
    {
    }
}
