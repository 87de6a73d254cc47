using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Models.Offers;

namespace CYLATRO.Wawi.Marketplace.Scx.UI.Contracts.ApplicationServices.Offers
{
    /// <summary>
    /// Asks for the maximum or minimum stock of SCX offers and sets it; true when it was set.
    /// </summary>
    public interface IScxSetMinMaxStockDialogService
    {
        Task<bool> ShowSetMaxStockAsync(IEnumerable<ScxArtikelShopDto> offerMinMaxQuantityDtos, CancellationToken cancellationToken = default);

        Task<bool> ShowSetMinStockAsync(IEnumerable<ScxArtikelShopDto> offerMinMaxQuantityDtos, CancellationToken cancellationToken = default);
    }
}
