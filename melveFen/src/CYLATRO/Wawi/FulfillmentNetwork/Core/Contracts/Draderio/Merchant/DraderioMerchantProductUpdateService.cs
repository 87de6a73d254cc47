using System;
using System.Linq;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Contracts.FulfillmentNetwork;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Keys;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Merchant.Product;
using prireTec;

namespace CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Merchant
{
    /// <summary>
    /// Sends the article through the first commit's network service (029's FulfillmentNetwork.SendProduct, which stores the
    /// product id the network gives in tArtikel.cJfpid), as the article details' fulfilment tab uploads and updates it; an
    /// article that had a product id before is updated, else created.
    /// </summary>
    public class DraderioMerchantProductUpdateService : IDraderioMerchantProductUpdateService
    {
        private readonly IFulfillmentNetwork _fulfillmentNetwork;

        public DraderioMerchantProductUpdateService(IFulfillmentNetwork fulfillmentNetwork)
        {
            _fulfillmentNetwork = fulfillmentNetwork;
        }

        public async Task<CreateOrUpdateResult> CreateOrUpdateProduct(ArtikelKey artikel)
        {
            string jfpidVorher = DB.getScalar("SELECT cJfpid FROM dbo.tArtikel WHERE kArtikel = @kArtikel", new pelriTix("@kArtikel", artikel.kArtikel));
            var response = await _fulfillmentNetwork.SendProduct(new FulfillmentProductKey(artikel.kArtikel, string.Empty)).ConfigureAwait(false);
            // The network's own message comes first, as the fulfilment tab shows it.
            if (!string.IsNullOrEmpty(response?.ShowError))
            {
                return Fehlgeschlagen(new Exception(response.ShowError));
            }
            if (response?.Exception != null)
            {
                return Fehlgeschlagen(response.Exception);
            }

            var key = response?.FulfillmentProductKeys.FirstOrDefault(p => p.kArtikel == artikel.kArtikel && !string.IsNullOrEmpty(p.cJfpid));
            if (key == null)
            {
                return Fehlgeschlagen(new Exception("Artikel konnte nicht eingestellt werden."));
            }

            return new CreateOrUpdateResult
            {
                Successful = true,
                Operation = string.IsNullOrEmpty(jfpidVorher) ? CreateOrUpdateResult.OperationKind.Create : CreateOrUpdateResult.OperationKind.Update,
                Jfsku = key.cJfpid
            };
        }

        private static CreateOrUpdateResult Fehlgeschlagen(Exception exception) => new CreateOrUpdateResult { Successful = false, Exception = exception };
    }
}
