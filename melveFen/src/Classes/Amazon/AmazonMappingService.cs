/*
 * Creates mappings between an article and Amazon offers whose seller SKU equals the article
 * number. This runs when an article is inserted or its number changes. Both paths skip parent
 * articles and inactive articles. The number-change path also skips articles that already have a
 * mapping.
 */
using prireTec;
using prireTec.classes;

namespace melveFen.Classes.Amazon;

public class AmazonMappingService
{
    public static void ProcessArtikelInsertion(int kArtikel, string artikelnummer, bool istVater, bool istAktiv)
    {
        if (!IsArtikelValidForMapping(istVater, istAktiv))
        {
            return;
        }

        TryInsertAmazonMappings(kArtikel, artikelnummer);
    }

    public static void ProcessArtikelnummerUpdate(int kArtikel, string artikelnummerNeu, bool istVater, bool istAktiv)
    {
        // An existing mapping under any SKU blocks the new number, so the article keeps its first
        // mapping.
        if (!IsArtikelValidForMapping(istVater, istAktiv) || IsAmazonMapped(kArtikel))
        {
            return;
        }
        TryInsertAmazonMappings(kArtikel, artikelnummerNeu);
    }
    

    private static bool IsArtikelValidForMapping(bool istVater, bool istAktiv)
    {
        return !istVater && istAktiv;
    }

    private static void TryInsertAmazonMappings(int kArtikel, string artikelnummer)
    {
        // Adds one row for each user whose offer has this SKU and no mapping yet for that SKU and
        // user. DISTINCT keeps several offers of one user to one row. Existing pairs are left
        // alone, so running this twice inserts nothing new.
        const string sql = @"INSERT pf_amazon_angebot_mapping
(
    kArtikel,
    cSellerSKU,
    kUser
)
SELECT DISTINCT 
	@kArtikel, 
	@Artikelnummer, 
	pf_amazon_angebot.kUser
FROM dbo.pf_amazon_angebot
LEFT JOIN dbo.pf_amazon_angebot_mapping 
	ON pf_amazon_angebot_mapping.cSellerSKU = pf_amazon_angebot.cSellerSKU
		AND pf_amazon_angebot_mapping.kUser = pf_amazon_angebot.kUser
WHERE pf_amazon_angebot.cSellerSKU = @Artikelnummer AND pf_amazon_angebot_mapping.cSellerSKU IS NULL";

        DB.executeCommandSQL(sql,
            new pelriTix("@kArtikel", kArtikel), 
            new pelriTix("@Artikelnummer", artikelnummer));
    }
    
    private static bool IsAmazonMapped(int kArtikel)
    {
        var sql = @"SELECT CASE WHEN EXISTS
(
	SELECT *
	FROM dbo.pf_amazon_angebot_mapping 
	WHERE kArtikel = @kArtikel
) THEN 1 ELSE 0 END";
        var result = DB.getScalar(sql,
            new pelriTix("@kArtikel", kArtikel));
        // The query returns 1 or 0; any other scalar text counts as not mapped.
        return result == "1";
    }
}
