/*
 * Matches the ITEM-type lines of an SCX order to Wawi articles, then loads each matched article
 * with a name and a chosen description. MatchArtikel runs four lookups in a fixed order: offer id,
 * channel offer id, extern SKU on SCX offers, then the Wawi article number. Each lookup queries
 * the database in batches and writes a found article id back through MapArtikelId. The mapped
 * items then go to LoadArtikel, which reads article rows and descriptions and attaches one article
 * per item. All queries go through one SQL logging adapter built from the connection and logger
 * given to the constructor.
 */
using CYLATRO.Data.Contracts.TransferObjects.SCX;
using CYLATRO.Database;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Sync.Core.ApplicationServices.Scx;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Response.Events.Order;
using CYLATRO.Wawi.Sync.Core.Logging;
using prireTec.classes;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Diagnostics;
using System.Linq;

namespace melveFen.Classes.Sync.Scx.Services
{
    internal class ScxOrderItemMappingService
    {
        private readonly ScxLogger _logger;
        private readonly ScxSqlLoggerAdapter _scxSqlLoggerAdapter;

        public ScxOrderItemMappingService(IDbConnection connection, ScxLogger logger)
        {
            // Timing and match counts go to a proxy of the logger tagged with SyncCallType.Scx and
            // this type. The SQL adapter wraps the logger as it was passed in.
            _logger = logger.CreateProxy(SyncCallType.Scx, typeof(ScxOrderItemMappingService));
            _scxSqlLoggerAdapter = new ScxSqlLoggerAdapter(logger, connection);
        }

        /// <summary>
        /// Returns one ScxOrderItemToArtikel for each order item whose Type is "ITEM", compared
        /// case-insensitively, including items left unmapped. Items of other types are not in the
        /// result. shopId limits the offer-based lookups, and auftragSpracheId steers the
        /// description choice in LoadArtikel.
        /// </summary>
        public List<ScxOrderItemToArtikel> MatchArtikel(List<ScxOrderItem> orderItems, int shopId, int auftragSpracheId)
        {
            var stopwatch = new Stopwatch();
            stopwatch.Start();

            var orderProducts = orderItems.Where(item => item.Type.Equals("ITEM", StringComparison.InvariantCultureIgnoreCase))
                .Select(item => new ScxOrderItemToArtikel(item)).ToList();

            // Each filter is evaluated just before its call, so a pass only sees items whose
            // IsMapped is still false after the earlier passes. The call order therefore sets
            // which kind of match is tried first.
            MapByOfferId(orderProducts.Where(item => !item.IsMapped).ToList(), shopId);
            MapByChanneOfferId(orderProducts.Where(item => !item.IsMapped).ToList(), shopId);
            MapByExternSku(orderProducts.Where(item => !item.IsMapped).ToList(), shopId);
            MapBySku(orderProducts.Where(item => !item.IsMapped).ToList(), shopId);

            var countUnmapped = orderProducts.Count(item => !item.IsMapped);
            if (countUnmapped > 0)
            {
                _logger.Debug($"{countUnmapped} OrderItems konnten nicht gematched werden");
            }

            // Only mapped items are enriched with article data; unmapped ones are returned as they
            // are.
            LoadArtikel(orderProducts.Where(item => item.IsMapped).ToList(), shopId, auftragSpracheId);

            _logger.Debug($"Artikelmatching-Dauer: " + GetFormattedTime(stopwatch.Elapsed));

            return orderProducts;
        }

        /// <summary>
        /// Hours are folded into minutes. For example, 1 h 5 min 7 s formats as "65min 07sec".
        /// </summary>
        protected static string GetFormattedTime(TimeSpan timeSpan)
        {
            return $"{timeSpan.Hours * 60 + timeSpan.Minutes:D2}min {timeSpan.Seconds:D2}sec";
        }

