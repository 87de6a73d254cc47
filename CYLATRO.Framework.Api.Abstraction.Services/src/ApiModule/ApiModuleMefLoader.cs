/*
 * Builds a MEF composition container from assembly and directory catalogs and returns an instance
 * of each IApiModule export it can create. LoadModules asks CreateCompositionContainer for the
 * container, reads its exports and disposes the container when done, keeping only the module
 * objects. Both methods read the same configuration. IgnoreLoadErrors decides whether a failure is
 * rethrown or only written to the console, and LogLevel decides which of those messages are
 * written.
 */
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.Reflection;

using CYLATRO.Framework.Api.Abstraction.Modules;

using Microsoft.Extensions.Logging;

namespace CYLATRO.Framework.Api.Abstraction.Services.ApiModule;

internal class ApiModuleMefLoader
{
    private readonly ApiModuleConfiguration _configuration;

    public ApiModuleMefLoader(ApiModuleConfiguration configuration)
    {
        // A null configuration fails here rather than on first use in LoadModules.
        _configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
    }

    /// <summary>
    /// Loads API modules using MEF.
    /// </summary>
    /// <returns>A list of loaded API modules.</returns>
    public List<IApiModule> LoadModules()
    {
        // The list is filled one export at a time, so modules created before a later failure are
        // still returned when errors are ignored.
        var loadedModules = new List<IApiModule>();

        // The filter leaves the catch unmatched when IgnoreLoadErrors is false, so the exception
        // propagates unchanged. When it is true, a failure to build the container yields an empty
        // or partial list.
        try
        {
            // Create MEF composition container
            using var container = CreateCompositionContainer();

            // Get all API modules from MEF
            var moduleExports = container.GetExports<IApiModule>();
            // GetExports returns lazy exports, and reading Value below creates the module, so a
            // failing module constructor is caught for that export alone.
            foreach (var moduleExport in moduleExports)
            {
                try
                {
                    var module = moduleExport.Value;
                    loadedModules.Add(module);
                    
                    // A message prints when the configured level is at or below the message's own
                    // level. With the default Information, load, warning and error messages print,
                    // but the Debug-level message for loaded assemblies needs Debug or Trace.
                    if (_configuration.LogLevel <= LogLevel.Information)
                    {
                        Console.WriteLine($"API Module loaded: {module.GetType().FullName}");
                    }
                }
                catch (Exception ex)
                {
                    // This rethrow also passes through the outer catch, whose filter is false in
                    // this case.
                    if (!_configuration.IgnoreLoadErrors)
                        throw;
                    
                    if (_configuration.LogLevel <= LogLevel.Warning)
                    {
                        Console.WriteLine($"Failed to load API module from export: {ex.Message}");
                    }
                }
            }
        }
        catch (Exception ex) when (_configuration.IgnoreLoadErrors)
        {
            if (_configuration.LogLevel <= LogLevel.Error)
            {
                Console.WriteLine($"Failed to create MEF composition container: {ex.Message}");
            }
        }

        return loadedModules;
    }

    private CompositionContainer CreateCompositionContainer()
    {
        var catalogs = new List<ComposablePartCatalog>();

        // Add all loaded assemblies (CYLATRO assemblies should already be loaded if API modules are being loaded)
        if (_configuration.IncludeLoadedAssemblies)
        {
            try
            {
                // Only assemblies already in the AppDomain are cataloged here, and only if they
                // are not dynamic, have a file location and have a name starting with "CYLATRO."
                // (case-sensitive). A null name counts as no match.
                var loadedAssemblies = AppDomain.CurrentDomain.GetAssemblies()
                    .Where(a => !a.IsDynamic && !string.IsNullOrEmpty(a.Location) && 
                               (a.GetName().Name?.StartsWith("CYLATRO.", StringComparison.Ordinal) ?? false));

                foreach (var assembly in loadedAssemblies)
                {
                    try
                    {
                        var catalog = new AssemblyCatalog(assembly);
                        catalogs.Add(catalog);
                    }
                    catch (Exception ex)
                    {
                        // When errors are not ignored, this rethrow bypasses the filtered catch
                        // below and also the one in LoadModules.
                        if (!_configuration.IgnoreLoadErrors)
                            throw;

                        if (_configuration.LogLevel <= LogLevel.Debug)
                        {
                            Console.WriteLine($"Failed to create catalog for loaded assembly {assembly.FullName}: {ex.Message}");
                        }
                    }
                }
            }
            catch (Exception ex) when (_configuration.IgnoreLoadErrors)
            {
                if (_configuration.LogLevel <= LogLevel.Warning)
                {
                    Console.WriteLine($"Failed to process loaded assemblies: {ex.Message}");
                }
            }
        }

        
        // Additional assemblies get no name filter and are cataloged whenever they are given.
        foreach (var assembly in _configuration.AdditionalAssemblies)
        {
            try
            {
                var catalog = new AssemblyCatalog(assembly);
                catalogs.Add(catalog);
            }
            catch (Exception ex)
            {
                if (!_configuration.IgnoreLoadErrors)
                    throw;
                if (_configuration.LogLevel <= LogLevel.Warning)
                {
                    Console.WriteLine($"Failed to create catalog for additional assembly {assembly.FullName}: {ex.Message}");
                }
            }
        }

        // Add assemblies from search directories using search patterns
        foreach (var searchDirectory in _configuration.SearchDirectories)
        {
            // A missing directory is skipped with a warning, even when IgnoreLoadErrors is false.
            if (!Directory.Exists(searchDirectory))
            {
                if (_configuration.LogLevel <= LogLevel.Warning)
                {
                    Console.WriteLine($"Search directory does not exist: {searchDirectory}");
                }
                continue;
            }

            try
            {
                // Use search patterns to filter files
                var searchPatterns = _configuration.AssemblySearchPatterns.Any() ? 
                    _configuration.AssemblySearchPatterns : 
                    new[] { "*.dll" }; // Default fallback

                // One DirectoryCatalog is made for each directory and pattern, with "*.dll" used
                // when no pattern is set. Two directories and two patterns give four catalogs,
                // while WithCylatroDefaults alone gives one for the base directory.
                foreach (var pattern in searchPatterns)
                {
                    try
                    {
                        var directoryCatalog = new DirectoryCatalog(searchDirectory, pattern);
                        catalogs.Add(directoryCatalog);
                    }
                    catch (Exception ex)
                    {
                        if (!_configuration.IgnoreLoadErrors)
                            throw;

                        if (_configuration.LogLevel <= LogLevel.Warning)
                        {
                            Console.WriteLine($"Failed to create directory catalog for {searchDirectory} with pattern {pattern}: {ex.Message}");
                        }
                    }
                }
            }
            catch (Exception ex) when (_configuration.IgnoreLoadErrors)
            {
                if (_configuration.LogLevel <= LogLevel.Warning)
                {
                    Console.WriteLine($"Failed to process search directory {searchDirectory}: {ex.Message}");
                }
            }
        }

        // Create aggregate catalog
        var aggregateCatalog = new AggregateCatalog(catalogs);

        // Create composition container
        return new CompositionContainer(aggregateCatalog);
    }
}
