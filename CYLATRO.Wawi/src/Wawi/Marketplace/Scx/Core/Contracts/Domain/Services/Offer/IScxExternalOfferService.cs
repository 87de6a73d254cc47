using System.Collections.Generic;
using System.Threading.Tasks;
using CYLATRO.Wawi.Marketplace.Scx.Types.Keys;

namespace CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Services.Offer
{
    /// <summary>
    /// Changes the offers that a further channel holds beyond the program's own (external offers).
    /// </summary>
    public interface IScxExternalOfferService
    {
        /// <summary>
        /// Removes the article from the external offers; <paramref name="removeOfferData"/> also drops the link to the
        /// article's channel data.
        /// </summary>
        Task RemoveItemFromOfferAsync(IEnumerable<ScxOfferKey> offerKeys, bool removeOfferData);
    }
}
