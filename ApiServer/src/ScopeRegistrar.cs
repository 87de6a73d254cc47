/*
 * Collects scope registrations in call order, duplicates included, and logs each at Information
 * level. Scopes exposes this same list, so later registrations show through it.
 */
using CYLATRO.Shared.Localization;
using CYLATRO.WawiApi.Core.Contracts.ApplicationServices;

namespace ApiServer;

/// <summary>
/// Holds the OAuth scopes the modules register, and logs each.
/// </summary>
internal sealed class ScopeRegistrar(ILogger<ScopeRegistrar> logger) : IScopeRegistrar
{
    private readonly List<(string Scope, string Version, LocalizedString Description)> _scopes = [];

    public IReadOnlyList<(string Scope, string Version, LocalizedString Description)> Scopes => _scopes;

    public void RegisterScope(string scope, string version, LocalizedString description)
    {
        _scopes.Add((scope, version, description));
        logger.LogInformation("API scope {Scope} (v{Version}): {Description}", scope, version, description);
    }
}
