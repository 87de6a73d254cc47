using System.Collections.Generic;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Models.Offers;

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
    }
}
