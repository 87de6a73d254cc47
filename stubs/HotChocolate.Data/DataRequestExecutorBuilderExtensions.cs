// Stand-in for HotChocolate.Data: the schema builder extensions that switch on projections, filtering and sorting.
using HotChocolate.Execution.Configuration;

namespace Microsoft.Extensions.DependencyInjection;

/// <summary>
/// Adds projections, filtering and sorting to a schema. The stand-in's conventions need no registration; the
/// middleware of <c>UseProjection</c>, <c>UseFiltering</c> and <c>UseSorting</c> does the work.
/// </summary>
public static class DataRequestExecutorBuilderExtensions
{
    /// <summary>Adds projections.</summary>
    public static IRequestExecutorBuilder AddProjections(this IRequestExecutorBuilder builder) => builder;

    /// <summary>Adds filtering.</summary>
    public static IRequestExecutorBuilder AddFiltering(this IRequestExecutorBuilder builder) => builder;

    /// <summary>Adds sorting.</summary>
    public static IRequestExecutorBuilder AddSorting(this IRequestExecutorBuilder builder) => builder;
}
