using System.Reflection;

using Microsoft.Extensions.Logging;

namespace CYLATRO.Framework.Api.Abstraction.Services.ApiModule;

/// <summary>
/// Configuration for API module loading.
/// </summary>
public sealed class ApiModuleConfiguration
{
    /// <summary>
    /// Gets the list of search patterns for assembly discovery.
    /// Default: empty - no assemblies are loaded by default for optimal performance.
    /// </summary>
    public IReadOnlyList<string> AssemblySearchPatterns => _assemblySearchPatterns.AsReadOnly();
    /// <summary>
    /// Lists are exposed read-only and change only through the Add methods, which reject null or
    /// blank values.
    /// </summary>
    private readonly List<string> _assemblySearchPatterns = [];

    /// <summary>
    /// Gets the list of search directories.
    /// Default: empty - no directories are searched by default for optimal performance.
    /// </summary>
    public IReadOnlyList<string> SearchDirectories => _searchDirectories.AsReadOnly();
    private readonly List<string> _searchDirectories = [];

    /// <summary>
    /// Gets or sets whether to include already loaded assemblies.
    /// Default: true.
    /// </summary>
    public bool IncludeLoadedAssemblies { get; set; } = true;

    /// <summary>
    /// Gets or sets whether to ignore errors when loading assemblies or modules.
    /// When true, failures are logged but don't prevent application startup.
    /// Default: true.
    /// </summary>
    public bool IgnoreLoadErrors { get; set; } = true;

    /// <summary>
    /// Gets or sets the log level for module loading operations.
    /// Uses Microsoft.Extensions.Logging.LogLevel.
    /// Default: Microsoft.Extensions.Logging.LogLevel.Information.
    /// </summary>
    public LogLevel LogLevel { get; set; } = LogLevel.Information;
    
    /// <summary>
    /// Gets the list of additional assemblies to include in module loading.
    /// These assemblies will be scanned regardless of search patterns or directories.
    /// </summary>
    public IReadOnlyList<Assembly> AdditionalAssemblies => _additionalAssemblies.AsReadOnly();

    private readonly List<Assembly> _additionalAssemblies = [];

    /// <summary>
    /// Adds a search pattern for assemblies.
    /// </summary>
    /// <param name="pattern">The search pattern (e.g., "CYLATRO.*.dll").</param>
    /// <returns>The configuration instance for chaining.</returns>
    public ApiModuleConfiguration AddSearchPattern(string pattern)
    {
        // Patterns apply to every search directory. With no patterns, the loader falls back to
        // "*.dll".
        ArgumentException.ThrowIfNullOrWhiteSpace(pattern);
        _assemblySearchPatterns.Add(pattern);
        return this;
    }
    
    /// <summary>
    /// Adds a search directory for assemblies.
    /// </summary>
    /// <param name="directory">The directory path to search.</param>
    /// <returns>The configuration instance for chaining.</returns>
    public ApiModuleConfiguration AddSearchDirectory(string directory)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(directory);
        _searchDirectories.Add(directory);
        return this;
    }
    

    /// <summary>
    /// Adds an assembly to the list of assemblies to scan for API modules.
    /// </summary>
    /// <param name="assembly">The assembly to include.</param>
    /// <returns>The configuration instance for chaining.</returns>
    public ApiModuleConfiguration AddAssembly(Assembly assembly)
    {
        ArgumentNullException.ThrowIfNull(assembly);
        _additionalAssemblies.Add(assembly);
        return this;
    }
    
    /// <summary>
    /// Adds an assembly containing the specified type to the list of assemblies to scan for API modules.
    /// </summary>
    /// <typeparam name="T">A type from the assembly to include.</typeparam>
    /// <returns>The configuration instance for chaining.</returns>
    public ApiModuleConfiguration AddAssembly<T>()
    {
        return AddAssembly(typeof(T).Assembly);
    }
    

    /// <summary>
    /// Configures the loader to use default CYLATRO settings with broader assembly discovery.
    /// This enables pattern-based loading for CYLATRO modules.
    /// </summary>
    /// <returns>The configuration instance for chaining.</returns>
    public ApiModuleConfiguration WithCylatroDefaults()
    {
        // Searches the application base directory for files matching "CYLATRO.*.PublicApi.dll".
        return AddSearchPattern("CYLATRO.*.PublicApi.dll")
            .AddSearchDirectory(AppDomain.CurrentDomain.BaseDirectory);
    }
}
