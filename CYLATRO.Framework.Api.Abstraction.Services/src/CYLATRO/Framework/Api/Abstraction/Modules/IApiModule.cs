using Asp.Versioning;
using CYLATRO.Framework.Api.Abstraction.Context;
using CYLATRO.Framework.Api.Abstraction.Models;
using HotChocolate.Execution.Configuration;
using Mapster;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.Extensions.DependencyInjection;

namespace CYLATRO.Framework.Api.Abstraction.Modules;

/// <summary>
/// A module of the public API, loaded by the API host through MEF.
/// </summary>
public interface IApiModule
{
    /// <summary>
    /// Registers the services of the module.
    /// </summary>
    void ConfigureServices(IServiceCollection services);

    /// <summary>
    /// Adds the controllers of the module.
    /// </summary>
    void RegisterController(ApplicationPartManager applicationPartManager);

    /// <summary>
    /// Registers the GraphQL types of the module in the schema of the given version.
    /// </summary>
    void RegisterGraphQl(IRequestExecutorBuilder executorBuilder, ApiVersion apiVersion);

    /// <summary>
    /// Registers the Mapster maps of the module.
    /// </summary>
    void RegisterMapperConfiguration(TypeAdapterConfig config);

    /// <summary>
    /// Returns the features of the module.
    /// </summary>
    IEnumerable<FeatureInfo> GetFeatures(IRequestContext context);
}
