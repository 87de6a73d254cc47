using System.Collections.Generic;
using CYLATRO.Database.Entities.SCX;
using CYLATRO.Wawi.Marketplace.Scx.Types.Keys;

namespace CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Services.Offer.Prices
{
    /// <summary>
    /// Reads the prices of SCX offers.
    /// </summary>
    public interface IScxPriceService
    {
        /// <summary>
        /// The offer's prices by quantity, the lowest quantity first; none when the offer has no article or no price.
        /// </summary>
        IEnumerable<OfferPriceDetailEntity> GetOfferPriceDetails(ScxOfferKey offerKey);
    }
}
