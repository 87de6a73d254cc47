// Stand-in for FastEndpoints.AspVersioning: named API version sets, built with Asp.Versioning.
using System.Collections.Concurrent;
using Asp.Versioning;
using Asp.Versioning.Builder;

namespace FastEndpoints.AspVersioning;

/// <summary>
/// The named API version sets that endpoints join with <see cref="RouteHandlerBuilderExtensions.WithVersionSet"/>.
/// </summary>
public static class VersionSets
{
    private static readonly ConcurrentDictionary<string, ApiVersionSet> Sets = new(StringComparer.Ordinal);

    /// <summary>
    /// Creates (or replaces) the version set of the given name.
    /// </summary>
    public static void CreateApi(string name, Action<ApiVersionSetBuilder> configure)
    {
        var builder = new ApiVersionSetBuilder(name);
        configure(builder);
        Sets[name] = builder.Build();
    }

    internal static ApiVersionSet Get(string name)
        => Sets.TryGetValue(name, out var set)
            ? set
            : throw new InvalidOperationException($"No API version set named '{name}' was created.");
}
