// Stand-in for the banking SDK's EBICS 3 business transaction (BTF) of an order type (not served by NuGet).
namespace Galvira.EBICS
{
    public sealed class EbicsService
    {
        public EbicsService(string countryCode, string orderType)
        {
            CountryCode = countryCode;
            OrderType = orderType;
        }

        public string CountryCode { get; }

        public string OrderType { get; }
    }
}
