/*
 * Resolves one module's credentials in two layers: the shared in-memory cache first, then the
 * secure vault. A non-empty vault result is copied into the cache, so later lookups skip the
 * vault. Update and Invalidate touch only the cache, so after Invalidate the next TryGet goes back
 * to the vault.
 */
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using CYLATRO.Framework.Core.Tools.Logging;

namespace melveFen.Forms.Zahlungsabgleich.Credentials;

internal sealed class ZahlungsabgleichCredentialManager : IZahlungsabgleichCredentialManager
{
    private readonly IZahlungsabgleichModul _modul;
    private readonly ILogger _logger;

    private readonly ZahlungsabgleichCachingCredentialManager _cachedCredentials = ZahlungsabgleichCachingCredentialManager.Instance;
    private readonly ZahlungsabgleichSecureVaultCredentialManager _secureVaultCredentials = ZahlungsabgleichSecureVaultCredentialManager.Instance;

    public ZahlungsabgleichCredentialManager(IZahlungsabgleichModul modul, ILogger logger)
    {
        _modul = modul;
        _logger = logger;
    }

    public bool TryGet(out string credentials)
    {
        if (_cachedCredentials.TryGetCredentials(_modul, _logger, out credentials))
        {
            return true;
        }

        if (_secureVaultCredentials.TryGetCredentials(_modul, _logger, out credentials))
        {
            // An empty vault result still counts as success but is not cached, so the next TryGet
            // asks the vault again.
            if (!string.IsNullOrEmpty(credentials))
            {
                _cachedCredentials.Add(_modul, credentials);
            }

            return true;
        }

        // Gives the out value a defined empty state when both layers fail.
        credentials = string.Empty;

        return false;
    }

    public void Update(string credentials)
    {
        if (!string.IsNullOrEmpty(credentials))
        {
            _cachedCredentials.Add(_modul, credentials);
        }
    }

    public void Invalidate()
    {
        _cachedCredentials.Invalidate(_modul);
    }
}
