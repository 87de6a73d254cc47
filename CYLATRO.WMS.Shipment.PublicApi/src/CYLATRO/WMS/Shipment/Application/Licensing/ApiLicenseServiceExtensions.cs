using CYLATRO.Wawi.License.Core.ApplicationServices;
using CYLATRO.Wawi.License.Core.Domain.Keys;
using CYLATRO.WMS.Shipment.Application.Contracts.Exceptions;

namespace CYLATRO.WMS.Shipment.Application.Licensing;

/// <summary>
/// The licence check of the shipment operations: they need the extended WMS API.
/// </summary>
internal static class ApiLicenseServiceExtensions
{
    /// <summary>
    /// Throws a <see cref="LicensingException"/>, its error code the name of the licence key, unless the extended
    /// WMS API is licensed.
    /// </summary>
    public static void EnsureWmsExtendedApiLicensed(this ApiLicenseService licenseService)
    {
        if (!licenseService.IsLicensed<FeatureWmsExtendedApiLicenseKey>(out var error))
        {
            throw new LicensingException(nameof(FeatureWmsExtendedApiLicenseKey), error);
        }
    }
}
