using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CYLATRO.Database;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Services.Offer;
using CYLATRO.Wawi.Marketplace.Scx.Types.Keys;

namespace CYLATRO.Wawi.Marketplace.Scx.Core.Domain.Services.Offer
{
    /// <summary>
    /// Removes the article from external offers in SCX.tOffer (an external offer keeps its row in SCX.tExternOffer). Each
    /// call opens a connection of the factory that the container hands in.
    /// </summary>
    public class ScxExternalOfferService : IScxExternalOfferService
    {
        private const string RemoveItemSql = "UPDATE SCX.tOffer SET kArtikel = NULL WHERE kOffer = @kOffer";

        private const string RemoveItemAndDataSql = "UPDATE SCX.tOffer SET kArtikel = NULL, kVerkaufskanalArtikelData = 0 WHERE kOffer = @kOffer";

        private readonly Func<IDatabaseConnection> _connectionFactory;

        public ScxExternalOfferService(Func<IDatabaseConnection> connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        /// <summary>
        /// All offers in one batch; nothing when no offer is given.
        /// </summary>
        public Task RemoveItemFromOfferAsync(IEnumerable<ScxOfferKey> offerKeys, bool removeOfferData)
        {
            var keys = offerKeys.ToList();
            return Task.Run(() =>
            {
                if (keys.Count == 0)
                {
                    return;
                }

                using (var connection = _connectionFactory())
                using (var batch = connection.BeginBatch())
                {
                    foreach (var key in keys)
                    {
                        batch.ExecuteNonQuery(removeOfferData ? RemoveItemAndDataSql : RemoveItemSql, new { kOffer = key.kOffer });
                    }
                }
            });
        }
    }
}
