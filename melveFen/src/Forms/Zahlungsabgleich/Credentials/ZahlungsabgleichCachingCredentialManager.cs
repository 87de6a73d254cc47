/*
 * Process-wide store of credential strings per payment module, keyed by the module's InstanceId,
 * so every user of the single Instance sees the same entries. Lookups log at Information level on
 * a hit and at Debug level on a miss. Add and Invalidate write and remove the entry under that
 * same key.
 */
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Resources;
using CYLATRO.Framework.Core.Tools.Logging;

namespace melveFen.Forms.Zahlungsabgleich.Credentials;

internal sealed class ZahlungsabgleichCachingCredentialManager
{
    public static readonly ZahlungsabgleichCachingCredentialManager Instance = new ZahlungsabgleichCachingCredentialManager();

    private readonly Cache.ZahlungsabgleichCredentialCache _cache = new Cache.ZahlungsabgleichCredentialCache();

    /// <summary>
    /// On a miss, the out value is whatever the cache's TryGetValue assigned to it.
    /// </summary>
    public bool TryGetCredentials(IZahlungsabgleichModul modul, ILogger logger, out string credentials)
    {
        if(_cache.TryGetValue(modul.InstanceId, out credentials))
        {
            logger.Information(ZahlungResources.ZahlungsabgleichCachingCredentialManager_GetCredentials_Credentials_im_Cache_gefunden);
            return true;
        }

        logger.Debug(ZahlungResources.ZahlungsabgleichCachingCredentialManager_GetCredentials_Credentials_nicht_im_Cache_gefunden);

        return false;
    }

    public void Add(IZahlungsabgleichModul modul, string credentials)
    {
        _cache.Add(modul.InstanceId, credentials);
    }

    public void Invalidate(IZahlungsabgleichModul modul)
    {
        _cache.Remove(modul.InstanceId);
    }
}
