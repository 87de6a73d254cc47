using CYLATRO.Shared.Localization;

namespace CYLATRO.WawiApi.Core.Contracts.ApplicationServices;

/// <summary>
/// Registers the OAuth scopes that the API modules check, handed in by the API host.
/// </summary>
public interface IScopeRegistrar
{
    /// <summary>
    /// Registers the scope for the API version.
    /// </summary>
    /// <param name="scope">The scope name, as used in the roles of the operations.</param>
    /// <param name="version">The API major version.</param>
    /// <param name="description">The description shown to users.</param>
    void RegisterScope(string scope, string version, LocalizedString description);
}
