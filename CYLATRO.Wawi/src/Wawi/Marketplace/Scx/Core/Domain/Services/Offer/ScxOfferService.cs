using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Enums;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Models.Offers;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Services.Offer;
using CYLATRO.Wawi.Marketplace.Scx.Types.Keys;

namespace CYLATRO.Wawi.Marketplace.Scx.Core.Domain.Services.Offer
{
    /// <summary>
    /// Changes the SCX offers in SCX.tOffer, an offer being the article a shop sells. Each call opens a connection of the
    /// factory that the container hands in.
    /// </summary>
    public class ScxOfferService : IScxOfferService
    {
        private const string SetMinMaxStockSql =
            "UPDATE SCX.tOffer SET nMindestBestand = ISNULL(@nMindestBestand, nMindestBestand), nMaximalerBestand = ISNULL(@nMaximalerBestand, nMaximalerBestand) "
            + "WHERE kArtikel = @kArtikel AND kShop = @kShop";

        private const string SetOfferToEndSql = "UPDATE SCX.tOffer SET nWawiStatus = @nWawiStatus WHERE kOffer = @kOffer AND kShop = @kShop";

        private const string SetOfferToCompleteUpdateSql = "UPDATE SCX.tOffer SET nStatus = @nStatus WHERE kOffer = @kOffer";

        private const string SetOfferToStockUpdateSql = "UPDATE SCX.tOffer SET dMengeAktualisiert = NULL WHERE kOffer = @kOffer";

        private static readonly string[] DeleteOfferDataSql =
        {
            "DELETE FROM SCX.tOfferFehler WHERE kOffer = @kOffer",
            "DELETE FROM SCX.tExternOffer WHERE kOffer = @kOffer"
        };

        private const string DeleteOfferSql = "DELETE FROM SCX.tOffer WHERE kOffer = @kOffer";

        private readonly Func<IDatabaseConnection> _connectionFactory;

        public ScxOfferService(Func<IDatabaseConnection> connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        /// <summary>
        /// All offers in one transaction.
        /// </summary>
        public void SetMinMaxStock(IEnumerable<ScxArtikelShopDto> offers, int? minStock, int? maxStock)
        {
            var list = offers.ToList();
            if (!list.Any() || (minStock == null && maxStock == null))
            {
                return;
            }

            using (var connection = _connectionFactory())
            using (var batch = connection.BeginBatch())
            {
                foreach (var offer in list)
                {
                    batch.ExecuteNonQuery(SetMinMaxStockSql, new
                    {
                        nMindestBestand = minStock,
                        nMaximalerBestand = maxStock,
                        kArtikel = offer.ArtikelKey.kArtikel,
                        kShop = offer.ShopKey.kShop,
                    });
                }
            }
        }

        /// <summary>
        /// The shop's offers get the upcoming action <see cref="ScxAngebotWawiStatus.Beenden"/>; an offer of another shop
        /// stays as it is.
        /// </summary>
        public Task SetOfferToEndAsync(ShopKey shopKey, IEnumerable<ScxOfferKey> offerKeys, CancellationToken cancellationToken)
        {
            var keys = offerKeys.ToList();
            return Task.Run(() => Execute(keys, key => new { nWawiStatus = (int)ScxAngebotWawiStatus.Beenden, kOffer = key.kOffer, kShop = shopKey.kShop }, SetOfferToEndSql),
                            cancellationToken);
        }

        /// <summary>
        /// The offers go back to <see cref="ScxAngebotStatus.WirdAktualisiert"/>, the state of the window's "to update" list.
        /// </summary>
        public Task SetOfferToCompleteUpdateAsync(IEnumerable<ScxOfferKey> offerKeys)
        {
            var keys = offerKeys.ToList();
            return Task.Run(() => Execute(keys, key => new { nStatus = (byte)ScxAngebotStatus.WirdAktualisiert, kOffer = key.kOffer }, SetOfferToCompleteUpdateSql));
        }

        /// <summary>
        /// The offers' stock counts as not yet sent: their time of the last stock update is cleared.
        /// </summary>
        public void SetOfferToStockUpdate(IEnumerable<ScxOfferKey> offerKeys)
        {
            Execute(offerKeys.ToList(), key => new { kOffer = key.kOffer }, SetOfferToStockUpdateSql);
        }

        /// <summary>
        /// Deletes the offers; with <paramref name="deleteOfferData"/> their errors and external offer rows first.
        /// </summary>
        public Task DeleteOfferAsync(IEnumerable<ScxOfferKey> offerKeys, bool deleteOfferData)
        {
            var keys = offerKeys.ToList();
            var statements = deleteOfferData ? DeleteOfferDataSql.Concat(new[] { DeleteOfferSql }).ToArray() : new[] { DeleteOfferSql };
            return Task.Run(() => Execute(keys, key => new { kOffer = key.kOffer }, statements));
        }

        /// <summary>
        /// Runs the statements for each offer in one batch of one connection; nothing when no offer is given.
        /// </summary>
        private void Execute(IList<ScxOfferKey> keys, Func<ScxOfferKey, object> parameters, params string[] statements)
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
                    foreach (var statement in statements)
                    {
                        batch.ExecuteNonQuery(statement, parameters(key));
                    }
                }
            }
        }
    }
}
