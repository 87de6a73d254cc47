namespace CYLATRO.Wawi.License.Core.Domain.Keys;

/// <summary>
/// The licence key of the extended WMS API feature.
/// </summary>
public sealed class FeatureWmsExtendedApiLicenseKey
{
}
