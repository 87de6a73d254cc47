using CYLATRO.Shared.Versioning;
using Asp.Versioning;
using CYLATRO.Framework.Core.Tools.Reflection;

namespace CYLATRO.Framework.Api.Abstraction.Services.OpenApiDownloader;

/// <summary>
/// Registry for API versions and their properties.
/// </summary>
public class VersionRegistry
{   
    /// <summary>
    /// Each value holds the base version, then deprecated, then development.
    /// </summary>
    private readonly Dictionary<int, Tuple<Version, bool, bool>> _versions = [];

    /// <summary>
    /// Mode used by the OpenApiDownloader.
    /// </summary>
    public bool SwaggerGenMode { get; set; }

    /// <summary>
    /// Indicates whether the API is running in development mode.
    /// </summary>
    public bool DevMode { get; set; }

    /// <summary>
    /// Adds API version with the deprecation and availability status in dev.
    /// </summary>
    /// <param name="majorVersion"></param>
    /// <param name="version"></param>
    /// <param name="isDeprecated"></param>
    /// <param name="isDevelopment"></param>
    public void AddVersion(int majorVersion, Version version, bool isDeprecated = false, bool isDevelopment = false) => _versions[majorVersion] = new(version, isDeprecated, isDevelopment);

    /// <summary>
    /// Calculates the API minor version based on the assembly version.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="majorVersion"></param>
    /// <returns></returns>
    public int CalculateApiMinorVersion<T>(int majorVersion)
    {
        var assemblyVersion = typeof(T).Assembly.InformationalVersion();
        if (_versions.TryGetValue(majorVersion, out var version))
        {
            // Each major step of the assembly counts as 10 minor versions. Example: assembly 3.4
            // against base 2.1 gives (3-2)*10 + (4-1) = 13.
            var calculated = ((assemblyVersion.Major - version.Item1.Major) * 10) + (assemblyVersion.Minor - version.Item1.Minor);
            // An assembly older than the base version is clamped to 0.
            if (calculated < 0)
            {
                return 0;
            }

            return calculated;
        }

        // Unknown major versions give 0.
        return 0;
    }

    /// <summary>
    ///     Hide development versions if not explicitly generated
    /// </summary>
    /// <param name="version"></param>
    /// <returns></returns>
    public bool HideVersion(ApiVersion version)
    {
        if (!version.MajorVersion.HasValue)
        {
            return false;
        }

        // The indexer throws KeyNotFoundException when the major version was never added. The same
        // applies in GenerateVersion and IsVersionDeprecated.
        var ver = _versions[version.MajorVersion.Value];
        if (!ver.Item3)
        {
            return false;
        }

        return !DevMode;
    }

    /// <summary>
    ///     Hide development versions if not explicitly generated
    /// </summary>
    /// <param name="version"></param>
    /// <returns></returns>
    public bool GenerateVersion(ApiVersion version)
    {
        if (!version.MajorVersion.HasValue)
        {
            return false;
        }

        // Non-development versions are always generated. Development versions are generated only
        // in swagger-gen or dev mode.
        var ver = _versions[version.MajorVersion.Value];
        if (!ver.Item3)
        {
            return true;
        }

        return SwaggerGenMode || DevMode;
    }

    /// <summary>
    ///     Return if version is Deprecated
    /// </summary>
    /// <param name="version"></param>
    /// <returns></returns>
    public bool IsVersionDeprecated(ApiVersion version)
    {
        if (!version.MajorVersion.HasValue)
        {
            return false;
        }

        var ver = _versions[version.MajorVersion.Value];
        if (!ver.Item2)
        {
            return false;
        }
        
        return true;
    }
}
