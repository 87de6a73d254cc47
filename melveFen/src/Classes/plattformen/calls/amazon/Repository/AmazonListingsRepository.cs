/*
 * Holds the SQL that maintains stored Amazon offers. It deletes a user's offer rows for a
 * platform, bulk-writes new ones and stamps the user's inventory date, then adjusts the dependent
 * mapping, extension, new-offer and shipping-group tables. The class keeps no state beyond the
 * connection, and every statement passes no cancellation and the same 7200 timeout argument. Most
 * statements read pf_amazon_angebot, so their results depend on whether a user's delete and insert
 * ran first.
 */
using CYLATRO.Database;
using CYLATRO.Framework.Core.Tools.Linq;
using melveFen.Classes.plattformen.calls.amazon.Entities;
using prireTec.classes;
using System.Collections.Generic;
using System.Threading;

namespace melveFen.Classes.plattformen.calls.amazon.Repository
{
    public class AmazonListingsRepository
    {
        private readonly IDatabaseConnection _connection;

        public AmazonListingsRepository(IDatabaseConnection connection)
        {
            _connection = connection;
        }

        /// <summary>
        /// Removes every offer row for the user and platform pair and nothing else; the extension
        /// and mapping rows stay for the later methods to reconcile.
        /// </summary>
        public void DeleteByUserAndPlattform(int userId, int plattformId)
        {
            //Die alten Daten löschen
            var loeschen = $@"DELETE FROM dbo.pf_amazon_angebot 
WHERE pf_amazon_angebot.nPlattform = @PlattformId 
    AND pf_amazon_angebot.kUser = @UserId";

            _connection.ExecuteNonQuery(loeschen
                , new { UserId = userId, PlattformId = plattformId }
                , CancellationToken.None
                , 7200
                );
        }

        /// <summary>
        /// Sends the list to the connection in sets of 300 through InSetsOf, so no single
        /// CreateOrUpdate call carries the whole list.
        /// </summary>
        public void CreateOrUpdate(IList<ListingsEntity> listingsList)
        {
            //Die neuen Daten einfügen
            foreach (IList<ListingsEntity> batch in listingsList.InSetsOf(300))
            {
                _connection.CreateOrUpdate(batch);
            }
        }

        /// <summary>
        /// Stamps the server time only on an active user row (nAktiv = 1); an inactive or unknown
        /// user id updates nothing.
        /// </summary>
        public void SetUserInventoryDateNow(int userId)
        {
			_connection.ExecuteNonQuery(@"UPDATE dbo.pf_user
SET pf_user.dInventardaten = GETDATE()
WHERE pf_user.kUser = @UserId
	AND pf_user.nAktiv = 1", new { UserId = userId }
			, CancellationToken.None
			, 7200
			);
		}

