using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Models.Offers;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Services.Offer;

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
    }
}
