using CYLATRO.Framework.Core.Hosting.Abstractions;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace CYLATRO.Framework.Api.Abstraction.Services.ReadinessCheck;

/// <summary>
///     Middleware to check if the service is ready to handle requests.
///     Returns 503 Service Unavailable if the ReadinessStatus is not set to available.
/// </summary>
internal class ReadinessCheckMiddleware : IMiddleware
{
    private readonly ReadinessOptions _readinessOptions;
    private readonly ReadinessStatus _readinessStatus;
    private readonly ILogger<ReadinessCheckMiddleware> _logger;

    /// <summary>
    ///     CTOR
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="readinessStatus"></param>
    /// <param name="readinessOptions"></param>
    public ReadinessCheckMiddleware(ILogger<ReadinessCheckMiddleware> logger, ReadinessStatus readinessStatus, IOptions<ReadinessOptions> readinessOptions)
    {
        _logger = logger;
        _readinessStatus = readinessStatus;
        _readinessOptions = readinessOptions.Value;
    }

    private bool IsApplicationReady()
        => _readinessStatus.IsAvailable;

    /// <inheritdoc />
    public async Task InvokeAsync(HttpContext context, RequestDelegate next)
    {
        // Requests pass when the service is ready, or when the path ends with an allowed entry,
        // compared case-insensitively. The match is on the suffix, so "/api/health" passes as well
        // as "/health".
        if (!IsApplicationReady() && !_readinessOptions.AllowedPaths.Any(p => context.Request.Path.ToString().EndsWith(p, StringComparison.OrdinalIgnoreCase)))
        {
            // The 503 is set before the body is written, because the status can no longer change
            // once the response has started.
            context.Response.StatusCode = StatusCodes.Status503ServiceUnavailable;
            await context.Response.WriteAsync("Service is not ready", context.RequestAborted).ConfigureAwait(false);
            _logger.LogWarning("Service is not Ready");

            // Returning without calling next short-circuits the rest of the pipeline for this
            // request.
            return;
        }

        await next(context).ConfigureAwait(false);
    }
}
