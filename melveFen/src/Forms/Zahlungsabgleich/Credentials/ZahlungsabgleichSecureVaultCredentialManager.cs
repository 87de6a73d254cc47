using System;
using melveFen.Forms.Zahlungsabgleich.Credentials.SecureVault;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Resources;
using CYLATRO.Framework.Core.Tools.Logging;

namespace melveFen.Forms.Zahlungsabgleich.Credentials;

/// <summary>
/// Reads a module's credentials from the secure vault.
/// </summary>
internal sealed class ZahlungsabgleichSecureVaultCredentialManager
{
    public static readonly ZahlungsabgleichSecureVaultCredentialManager Instance = new ZahlungsabgleichSecureVaultCredentialManager();

    /// <summary>
    /// A vault that cannot be read (no key for the signed-in user, broken integrity) is logged as an error and counts as
    /// holding nothing.
    /// </summary>
    public bool TryGetCredentials(IZahlungsabgleichModul modul, ILogger logger, out string credentials)
    {
        credentials = null;
        try
        {
            if (ZahlungsabgleichSecureVault.Instance.TryGet(modul.InstanceId, out var credentialData))
            {
                logger.Information(ZahlungResources.ZahlungsabgleichSecureVaultCredentialManager_GetCredentials_Credentials_im_SecureVault_gefunden);
                credentials = credentialData.Passwort;
                return true;
            }

            logger.Debug(ZahlungResources.ZahlungsabgleichSecureVaultCredentialManager_GetCredentials_Credentials_nicht_im_SecureVault_gefunden);
        }
        catch (Exception exception)
        {
            logger.Error(ZahlungResources.ZahlungsabgleichSecureVaultCredentialManager_GetCredentials_Fehler_beim_Abfragen_des_SecureVault, exception);
        }

        return false;
    }
}