        /// <summary>
        /// Lists offers whose SKU equals the article number of an article not marked 'N' and which
        /// have no mapping yet for their user. It spans all users, so a SKU held by two users
        /// appears twice, sorted by SKU.
        /// </summary>
        public IList<AmazonAngebotMappingLiteEntity> GetAmazonAngebotMappings()
        {
            return _connection.Query<AmazonAngebotMappingLiteEntity>(@"SELECT 
	tartikel.kArtikel, 
	tartikel.cArtNr, 
	pf_amazon_angebot.cSellerSKU
FROM dbo.pf_amazon_angebot
JOIN dbo.tArtikel ON tartikel.cArtNr = pf_amazon_angebot.cSellerSKU
LEFT JOIN dbo.pf_amazon_angebot_mapping ON pf_amazon_angebot_mapping.cSellerSKU = pf_amazon_angebot.cSellerSKU 
	AND pf_amazon_angebot_mapping.kUser = pf_amazon_angebot.kUser
LEFT JOIN dbo.pf_amazon_angebot_ext ON pf_amazon_angebot_ext.cSellerSKU =pf_amazon_angebot.cSellerSKU 
	AND pf_amazon_angebot_ext.kUser = pf_amazon_angebot.kUser
    AND pf_amazon_angebot_ext.nPlattform = pf_amazon_angebot.nPlattform
WHERE pf_amazon_angebot_mapping.cSellerSKU IS NULL                        
    AND tartikel.cAktiv !='N'
ORDER BY pf_amazon_angebot.cSellerSKU;");
        }

        /// <summary>
        /// Inserts mappings for the same unmapped offers the query above lists. Grouping by user,
        /// SKU and article turns several platform rows of one offer into a single source row. The
        /// MERGE only inserts where no mapping with that user and SKU exists.
        /// </summary>
        public void CreateMappingsForUnknownOffer()
        {
            _connection.ExecuteNonQuery(@"MERGE INTO dbo.pf_amazon_angebot_mapping
USING 
(
	SELECT 
		tartikel.kArtikel, 
		pf_amazon_angebot.cSellerSKU, 
		pf_amazon_angebot.kUser
	FROM dbo.pf_amazon_angebot 
	JOIN dbo.tartikel ON tartikel.cArtNr = pf_amazon_angebot.cSellerSKU
	LEFT JOIN pf_amazon_angebot_mapping ON pf_amazon_angebot_mapping.cSellerSKU = pf_amazon_angebot.cSellerSKU 
		AND pf_amazon_angebot_mapping.kUser = pf_amazon_angebot.kUser
	LEFT JOIN pf_amazon_angebot_ext ON pf_amazon_angebot_ext.cSellerSKU =pf_amazon_angebot.cSellerSKU 
		AND pf_amazon_angebot_ext.kUser = pf_amazon_angebot.kUser
		AND pf_amazon_angebot_ext.nPlattform = pf_amazon_angebot.nPlattform
	WHERE pf_amazon_angebot_mapping.cSellerSKU IS NULL 
		AND tartikel.cAktiv !='N'
	GROUP BY pf_amazon_angebot.kUser, pf_amazon_angebot.cSellerSKU, tartikel.kArtikel
) AS Src ON pf_amazon_angebot_mapping.kUser = Src.kUser AND pf_amazon_angebot_mapping.cSellerSKU = Src.cSellerSKU 
WHEN NOT MATCHED BY TARGET THEN 
	INSERT (kArtikel, cSellerSKU, kUser) 
		VALUES (Src.kArtikel, Src.cSellerSKU, Src.kUser);"
				, null
				, CancellationToken.None
				, 7200
			);
        }

        /// <summary>
        /// For one user, sets each ext row's nMaxBestand to the highest value its SKU holds across
        /// platforms, counting only ext rows that still have an offer row. For example, a SKU with
        /// 5 on one platform and 8 on another ends with 8 on both. SKUs with no offer rows get no
        /// sub1 row and stay unchanged.
        /// </summary>
        public void SetMaxBestandForEu(int userId)
        {
            _connection.ExecuteNonQuery(@"UPDATE dbo.pf_amazon_angebot_ext
SET pf_amazon_angebot_ext.nMaxBestand = sub1.Bestand
FROM dbo.pf_amazon_angebot_ext, 
(
	SELECT 
		pf_amazon_angebot_ext.cSellerSKU, 
		MAX(pf_amazon_angebot_ext.nMaxBestand) AS Bestand 
	FROM dbo.pf_amazon_angebot_ext
	JOIN dbo.pf_amazon_angebot ON pf_amazon_angebot.cSellerSKU = pf_amazon_angebot_ext.cSellerSKU
		AND pf_amazon_angebot.kUser = pf_amazon_angebot_ext.kUser
		AND pf_amazon_angebot.nPlattform = pf_amazon_angebot_ext.nPlattform
	WHERE pf_amazon_angebot_ext.kUser = @UserId
	GROUP BY pf_amazon_angebot_ext.cSellerSKU
) sub1
WHERE pf_amazon_angebot_ext.cSellerSKU = sub1.cSellerSKU
	AND pf_amazon_angebot_ext.kUser = @UserId;"
			, new { UserId = userId }
				, CancellationToken.None
				, 7200
			);
        }

        /// <summary>
        /// For the user's ext rows that already have a max stock, copies the offer's nQuantity into
        /// nMaxBestand when no active article is mapped. That covers offers with no mapping and
        /// offers whose mapped article is missing or marked 'N', since the 'N' test sits in the
        /// join.
        /// </summary>
        public void SetMaxBestandForNonMatchableOffer(int userId)
        {
            _connection.ExecuteNonQuery(@"UPDATE dbo.pf_amazon_angebot_ext
SET pf_amazon_angebot_ext.nMaxBestand = pf_amazon_angebot.nQuantity
FROM dbo.pf_amazon_angebot_ext
JOIN dbo.pf_amazon_angebot ON pf_amazon_angebot.cSellerSKU = pf_amazon_angebot_ext.cSellerSKU
	AND pf_amazon_angebot.kUser = pf_amazon_angebot_ext.kUser
	AND pf_amazon_angebot.nPlattform = pf_amazon_angebot_ext.nPlattform
LEFT JOIN dbo.pf_amazon_angebot_mapping ON pf_amazon_angebot_mapping.cSellerSKU = pf_amazon_angebot_ext.cSellerSKU
	AND pf_amazon_angebot_mapping.kUser = pf_amazon_angebot_ext.kUser 
LEFT JOIN dbo.tArtikel ON tArtikel.kArtikel = pf_amazon_angebot_mapping.kArtikel
	AND tArtikel.cAktiv != 'N'
WHERE pf_amazon_angebot_ext.kUser = @UserId
	AND pf_amazon_angebot_ext.nMaxBestand IS NOT NULL
	AND tartikel.kArtikel IS NULL"
				, new { UserId = userId }
				, CancellationToken.None
				, 7200
			);
        }

        /// <summary>
        /// Across all users, deletes pf_amazon_angebot_neu entries whose user, platform and SKU now
        /// exist in pf_amazon_angebot, leaving only offers still missing there.
        /// </summary>
        public void DeleteFromPfAmazonAngebotNeu()
        {
            _connection.ExecuteNonQuery(@"DELETE dbo.pf_amazon_angebot_neu
FROM dbo.pf_amazon_angebot
JOIN dbo.pf_amazon_angebot_neu ON pf_amazon_angebot_neu.cSellerSKU = pf_amazon_angebot.cSellerSKU 
    AND pf_amazon_angebot_neu.kUser = pf_amazon_angebot.kUser 
    AND pf_amazon_angebot_neu.nPlattform = pf_amazon_angebot.nPlattform;"
				, null
				, CancellationToken.None
				, 7200
			);
        }

        /// <summary>
        /// Across all users, resets a pending fulfillment switch once more minutes than the
        /// configured delay have passed. A value of 2 returns to 1 when the channel is DEFAULT, and
        /// 1 becomes 2 when it matches 'AMAZON_%'. Rows without an offer get a NULL channel, fail
        /// both tests and keep their value. With a delay of 30, for example, a 2 set 45 minutes ago
        /// on a DEFAULT channel becomes 1, while one set 20 minutes ago stays 2.
        /// </summary>
        public void CorrectFulfillmentInconsistencies()
        {
            _connection.ExecuteNonQuery(@"UPDATE dbo.pf_amazon_angebot_ext 
SET pf_amazon_angebot_ext.nSwitchFulfillmentTo = CASE WHEN pf_amazon_angebot_ext.nSwitchFulfillmentTo = 2
								AND DATEDIFF(MINUTE, pf_amazon_angebot_ext.dLastSwitchFulfillmentTo, CURRENT_TIMESTAMP) > @CorrectFulfillmentDelay
								AND pf_amazon_angebot.cFulfillmentChannel = 'DEFAULT'
							THEN 1
							WHEN pf_amazon_angebot_ext.nSwitchFulfillmentTo = 1
								AND DATEDIFF(MINUTE, pf_amazon_angebot_ext.dLastSwitchFulfillmentTo, CURRENT_TIMESTAMP) > @CorrectFulfillmentDelay
								AND pf_amazon_angebot.cFulfillmentChannel LIKE 'AMAZON_%'
							THEN 2
						ELSE pf_amazon_angebot_ext.nSwitchFulfillmentTo
						END
FROM dbo.pf_amazon_angebot_ext
LEFT JOIN dbo.pf_amazon_angebot ON pf_amazon_angebot.cSellerSKU = pf_amazon_angebot_ext.cSellerSKU 
    AND pf_amazon_angebot.kUser = pf_amazon_angebot_ext.kUser
    AND pf_amazon_angebot.nPlattform = pf_amazon_angebot_ext.nPlattform;",
                new
                {
                    CorrectFulfillmentDelay = GlobalOptions.AmazonCorrectFulfillmentDelay
                }
				, CancellationToken.None
				, 7200
			);
        }

        /// <summary>
        /// Runs three updates in order for one user and platform. First, ext rows whose offer is
        /// gone and which carry an override get dDeaktiviertUtc stamped once. Second, rows whose
        /// offer is back lose the stamp. Third, rows stamped longer ago than the days in
        /// Amazon.AngebotDeaktiviertIntervall have all overrides, change dates and the stamp
        /// cleared. For example, with 7, a stamp 8 days old is cleared. Step two runs before step
        /// three so a returned offer is not wiped. The inner join means step three does nothing
        /// without that option row; ISNULL supplies 7 only for a NULL value.
        /// </summary>
        public void DeaktivierteAngeboteBehandeln(int userId, int plattformId)
        {
            _connection.ExecuteNonQuery(@"UPDATE dbo.pf_amazon_angebot_ext 
	SET pf_amazon_angebot_ext.dDeaktiviertUtc = GETUTCDATE()
FROM dbo.pf_amazon_angebot_ext
LEFT JOIN dbo.pf_amazon_angebot ON pf_amazon_angebot.cSellerSKU = pf_amazon_angebot_ext.cSellerSKU
	AND pf_amazon_angebot_ext.nPlattform = pf_amazon_angebot.nPlattform
	AND pf_amazon_angebot_ext.kUser = pf_amazon_angebot.kUser
WHERE pf_amazon_angebot_ext.kUser = @UserId
	AND pf_amazon_angebot_ext.nPlattform = @Plattform	
	AND pf_amazon_angebot.cSellerSKU IS NULL
	AND pf_amazon_angebot_ext.dDeaktiviertUtc IS NULL
	AND (pf_amazon_angebot_ext.fPreis IS NOT NULL
		OR pf_amazon_angebot_ext.nMaxBestand IS NOT NULL
		OR pf_amazon_angebot_ext.nDelete IS NOT NULL
		OR pf_amazon_angebot_ext.nBearbeitungsZeit IS NOT NULL);
		
UPDATE dbo.pf_amazon_angebot_ext 
	SET pf_amazon_angebot_ext.dDeaktiviertUtc = NULL
FROM dbo.pf_amazon_angebot_ext
JOIN dbo.pf_amazon_angebot ON pf_amazon_angebot.cSellerSKU = pf_amazon_angebot_ext.cSellerSKU
	AND pf_amazon_angebot_ext.nPlattform = pf_amazon_angebot.nPlattform
	AND pf_amazon_angebot_ext.kUser = pf_amazon_angebot.kUser
WHERE pf_amazon_angebot_ext.kUser = @UserId
	AND pf_amazon_angebot_ext.nPlattform = @Plattform	
	AND pf_amazon_angebot.cSellerSKU IS NOT NULL
	AND pf_amazon_angebot_ext.dDeaktiviertUtc IS NOT NULL;
		
UPDATE dbo.pf_amazon_angebot_ext 
	SET pf_amazon_angebot_ext.fPreis = NULL,
	pf_amazon_angebot_ext.nMaxBestand = NULL,
	pf_amazon_angebot_ext.nDelete = NULL,
	pf_amazon_angebot_ext.nBearbeitungsZeit = NULL,
	pf_amazon_angebot_ext.dLetztePreisAenderung = NULL,
	pf_amazon_angebot_ext.dLetzteBestandAenderung = NULL,
	pf_amazon_angebot_ext.dLetzteBearbeitungszeitAenderung = NULL,
	pf_amazon_angebot_ext.dLetzteTaxShippingAenderung = NULL,
	pf_amazon_angebot_ext.dDeaktiviertUtc = NULL
FROM dbo.pf_amazon_angebot_ext
JOIN dbo.tOptions ON tOptions.cKey = 'Amazon.AngebotDeaktiviertIntervall'
WHERE pf_amazon_angebot_ext.kUser = @UserId
	AND pf_amazon_angebot_ext.nPlattform = @Plattform
	AND pf_amazon_angebot_ext.dDeaktiviertUtc IS NOT NULL
	AND DATEADD(DAY, CAST(ISNULL(tOptions.cValue, 7) AS INT), pf_amazon_angebot_ext.dDeaktiviertUtc) < GETUTCDATE();",
                new
                {
                    UserId = userId,
                    Plattform = plattformId
                }
				, CancellationToken.None
				, 7200
			);
        }

        /// <summary>
        /// Across all users, adds each distinct non-empty shipping group name per user to
        /// pf_amazon_versandgruppen unless that user already has a group by that name. For example,
        /// two offers of one user in group 'A' yield one row, or none if 'A' already exists.
        /// </summary>
        public void NeueVersandgruppenErstellen()
        {
            _connection.ExecuteNonQuery(@";WITH NeueVersandgruppen AS
(
	SELECT
		pf_amazon_angebot.kUser,
		pf_amazon_angebot.cShippingGroup		
	FROM dbo.pf_amazon_angebot
	WHERE LEN(ISNULL(pf_amazon_angebot.cShippingGroup, '')) > 0
	GROUP BY pf_amazon_angebot.kUser,
		pf_amazon_angebot.cShippingGroup
)
INSERT INTO dbo.pf_amazon_versandgruppen (kUser, cName)
	SELECT
		NeueVersandgruppen.kUser,
		NeueVersandgruppen.cShippingGroup		
	FROM NeueVersandgruppen
	LEFT JOIN dbo.pf_amazon_versandgruppen ON pf_amazon_versandgruppen.kUser = NeueVersandgruppen.kUser
		AND pf_amazon_versandgruppen.cName = NeueVersandgruppen.cShippingGroup
	WHERE pf_amazon_versandgruppen.kAmazonVersandgruppe IS NULL;"
				, null
				, CancellationToken.None
				, 7200
			);
        }
    }
}
