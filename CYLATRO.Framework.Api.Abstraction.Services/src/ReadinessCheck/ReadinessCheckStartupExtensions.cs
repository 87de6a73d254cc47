using CYLATRO.Framework.Core.Hosting.Abstractions;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace CYLATRO.Framework.Api.Abstraction.Services.ReadinessCheck;

/// <summary>
/// Extension methods to configure the <see cref="ReadinessCheckMiddleware"/> in your application.
/// </summary>
public static class ReadinessCheckStartupExtensions
{
    /// <summary>
    ///     Adds the Readiness check to the Web-Host. The Readiness Check must be added to the Startup-Pipeline
    ///     using one of the extension methods. This method must be called BEFORE the middleware is added.
    /// </summary>
    /// <param name="builder"></param>
    /// <param name="configure"></param>
    /// <returns></returns>
    /// <exception cref="ArgumentNullException"></exception>
    public static IWebHostBuilder UseReadinessCheckMiddleware(this IWebHostBuilder builder, Action<ReadinessOptions>? configure = null)
    {
        ArgumentNullException.ThrowIfNull(builder);
        // This defers to the IServiceCollection overload, so both entry points register the same
        // services.
        builder.ConfigureServices(services => services.UseReadinessCheckMiddleware(configure));

        return builder;
    }

    /// <summary>
    ///     Configure Readiness for services.
    /// </summary>
    /// <param name="services"></param>
    /// <param name="configure"></param>
    /// <returns></returns>
    /// <exception cref="ArgumentNullException"></exception>
    public static IServiceCollection UseReadinessCheckMiddleware(this IServiceCollection services, Action<ReadinessOptions>? configure = null)
    {
        ArgumentNullException.ThrowIfNull(services);
        // A no-op delegate still registers the options, so the default allowed paths apply when no
        // configure action is given.
        services.Configure(configure ?? (_ => { }));
        // The middleware is a singleton, so its options are read once. Changing them later has no
        // effect on the running middleware.
        services.AddSingleton<ReadinessCheckMiddleware>();
        // TryAdd keeps any ReadinessStatus that is already registered, so the host and this
        // middleware share one instance.
        services.TryAddSingleton<ReadinessStatus>();
        // The startup filter inserts the middleware. A separate UseMiddleware call would add it a
        // second time.
        services.AddTransient<IStartupFilter, ReadinessCheckStartupFilter>();

        return services;
    }
}
