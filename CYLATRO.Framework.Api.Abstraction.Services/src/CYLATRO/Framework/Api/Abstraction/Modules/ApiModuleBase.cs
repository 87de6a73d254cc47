using Asp.Versioning;
using CYLATRO.Framework.Api.Abstraction.Context;
using CYLATRO.Framework.Api.Abstraction.Models;
using HotChocolate.Execution.Configuration;
using Mapster;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.Extensions.DependencyInjection;

namespace CYLATRO.Framework.Api.Abstraction.Modules;

/// <summary>
/// Base class of the API modules: each public method hands on to its overridable Core method.
/// </summary>
public abstract class ApiModuleBase : IApiModule
{
    /// <summary>
    /// Gets the service collection the module was configured with.
    /// </summary>
    internal IServiceCollection? Services { get; private set; }

    /// <inheritdoc />
    public void ConfigureServices(IServiceCollection services)
    {
        ArgumentNullException.ThrowIfNull(services);
        Services = services;
        AddServicesCore(services);
    }

    /// <inheritdoc />
    public void RegisterController(ApplicationPartManager applicationPartManager)
        => RegisterControllerCore(applicationPartManager);

    /// <inheritdoc />
    public void RegisterGraphQl(IRequestExecutorBuilder executorBuilder, ApiVersion apiVersion)
        => RegisterGraphQlCore(executorBuilder, apiVersion);

    /// <inheritdoc />
    public void RegisterMapperConfiguration(TypeAdapterConfig config)
        => RegisterMapperConfigurationCore(config);

    /// <inheritdoc />
    public IEnumerable<FeatureInfo> GetFeatures(IRequestContext context)
        => GetFeaturesCore(context);

    /// <summary>
    /// Registers the services of the module.
    /// </summary>
    protected virtual void AddServicesCore(IServiceCollection services)
    {
    }

    /// <summary>
    /// Adds the controllers of the module.
    /// </summary>
    protected virtual void RegisterControllerCore(ApplicationPartManager applicationPartManager)
    {
    }

    /// <summary>
    /// Registers the GraphQL types of the module.
    /// </summary>
    protected virtual void RegisterGraphQlCore(IRequestExecutorBuilder executorBuilder, ApiVersion apiVersion)
    {
    }

    /// <summary>
    /// Registers the Mapster maps of the module.
    /// </summary>
    protected virtual void RegisterMapperConfigurationCore(TypeAdapterConfig config)
    {
    }

    /// <summary>
    /// Returns the features of the module.
    /// </summary>
    protected virtual IEnumerable<FeatureInfo> GetFeaturesCore(IRequestContext context) => [];
}