        private void MapByOfferId(List<ScxOrderItemToArtikel> orderProducts, int shopId)
        {
            if (!orderProducts.Any())
            {
                return;
            }

            // Every item is keyed here, including those with OfferId 0 or below. Only positive ids
            // are queried, though, so those items never find a row in this pass.
            var orderProductLookup = orderProducts.ToLookup(item => item.OfferId);
            var offerIds = orderProducts.Where(item => item.OfferId > 0).Select(item => item.OfferId).Distinct().ToList();

            _logger.Debug($"Versuche {offerIds.Count} OrderItems über OfferId zu matchen");

            var matchedArtikel = new List<OfferArtikel>();
            // Offer ids are numeric and joined directly into the IN list, up to 300 per query.
            // Only offers of this shop with a kArtikel above 0 come back.
            foreach (var offerIdsChunk in offerIds.InSetsOf(300))
            {
                matchedArtikel.AddRange(_scxSqlLoggerAdapter.CaptureSqlQuery<OfferArtikel>(@"SELECT 
	tOffer.kOffer,
    tOffer.cChannelOfferId,
	tOffer.kArtikel,
	tOffer.kShop,
	'' AS cSku
FROM Scx.tOffer 
WHERE tOffer.kShop = @ShopId
    AND tOffer.kArtikel IS NOT NULL
    AND tOffer.kArtikel > 0
    AND tOffer.kOffer IN (" + string.Join(", ", offerIdsChunk) + ")",
                    new { ShopId = shopId }));
            }

            foreach (var matchedOfferArtikel in matchedArtikel)
            {
                // Every item sharing the returned offer id receives the same article id. The count
                // logged below counts returned rows, not items.
                foreach (var orderProduct in orderProductLookup[matchedOfferArtikel.OfferId])
                {
                    orderProduct.MapArtikelId(matchedOfferArtikel.ArtikelId);
                }
            }

            _logger.Debug($"{matchedArtikel.Count} konnten über OfferId gematched werden");
        }

        private void MapByChanneOfferId(List<ScxOrderItemToArtikel> orderProducts, int shopId)
        {
            if (!orderProducts.Any())
            {
                return;
            }

            var orderProductLookup = orderProducts.ToLookup(item => item.ChannelOfferId);
            // Null, empty or whitespace channel offer ids are not queried.
            var channelOfferIds = orderProducts.Where(item => !string.IsNullOrWhiteSpace(item.ChannelOfferId)).Select(item => item.ChannelOfferId).Distinct().ToList();

            _logger.Debug($"Versuche {channelOfferIds.Count} OrderItems über ChannelOfferIds zu matchen");

            var matchedArtikel = new List<OfferArtikel>();
            foreach (var offerIdsChunk in channelOfferIds.InSetsOf(300))
            {
                // Each value becomes its own string parameter named item0, item1 and so on within
                // the chunk, and these names form the IN list. ShopId is added only after that
                // text is built, so it stays out of the list.
                var parameters = offerIdsChunk.Select((item, counter) => DbValue.Create($"item{counter}", item, DbType.String)).ToList();
                var sqlParameters = string.Join(", ", parameters.Select(item => item.ParameterName));
                parameters.Add(DbValue.Create("ShopId", shopId, DbType.Int32));

                matchedArtikel.AddRange(_scxSqlLoggerAdapter.CaptureSqlQuery<OfferArtikel>(@"SELECT 
	tOffer.kOffer,
    tOffer.cChannelOfferId,
	tOffer.kArtikel,
	tOffer.kShop,
	'' AS cSku
FROM Scx.tOffer 
WHERE tOffer.kShop = @ShopId
    AND tOffer.kArtikel IS NOT NULL
    AND tOffer.kArtikel > 0
    AND tOffer.cChannelOfferId IN (" + sqlParameters + ")",
                    parameters));
            }

            foreach (var matchedOfferArtikel in matchedArtikel)
            {
                foreach (var orderProduct in orderProductLookup[matchedOfferArtikel.ChannelOfferId])
                {
                    orderProduct.MapArtikelId(matchedOfferArtikel.ArtikelId);
                }
            }


            _logger.Debug($"{matchedArtikel.Count} konnten über ChannelOfferIds gematched werden");
        }

