using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Models.Offers;
using CYLATRO.Wawi.Marketplace.Scx.Types.Keys;

namespace CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Services.Offer
{
    /// <summary>
    /// Changes SCX offers.
    /// </summary>
    public interface IScxOfferService
    {
        /// <summary>
        /// Sets the minimum and/or maximum stock of the offers; null leaves a value as it is.
        /// </summary>
        void SetMinMaxStock(IEnumerable<ScxArtikelShopDto> offers, int? minStock, int? maxStock);

        /// <summary>
        /// Marks the shop's offers to be ended on their channel.
        /// </summary>
        Task SetOfferToEndAsync(ShopKey shopKey, IEnumerable<ScxOfferKey> offerKeys, CancellationToken cancellationToken);

        /// <summary>
        /// Marks the offers to be sent to their channel again as a whole.
        /// </summary>
        Task SetOfferToCompleteUpdateAsync(IEnumerable<ScxOfferKey> offerKeys);

        /// <summary>
        /// Marks the offers' stock as not yet sent to their channel.
        /// </summary>
        void SetOfferToStockUpdate(IEnumerable<ScxOfferKey> offerKeys);

        /// <summary>
        /// Deletes the offers; <paramref name="deleteOfferData"/> also removes their external offer data and errors.
        /// </summary>
        Task DeleteOfferAsync(IEnumerable<ScxOfferKey> offerKeys, bool deleteOfferData);
    }
}
