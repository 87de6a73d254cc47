// Stand-in for the vendor's licence server, which cannot be reached here: it always refuses.
namespace CYLATRO.Wawi.License.Core.ApplicationServices;

/// <summary>
/// Answers the API server's licence checks for the licence keys that the modules registered with the
/// <see cref="LicenseRegistrar"/>.
/// </summary>
public sealed class ApiLicenseService(LicenseRegistrar registrar)
{
    /// <summary>
    /// Tells whether the feature that <typeparamref name="TLicenseKey"/> names is licensed, with the reason when it
    /// is not.
    /// </summary>
    public bool IsLicensed<TLicenseKey>(out string error)
        where TLicenseKey : class
    {
        // A key that no module registered is not recognised.
        if (!registrar.LicenseKeys.Contains(typeof(TLicenseKey)))
        {
            error = $"Der Lizenzschlüssel {typeof(TLicenseKey).Name} ist nicht registriert.";
            return false;
        }

        // Stand-in: the licence server cannot be reached, so no feature is licensed.
        error = $"Der Lizenzserver ist nicht erreichbar: {typeof(TLicenseKey).Name} ist nicht lizenziert.";
        return false;
    }
}
