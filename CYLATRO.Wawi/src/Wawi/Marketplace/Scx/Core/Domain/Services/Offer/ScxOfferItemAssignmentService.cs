using System;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Services.Offer;
using CYLATRO.Wawi.Marketplace.Scx.Types.Exceptions.Offers;
using CYLATRO.Wawi.Marketplace.Scx.Types.Keys;

namespace CYLATRO.Wawi.Marketplace.Scx.Core.Domain.Services.Offer
{
    /// <summary>
    /// Assigns an article and the channel's category to an offer in SCX.tOffer, on a connection of the factory that the
    /// container hands in.
    /// </summary>
    public class ScxOfferItemAssignmentService : IScxOfferItemAssignmentService
    {
        private const string AssignSql = "UPDATE SCX.tOffer SET kArtikel = @kArtikel, kKategorie = @kKategorie WHERE kOffer = @kOffer";

        private readonly Func<IDatabaseConnection> _connectionFactory;

        public ScxOfferItemAssignmentService(Func<IDatabaseConnection> connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        /// <summary>
        /// An offer that no row holds any more cannot take the article.
        /// </summary>
        public Task AssignItemToOfferAsync(ScxOfferKey offerKey, ArtikelKey artikelKey, ScxCategoryKey categoryKey, CancellationToken cancellationToken)
        {
            return Task.Run(() =>
            {
                int changed;
                using (var connection = _connectionFactory())
                {
                    changed = connection.ExecuteNonQuery(AssignSql, new { kArtikel = artikelKey.kArtikel, kKategorie = categoryKey.kCategory, kOffer = offerKey.kOffer });
                }

                if (changed == 0)
                {
                    throw new MarketplaceOfferAssignmentFailedException($"Das Angebot {offerKey.kOffer} besteht nicht mehr.");
                }
            }, cancellationToken);
        }
    }
}
