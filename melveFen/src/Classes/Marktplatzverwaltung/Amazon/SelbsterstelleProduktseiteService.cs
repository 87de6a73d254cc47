/*
 * Copies sale price, sale start and sale end from the Amazon item mapping rows (keys sale_price,
 * sale_from_date, sale_end_date) into pf_amazon_angebot_ext, matched by seller SKU.
 * UpdateSonderpreisAngebote overwrites ext rows that already exist, while
 * CreateAmazonAmazonAngebotExtBySonderpreis inserts rows only for SKUs that have none yet. Both
 * clean the id list the same way and run one SQL statement per id group on the current connection.
 */
using CYLATRO.Database;
using CYLATRO.Shared.Extensions;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace melveFen.Classes.Marktplatzverwaltung.Amazon
{
	public static class SelbsterstelleProduktseiteService
	{
		/// <summary>
		/// Only items whose three sale mappings are all non-null change anything; an ext row whose
		/// SKU matches no such item keeps its old sale values.
		/// </summary>
		public static void UpdateSonderpreisAngebote(IEnumerable<int> itemIds)
		{
			// Duplicates and ids of zero or below are dropped before grouping, so input 5, 5, 0, 7
			// yields the single group 5, 7; an empty or all-invalid input runs no statement at
			// all.
			var itemIdsGrouped = itemIds
				.Distinct()
				.Where(item => item > 0)
				.InSetsOf(300)
				.Select(item => item.ToList())
				.ToList();

			foreach (var idGroup in itemIdsGrouped)
			{
				// A date value of four digits, dash, two digits, dash, two digits is converted
				// with style 120; any other text goes through the same CASE, whose result type is
				// DATETIME, so SQL Server converts it implicitly.
				var query = @"UPDATE pf_amazon_angebot_ext
SET pf_amazon_angebot_ext.fSalePrice = SalePricingItem.SalePrice,
	pf_amazon_angebot_ext.dSaleStart = SalePricingItem.SalePriceFrom,
	pf_amazon_angebot_ext.dSaleEnd = SalePricingItem.SalePriceEnd
FROM dbo.pf_amazon_angebot_ext
JOIN (
	SELECT 
		SalePriceMapping.cValue AS SalePrice,
		CASE WHEN SaleFromMapping.cValue LIKE '[0-9][0-9][0-9][0-9]-[0-9][0-9]-[0-9][0-9]'
			THEN CONVERT(DATETIME, SaleFromMapping.cValue, 120) 
			ELSE SaleFromMapping.cValue 
		END AS SalePriceFrom,
		CASE WHEN SaleEndMapping.cValue LIKE '[0-9][0-9][0-9][0-9]-[0-9][0-9]-[0-9][0-9]'
			THEN CONVERT(DATETIME, SaleEndMapping.cValue, 120) 
			ELSE SaleEndMapping.cValue 
		END AS SalePriceEnd,
		pf_amazon_Item.kItem,
		pf_amazon_Item.cSKU AS cSellerSKU
	FROM dbo.pf_amazon_Item
	JOIN dbo.pf_amazon_ItemMapping AS SalePriceMapping ON SalePriceMapping.kItem = pf_amazon_Item.kItem AND SalePriceMapping.cKey = 'sale_price'
	JOIN dbo.pf_amazon_ItemMapping AS SaleFromMapping ON SaleFromMapping.kItem = pf_amazon_Item.kItem AND SaleFromMapping.cKey = 'sale_from_date'
	JOIN dbo.pf_amazon_ItemMapping AS SaleEndMapping ON SaleEndMapping.kItem = pf_amazon_Item.kItem AND SaleEndMapping.cKey = 'sale_end_date'
	WHERE SalePriceMapping.cValue IS NOT NULL AND SaleFromMapping.cValue IS NOT NULL AND SaleEndMapping.cValue IS NOT NULL
) AS SalePricingItem ON SalePricingItem.cSellerSKU = pf_amazon_angebot_ext.cSellerSKU
WHERE SalePricingItem.kItem IN (" + string.Join(", ", idGroup) +")";

				DbConnectionManager.Current.GetDbConnection().ExecuteNonQuery(query, null, default(CancellationToken), 7200);
			}
		}

		/// <summary>
		/// Inserts an ext row for each listed item whose SKU has no row in pf_amazon_angebot_ext
		/// yet and whose three sale mappings are all non-null; rows that exist are left to
		/// UpdateSonderpreisAngebote.
		/// </summary>
		public static void CreateAmazonAmazonAngebotExtBySonderpreis(IEnumerable<int> itemIds)
		{
			var itemIdsGrouped = itemIds
				.Distinct()
				.Where(item => item > 0)
				.InSetsOf(300)
				.Select(item => item.ToList())
				.ToList();

			foreach(var idGroup in itemIdsGrouped)
			{
				// Quantity becomes 0 when its mapping is missing or negative (-3 gives 0, 12 stays
				// 12); fulfillment is 1 when its mapping is missing or 'DEFAULT' and 2 otherwise;
				// both APA flags are 1 and the switch time is the insert time.
				var query = @"INSERT INTO 
	dbo.pf_amazon_angebot_ext (cSellerSKU, kUser, nMaxBestand, nAPANutzen, nPlattform, nUseAPAGlobal, nSwitchFulfillmentTo, dLastSwitchFulfillmentTo, fSalePrice, dSaleStart, dSaleEnd)
(
SELECT
	pf_amazon_Item.cSKU,
	pf_amazon_Item.kUser,
	CASE WHEN QuantityMapping.kItem IS NULL OR  CONVERT(INT, QuantityMapping.cValue) < 0
		THEN 0
		ELSE CONVERT(INT, QuantityMapping.cValue)
	END AS quantity,
	1,
	dbo.pf_amazon_Item.kPlattform,
	1,
	CASE WHEN FulfillmentMapping.cValue IS NULL OR FulfillmentMapping.cValue = 'DEFAULT'
		THEN 1 
		ELSE 2 
	END, 
	GETDATE(),
	SalePriceMapping.cValue AS SalePrice,
	CASE WHEN SaleFromMapping.cValue LIKE '[0-9][0-9][0-9][0-9]-[0-9][0-9]-[0-9][0-9]'
		THEN CONVERT(DATETIME, SaleFromMapping.cValue, 120) 
		ELSE SaleFromMapping.cValue 
	END AS SalePriceFrom,
	CASE WHEN SaleEndMapping.cValue LIKE '[0-9][0-9][0-9][0-9]-[0-9][0-9]-[0-9][0-9]'
		THEN CONVERT(DATETIME, SaleEndMapping.cValue, 120) 
		ELSE SaleEndMapping.cValue 
	END AS SalePriceEnd			
FROM dbo.pf_amazon_Item
JOIN dbo.pf_amazon_ItemMapping AS SalePriceMapping ON SalePriceMapping.kItem = pf_amazon_Item.kItem AND SalePriceMapping.cKey = 'sale_price'
JOIN dbo.pf_amazon_ItemMapping AS SaleFromMapping ON SaleFromMapping.kItem = pf_amazon_Item.kItem AND SaleFromMapping.cKey = 'sale_from_date'
JOIN dbo.pf_amazon_ItemMapping AS SaleEndMapping ON SaleEndMapping.kItem = pf_amazon_Item.kItem AND SaleEndMapping.cKey = 'sale_end_date'
LEFT JOIN dbo.pf_amazon_ItemMapping AS QuantityMapping ON QuantityMapping.kItem = pf_amazon_Item.kItem AND QuantityMapping.cKey = 'quantity'
LEFT JOIN dbo.pf_amazon_ItemMapping AS FulfillmentMapping ON FulfillmentMapping.kItem = pf_amazon_Item.kItem AND FulfillmentMapping.cKey = 'fulfillment_center_id'
LEFT JOIN dbo.pf_amazon_angebot_ext ON pf_amazon_Item.cSKU = pf_amazon_angebot_ext.cSellerSKU
WHERE pf_amazon_angebot_ext.cSellerSKU IS NULL
	AND SalePriceMapping.cValue IS NOT NULL 
	AND SaleFromMapping.cValue IS NOT NULL 
	AND SaleEndMapping.cValue IS NOT NULL 
	AND pf_amazon_Item.kItem IN (" + string.Join(", ", idGroup) + @")
)";

				DbConnectionManager.Current.GetDbConnection().ExecuteNonQuery(query, null, default(CancellationToken), 7200);
			}
		}
	}
}
