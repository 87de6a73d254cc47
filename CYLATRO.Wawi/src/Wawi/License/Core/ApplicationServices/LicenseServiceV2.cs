// Stand-in for the vendor's licence server, which cannot be reached here: it always refuses.
using CYLATRO.Wawi.License.Core.Contracts;
using CYLATRO.Wawi.License.Core.Domain.Model;

namespace CYLATRO.Wawi.License.Core.ApplicationServices
{
    public class LicenseServiceV2 : ILicenseServiceV2
    {
        public FeatureLicense GetLicenseByKey<TKey>()
        {
            return new FeatureLicense(false, new[] { "Der Lizenzserver ist nicht erreichbar: " + typeof(TKey).Name + " ist nicht lizenziert." });
        }
    }
}
