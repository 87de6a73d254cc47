// Stand-in for the banking SDK's map from a country's EBICS order types to their business transactions (not served by
// NuGet).
namespace Galvira.EBICS
{
    public sealed class EbicsServiceMap
    {
        private readonly string _countryCode;

        private EbicsServiceMap(string countryCode)
        {
            _countryCode = countryCode;
        }

        public static EbicsServiceMap CreateServiceMap(string countryCode)
        {
            return new EbicsServiceMap(countryCode);
        }

        public EbicsService CreateService(string orderType)
        {
            return new EbicsService(_countryCode, orderType);
        }
    }
}
