/*
 * Wraps the app's configure pipeline so that, before the following startup steps run, every
 * registered IApiModule receives the shared Mapster TypeAdapterConfig and adds its mappings.
 */
using CYLATRO.Framework.Api.Abstraction.Modules;

using Mapster;

using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.DependencyInjection;

namespace CYLATRO.Framework.Api.Abstraction.Services.ApiModule;

internal class ApiModuleStartupFilter : IStartupFilter
{
    public Action<IApplicationBuilder> Configure(Action<IApplicationBuilder> next)
    {
        return app =>
                   {
                       var services = app.ApplicationServices.GetServices<IApiModule>();
                       // GetRequiredService throws if no TypeAdapterConfig is registered, which
                       // stops startup before any module is called.
                       var config        = app.ApplicationServices.GetRequiredService<TypeAdapterConfig>();        
                       
                       foreach (var module in services)
                       {
                           module.RegisterMapperConfiguration(config);
                       }
                       
                       next(app);
                   };
    }
}
