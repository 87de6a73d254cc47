/*
 * Adds an extension that registers the download options and the hosted OpenApiDownloadService on a
 * web host builder. Both the builder and the configure delegate are required.
 */
using CYLATRO.Shared.Versioning;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;

namespace CYLATRO.Framework.Api.Abstraction.Services.OpenApiDownloader;

public static class OpenApiDownloadServiceExtensions
{
    public static IWebHostBuilder AddOpenApiDownloadService(this IWebHostBuilder builder, Action<OpenApiDownloadServiceOptions> configure)
    {
        ArgumentNullException.ThrowIfNull(builder);
        ArgumentNullException.ThrowIfNull(configure);

        return builder.ConfigureServices((context, services) =>
                                         {
                                             // The delegate runs when the options are first
                                             // resolved, not at registration time.
                                             services.Configure(configure);
                                             services.AddHostedService<OpenApiDownloadService>();
                                         });
    }
}