        private void MapByExternSku(List<ScxOrderItemToArtikel> orderProducts, int shopId)
        {
            if (!orderProducts.Any())
            {
                return;
            }

            // Matching here uses SCX.tExternOffer.cSKU for offers of this shop. The returned cSku
            // is looked up against the items' ExternSku.
            var orderProductLookup = orderProducts.ToLookup(item => item.ExternSku);
            var externSkus = orderProducts.Where(item => !string.IsNullOrWhiteSpace(item.ExternSku)).Select(item => item.ExternSku).Distinct().ToList();

            _logger.Debug($"Versuche {externSkus.Count} OrderItems über ExternSkus zu matchen");

            var matchedArtikel = new List<OfferArtikel>();
            foreach (var externSkusChunk in externSkus.InSetsOf(300))
            {
                var parameters = externSkusChunk.Select((item, counter) => DbValue.Create($"item{counter}", item, DbType.String)).ToList();
                var sqlParameters = string.Join(", ", parameters.Select(item => item.ParameterName));
                parameters.Add(DbValue.Create("ShopId", shopId, DbType.Int32));

                matchedArtikel.AddRange(_scxSqlLoggerAdapter.CaptureSqlQuery<OfferArtikel>(@"SELECT 
	tOffer.kOffer,
    tOffer.cChannelOfferId,
	tOffer.kArtikel,
	tOffer.kShop,
	tExternOffer.cSKU AS cSku
FROM SCX.tOffer
JOIN SCX.tExternOffer ON tExternOffer.kOffer = tOffer.kOffer
WHERE tOffer.kShop = @ShopId
    AND tOffer.kArtikel IS NOT NULL
    AND tOffer.kArtikel > 0
	AND tExternOffer.cSKU IN (" + sqlParameters + ")",
                    parameters));
            }

            foreach (var matchedOfferArtikel in matchedArtikel)
            {
                foreach (var orderProduct in orderProductLookup[matchedOfferArtikel.Sku])
                {
                    orderProduct.MapArtikelId(matchedOfferArtikel.ArtikelId);
                }
            }

            _logger.Debug($"{matchedArtikel.Count} konnten über ExternSkus gematched werden");
        }

        /// <summary>
        /// Compares the items' ExternSku with dbo.tArtikel.cArtNr across all articles. The query
        /// has no shop condition, so only the item parameters are passed.
        /// </summary>
        private void MapBySku(List<ScxOrderItemToArtikel> orderProducts, int shopId)
        {
            if (!orderProducts.Any())
            {
                return;
            }

            var orderProductLookup = orderProducts.ToLookup(item => item.ExternSku);
            var externSkus = orderProducts.Where(item => !string.IsNullOrWhiteSpace(item.ExternSku)).Select(item => item.ExternSku).Distinct().ToList();

            _logger.Debug($"Versuche {externSkus.Count} OrderItems über Wawi-Skus zu matchen");

            var matchedArtikel = new List<OfferArtikel>();
            foreach (var externSkusChunk in externSkus.InSetsOf(300))
            {
                var parameters = externSkusChunk.Select((item, counter) => DbValue.Create($"item{counter}", item, DbType.String)).ToList();
                var sqlParameters = string.Join(", ", parameters.Select(item => item.ParameterName));

                // kOffer, cChannelOfferId and kShop are constants so the rows fit OfferArtikel.
                // Only kArtikel and cSku carry data.
                matchedArtikel.AddRange(_scxSqlLoggerAdapter.CaptureSqlQuery<OfferArtikel>(@"SELECT 
	0 AS kOffer,
    '' AS cChannelOfferId,
	tArtikel.kArtikel,
	0 AS kShop,
	tArtikel.cArtNr AS cSku
FROM dbo.tArtikel
WHERE tArtikel.cArtNr IN (" + sqlParameters + ")",
                    parameters));
            }

            foreach (var matchedOfferArtikel in matchedArtikel)
            {
                foreach (var orderProduct in orderProductLookup[matchedOfferArtikel.Sku])
                {
                    orderProduct.MapArtikelId(matchedOfferArtikel.ArtikelId);
                }
            }

            _logger.Debug($"{matchedArtikel.Count} konnten über Skus gematched werden");
        }

