// Stand-in for the client of the vendor's cloud merchant service (image store), which cannot be reached here: it validates nothing.
namespace CYLATRO.Cloud.Merchants
{
    public class MerchantApiClient
    {
        /// <summary>Whether the cloud service knows the merchant; without the service, none is known.</summary>
        public bool ValidateUuid(string uuid, string secret)
        {
            return false;
        }
    }
}
