using CYLATRO.Wawi.License.Core.Domain.Model;

namespace CYLATRO.Wawi.License.Core.Contracts
{
    /// <summary>
    /// Tells whether a feature is licensed; <typeparamref name="TKey" /> names the feature.
    /// </summary>
    public interface ILicenseServiceV2
    {
        FeatureLicense GetLicenseByKey<TKey>();
    }
}
