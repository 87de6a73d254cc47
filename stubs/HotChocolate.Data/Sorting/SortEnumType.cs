// Stand-in for HotChocolate.Data: the sort direction enum (ASC, DESC).
using HotChocolate.Types;

namespace HotChocolate.Data.Sorting;

/// <summary>
/// The sort direction of a field.
/// </summary>
public sealed class SortEnumType : EnumType
{
    /// <inheritdoc />
    protected override void Configure(IEnumTypeDescriptor descriptor)
    {
        descriptor.Name("SortEnumType");
        descriptor.Value("ASC").Name("ASC");
        descriptor.Value("DESC").Name("DESC");
    }
}