        /// <summary>
        /// Queries article rows for the mapped items in batches of 600 ids, picks one description
        /// per article, and passes the article to each item through MapArtikel. The second
        /// parameter receives the shop id from MatchArtikel and is compared with a description's
        /// ShopId.
        /// </summary>
        private void LoadArtikel(List<ScxOrderItemToArtikel> orderProducts, int spracheId, int auftragSpracheId)
        {
            var artikelList = new List<ScxWawiArtikel>();
            foreach (var artikelIdsChunk in orderProducts.Select(item => item.ArtikelId).InSetsOf(600))
            {
                // cName is the description in the standard language on platform 1, or an empty
                // string when there is none. nIstVater and kStueckliste above 0 become bit flags.
                artikelList.AddRange(_scxSqlLoggerAdapter.CaptureSqlQuery<ScxWawiArtikel>(@"SELECT tArtikel.kArtikel,
	CASE WHEN tArtikel.nIstVater > 0 THEN CAST(1 AS BIT) ELSE CAST(0 AS BIT) END AS nIstVariationsKombiVater,
	tArtikel.cArtNr,
	ISNULL(tArtikelBeschreibung.cName, '') AS cName,
 	tArtikel.fEKNetto,
 	CASE WHEN tArtikel.kStueckliste > 0 THEN CAST(1 AS BIT) ELSE CAST(0 AS BIT) END AS nIstStueckliste
FROM dbo.tArtikel
JOIN dbo.tSpracheUsed ON tSpracheUsed.nStandard = 1
LEFT JOIN dbo.tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tArtikel.kArtikel
	AND tArtikelBeschreibung.kSprache = tSpracheUsed.kSprache
	AND tArtikelBeschreibung.kPlattform = @PlattformId
WHERE tArtikel.kArtikel IN (" + string.Join(", ", artikelIdsChunk) + ");", new { PlattformId = 1 }));
            }

            // Rows repeat when several items share an article id, or when more than one
            // tSpracheUsed row has nStandard = 1. Only the first row per kArtikel is kept, which
            // also keeps ToDictionary below from failing on duplicate keys.
            var artikelListUnique = artikelList.GroupBy(item => item.ArtikelId).Select(item => item.First()).ToList();
            var artikelIds = artikelListUnique.Select(item => item.ArtikelId).ToList();
            var beschreibungList = new List<ScxWawiArtikelBeschreibung>();
            foreach (var artikelIdsChunk in artikelIds.InSetsOf(600))
            {
                // Loads every description of each article across languages, shops and platforms.
                // nStandardSprache is 1 only when the language has a tSpracheUsed row with a
                // non-zero nStandard.
                beschreibungList.AddRange(_scxSqlLoggerAdapter.CaptureSqlQuery<ScxWawiArtikelBeschreibung>(@"SELECT 
	tArtikelBeschreibung.kArtikel,
	tArtikelBeschreibung.cName,
	tArtikelBeschreibung.kSprache,
	tArtikelBeschreibung.kShop,
	tArtikelBeschreibung.kPlattform,
	CASE WHEN ISNULL(tSpracheUsed.nStandard, 0) = 0 THEN CAST(0 AS BIT) ELSE CAST(1 AS BIT) END AS nStandardSprache	
FROM dbo.tArtikelBeschreibung
LEFT JOIN dbo.tSpracheUsed ON tSpracheUsed.kSprache = tArtikelBeschreibung.kSprache
WHERE tArtikelBeschreibung.kArtikel IN (" + string.Join(", ", artikelIdsChunk) + ");"));
            }

            var beschreibungDict = beschreibungList.ToLookup(item => item.ArtikelId);

            foreach (var artikel in artikelListUnique)
            {
                var beschreibungen = beschreibungDict[artikel.ArtikelId].ToList();
                // With DEFAULT_SPRACHE, only the standard-language description with ShopId 0 on
                // platform 1 is accepted; otherwise Beschreibung stays null.
                if(GlobalOptions.ScxProductnameOptionsType == ScxProductnameOptionsType.DEFAULT_SPRACHE)
                {
                    artikel.Beschreibung = beschreibungen.FirstOrDefault(item => item.IstStandardSprache && item.ShopId == 0 && item.PlattformId == 1) ??
                        null;

                }
                else
                {
                    // Otherwise the first hit in this order wins. First, the order's language with
                    // ShopId equal to the shop id passed in. Second, any standard-language
                    // description on platform 8. Third, the standard-language description with
                    // ShopId 0 on platform 1. Example: with no order-language row, a platform-8
                    // standard row is chosen before the platform-1 one.
                    artikel.Beschreibung = beschreibungen.FirstOrDefault(item => item.SpracheId == auftragSpracheId && item.ShopId == spracheId) ??
                    beschreibungen.FirstOrDefault(item => item.IstStandardSprache && item.PlattformId == 8) ??
                    beschreibungen.FirstOrDefault(item => item.IstStandardSprache && item.ShopId == 0 && item.PlattformId == 1) ??
                    null;
                }
            }

            var artikelDict = artikelListUnique.ToDictionary(item => item.ArtikelId);

            // Items whose article id returned no row get no article.
            foreach (var orderProduct in orderProducts)
            {
                if (artikelDict.TryGetValue(orderProduct.ArtikelId, out var artikel))
                {
                    orderProduct.MapArtikel(artikel);
                }
            }
        }

        private class OfferArtikel
        {
            [Column("kOffer")]
            public long OfferId { get; set; }

            [Column("cChannelOfferId")]
            public string ChannelOfferId { get; set; }

            [Column("kArtikel")]
            public int ArtikelId { get; set; }

            [Column("kShop")]
            public int ShopId { get; set; }

            [Column("cSku")]
            public string Sku { get; set; }
        }
    }
}
