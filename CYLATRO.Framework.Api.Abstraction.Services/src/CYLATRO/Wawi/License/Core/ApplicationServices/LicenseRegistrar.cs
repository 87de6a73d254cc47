namespace CYLATRO.Wawi.License.Core.ApplicationServices;

/// <summary>
/// Collects the licence keys that the loaded modules depend on, so licence checks can recognise them.
/// </summary>
public sealed class LicenseRegistrar
{
    private readonly HashSet<Type> _licenseKeys = [];

    /// <summary>Gets the registered licence key types.</summary>
    public IReadOnlyCollection<Type> LicenseKeys => _licenseKeys;

    /// <summary>Registers the licence key type.</summary>
    public void Register<TLicenseKey>()
        where TLicenseKey : class
        => _licenseKeys.Add(typeof(TLicenseKey));
}
