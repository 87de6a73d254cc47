namespace CYLATRO.Framework.Api.Abstraction.Services.ReadinessCheck;

/// <summary>
///     Options used by <see cref="ReadinessCheckMiddleware"/> and <see cref="ReadinessCheckStartupExtensions"/>
/// </summary>
public class ReadinessOptions
{
    #region Fields

    private readonly List<string> _allowedPaths = [];

    #endregion

    #region Ctor

    /// <summary>
    ///     CTOR
    /// </summary>
    public ReadinessOptions()
    {
        // These defaults keep info, health, version and swagger endpoints reachable while the
        // service is not ready.
        _allowedPaths.Add("/info");
        _allowedPaths.Add("/health");
        _allowedPaths.Add("/versions");
        _allowedPaths.Add("swagger.json");
    }

    #endregion

    internal IReadOnlyCollection<string> AllowedPaths => _allowedPaths;

    /// <summary>
    /// Define paths that are allowed to access, even when the readiness check is not ready yet.
    /// </summary>
    /// <param name="paths"></param>
    public void SetAllowedPaths(params string[] paths)
    {
        // This replaces the defaults rather than adding to them, so callers must list every path
        // they still need.
        _allowedPaths.Clear();
        _allowedPaths.AddRange(paths);
    }
}
