using Microsoft.Extensions.Hosting;

namespace CYLATRO.Framework.Core.Hosting;

/// <summary>
/// Extension methods for <see cref="IHostApplicationLifetime"/>.
/// </summary>
public static class HostApplicationLifetimeExtensions
{
    /// <summary>
    /// Stops the application, which then ends with the given exit code.
    /// </summary>
    public static void StopApplication(this IHostApplicationLifetime lifetime, int exitCode)
    {
        ArgumentNullException.ThrowIfNull(lifetime);
        Environment.ExitCode = exitCode;
        lifetime.StopApplication();
    }
}
