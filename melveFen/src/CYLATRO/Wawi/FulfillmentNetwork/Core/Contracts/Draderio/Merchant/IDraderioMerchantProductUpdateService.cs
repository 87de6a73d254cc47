using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Merchant.Product;

namespace CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Merchant
{
    /// <summary>
    /// The merchant's articles as products of the fulfillment network (<c>Draderio.Merchant.ProductUpdateService</c>: the
    /// workflow action that puts an article into the network or updates it there).
    /// </summary>
    public interface IDraderioMerchantProductUpdateService
    {
        /// <summary>Sends the article to the network: created there when it has no product id yet, else updated.</summary>
        Task<CreateOrUpdateResult> CreateOrUpdateProduct(ArtikelKey artikel);
    }
}
