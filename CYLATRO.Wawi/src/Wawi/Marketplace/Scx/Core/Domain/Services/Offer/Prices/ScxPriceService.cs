using System;
using System.Collections.Generic;
using CYLATRO.Database;
using CYLATRO.Database.Entities.SCX;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Services.Offer.Prices;
using CYLATRO.Wawi.Marketplace.Scx.Types.Keys;

namespace CYLATRO.Wawi.Marketplace.Scx.Core.Domain.Services.Offer.Prices
{
    /// <summary>
    /// Reads an SCX offer's (SCX.tOffer) prices: the quantity tiers of its article's price (dbo.tPreis, dbo.tPreisDetail)
    /// for the customer group of its shop (dbo.tShopScx.kKundenGruppe), the Wawi's price (no shop, no customer). The
    /// price last sent to the channel is the offer's net price (fNettoPreis) with its time (dPreisAktualisiertUtc); it
    /// belongs to the net price, the tier from quantity 0. Each call opens a connection of the factory that the
    /// container hands in.
    /// </summary>
    public class ScxPriceService : IScxPriceService
    {
        private const string OfferPriceDetailsSql =
            @"SELECT tPreisDetail.nAnzahlAb AS Quantity, tPreisDetail.fNettoPreis AS CurrentPrice,
    CASE WHEN tPreisDetail.nAnzahlAb = 0 THEN tOffer.fNettoPreis END AS LastPrice,
    CASE WHEN tPreisDetail.nAnzahlAb = 0 THEN tOffer.dPreisAktualisiertUtc END AS LastPriceDateUtc
FROM SCX.tOffer
JOIN dbo.tShopScx ON tShopScx.kShop = tOffer.kShop
JOIN dbo.tPreis ON tPreis.kArtikel = tOffer.kArtikel AND tPreis.kKundenGruppe = tShopScx.kKundenGruppe
    AND tPreis.kKunde = 0 AND tPreis.kShop = 0
JOIN dbo.tPreisDetail ON tPreisDetail.kPreis = tPreis.kPreis
WHERE tOffer.kOffer = @kOffer
ORDER BY tPreisDetail.nAnzahlAb";

        private readonly Func<IDatabaseConnection> _connectionFactory;

        public ScxPriceService(Func<IDatabaseConnection> connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        public IEnumerable<OfferPriceDetailEntity> GetOfferPriceDetails(ScxOfferKey offerKey)
        {
            using (var connection = _connectionFactory())
            {
                return connection.Query<OfferPriceDetailEntity>(OfferPriceDetailsSql, new { kOffer = offerKey.kOffer });
            }
        }
    }
}
