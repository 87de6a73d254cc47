using System;
using System.Collections.Generic;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Preise;
using CYLATRO.Data.Contracts.Keys;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels
{
    /// <summary>
    /// The article of the article details as its pages and the client's price calculation see it.
    /// </summary>
    public interface IArtikelVm : IDisposable
    {
        /// <summary>
        /// The article's own net sales price, used where no price of a shop and customer group applies.
        /// </summary>
        decimal VkNetto { get; }

        /// <summary>
        /// The article's prices per shop, one entry a customer group.
        /// </summary>
        IDictionary<ShopKey, IList<IArtikelPreiseVm>> ArtikelPreise { get; }
    }
}
