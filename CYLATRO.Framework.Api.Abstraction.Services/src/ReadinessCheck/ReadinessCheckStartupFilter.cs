using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;

namespace CYLATRO.Framework.Api.Abstraction.Services.ReadinessCheck;

/// <summary>
/// This can be used to configure the ReadinessCheckMiddleware
/// More info: https://learn.microsoft.com/en-us/aspnet/core/fundamentals/middleware/extensibility?view=aspnetcore-6.0#use-the-configure-shortcut
/// </summary>
internal class ReadinessCheckStartupFilter : IStartupFilter
{
    /// <inheritdoc />
    public Action<IApplicationBuilder> Configure(Action<IApplicationBuilder> next)
    {
        return app =>
               {
                   // The middleware is added before next, so it runs ahead of everything the
                   // application registers later in the pipeline.
                   app.UseMiddleware<ReadinessCheckMiddleware>();
                   next(app);
               };
    }
}
