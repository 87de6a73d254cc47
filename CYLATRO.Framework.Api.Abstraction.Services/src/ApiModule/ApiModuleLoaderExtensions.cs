using System.Linq;
using System.Reflection;

using Asp.Versioning;

using CYLATRO.Framework.Api.Abstraction.GraphQL;
using CYLATRO.Framework.Api.Abstraction.Modules;

using Mapster;

using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

namespace CYLATRO.Framework.Api.Abstraction.Services.ApiModule;

/// <summary>
/// Extension methods for IServiceCollection to simplify API module loading in service containers.
/// </summary>
public static class ApiModuleLoaderExtensions
{
    /// <summary>
    /// Adds API module loading to the service collection with configurable options.
    /// This method configures the module discovery but leaves service registration to the modules themselves.
    /// </summary>
    /// <param name="hostBuilder">The host builder to configure.</param>
    /// <param name="configure">Optional configuration action.</param>
    /// <returns>The host builder for chaining.</returns>
    public static IHostBuilder AddApiModules(this IHostBuilder hostBuilder, 
        Action<ApiModuleConfiguration>? configure = null)
    {
        ArgumentNullException.ThrowIfNull(hostBuilder);

        // Runs inside ConfigureServices, so module discovery happens when the host builds its
        // services.
        hostBuilder.ConfigureServices((ctx, services) =>
        {
            services.AddApiModules(configure);
        });
        
        return hostBuilder;
    }
    
    /// <summary>
    /// Adds API module loading to the service collection with configurable options.
    /// This method configures the module discovery but leaves service registration to the modules themselves.
    /// </summary>
    /// <param name="services">The service collection to configure.</param>
    /// <param name="configure">Optional configuration action.</param>
    /// <returns>The service collection for chaining.</returns>
    public static IServiceCollection AddApiModules(this IServiceCollection services, 
        Action<ApiModuleConfiguration>? configure = null)
    {
        ArgumentNullException.ThrowIfNull(services);
        

        var config = new ApiModuleConfiguration();
        configure?.Invoke(config);
        
        var mefLoader = new ApiModuleMefLoader(config);
        // Modules are loaded eagerly, before any service provider exists.
        var loadedModules = mefLoader.LoadModules();
        
        // Controllers are registered before the modules, so each module can add parts to the same
        // PartManager.
        var builder = services
            .AddControllers();


        foreach (var module in loadedModules)
        {
            // Registered as an instance under its concrete type. Both AddGraphQLFromModules and
            // the startup filter look for IApiModule registrations.
            services.AddSingleton(module);
            try
            {
                // Configure services using the same service collection
                module.ConfigureServices(services);
            }
            catch (Exception ex)
            {
                // A module that fails to configure stops startup unless IgnoreLoadErrors is set.
                Console.WriteLine($"Error configuring services for module {module.GetType().Name}: {ex.Message}");
                if (!config.IgnoreLoadErrors)
                    throw;
            }
            
            try
            {
                module.RegisterController(builder.PartManager);
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Error configuring Controllers for module {module.GetType().Name}: {ex.Message}");
                if (!config.IgnoreLoadErrors)
                    throw;
            }
        }

        services.AddTransient<IStartupFilter, ApiModuleStartupFilter>();

        return services;
    }
    
    public static IServiceCollection AddGraphQLFromModules(
        this IServiceCollection           serviceCollection, 
        IGraphQlSchemaVersionRegistrar    graphQlSchemaVersionRegistrar)
    {
        ArgumentNullException.ThrowIfNull(serviceCollection);
        ArgumentNullException.ThrowIfNull(graphQlSchemaVersionRegistrar);

        // Only descriptors whose service type is IApiModule and that carry an instance are
        // included. This must run after AddApiModules so the modules are already registered.
        var loadedModules = serviceCollection
            .Where(x => x.ServiceType == typeof(IApiModule))
            .Select(x => x.ImplementationInstance)
            .Cast<IApiModule>()
            .ToList();

        foreach (var module in loadedModules)
        {
            // Each module registers once per schema version known to the registrar.
            foreach(var version in graphQlSchemaVersionRegistrar.Versions)
                module.RegisterGraphQl(graphQlSchemaVersionRegistrar.Version(version), version);
        }

        return serviceCollection;
    }

    /// <summary>
    /// Configures a WebApplicationBuilder to use API module loading.
    /// This is a convenience method for modern ASP.NET Core applications.
    /// </summary>
    /// <param name="builder">The web application builder.</param>
    /// <param name="configure">Optional configuration action.</param>
    /// <returns>The web application builder for chaining.</returns>
    public static WebApplicationBuilder AddApiModules(this WebApplicationBuilder builder, 
        Action<ApiModuleConfiguration>? configure = null)
    {
        ArgumentNullException.ThrowIfNull(builder);

        builder.Services.AddApiModules(configure);
        return builder;
    }
    
    /// <summary>
    /// Configures default CYLATRO module loading with broader assembly discovery.
    /// This method sets up the service container to discover and load CYLATRO API modules.
    /// </summary>
    /// <param name="hostBuilder">The host builder to configure.</param>
    /// <returns>The host builder for chaining.</returns>
    public static IHostBuilder AddApiModulesWithDefaults(this IHostBuilder hostBuilder)
    {
        ArgumentNullException.ThrowIfNull(hostBuilder);

        return hostBuilder.AddApiModules(config => config.WithCylatroDefaults());
    }

    /// <summary>
    /// Adds API modules from a collection of assemblies.
    /// This is the preferred method for the new simplified ApiModule approach.
    /// </summary>
    /// <param name="hostBuilder">The host builder to configure.</param>
    /// <param name="assemblies">The assemblies to scan for API modules.</param>
    /// <returns>The host builder for chaining.</returns>
    public static IHostBuilder AddApiModulesFromAssemblies(this IHostBuilder hostBuilder,
        params Assembly[] assemblies)
    {
        ArgumentNullException.ThrowIfNull(hostBuilder);

        return hostBuilder.AddApiModules(config =>
        {
            // The defaults are applied first. Explicit assemblies add to the directory scan and do
            // not replace it.
            config.WithCylatroDefaults();
            foreach (var assembly in assemblies)
            {
                config.AddAssembly(assembly);
            }
        });
    }
}
