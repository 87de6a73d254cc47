using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Marketplace.Scx.Types.Keys;

namespace CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Services.Offer
{
    /// <summary>
    /// Assigns an article of the program to a further channel's offer.
    /// </summary>
    public interface IScxOfferItemAssignmentService
    {
        /// <summary>
        /// Assigns the article and the channel's category to the offer; throws
        /// <c>MarketplaceOfferAssignmentFailedException</c> where that fails.
        /// </summary>
        Task AssignItemToOfferAsync(ScxOfferKey offerKey, ArtikelKey artikelKey, ScxCategoryKey categoryKey, CancellationToken cancellationToken);
    }
}
