/*
 * Decides whether an article may be used to create an eBay template, returning a localized reason
 * when it may not and null when it may. A single query works out all three conditions as one row,
 * which is read into EbayValidationEntity and then checked in a fixed order.
 */
#nullable enable
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using prireTec;
namespace melveFen.Classes.Ebay.Helper
{
    internal static class EbayValidationHelper
    {
        internal static string? IsArticleValidForCreatingTemplate(ArtikelKey artikelKey)
        {
            bool artikelIstInaktiv;
            bool artikelIstTeilmengenArtikel;
            bool artikelHatMehrAlsFuenfVariationen;
            using (var dbSession = DbConnectionManager.Current.GetDatabaseConnection().BeginBatch())
            {
                // The SELECT has no FROM, so it yields exactly one row, which is what Single
                // needs. An unknown kArtikel makes every EXISTS false and so passes all checks.
                // Variations are counted only for parent articles, and exactly five still passes.
                var sql = "SELECT IIF(EXISTS(SELECT 1 FROM dbo.tArtikel WHERE tArtikel.kArtikel = @kArtikel AND tArtikel.cAktiv <> 'Y'), 1, 0) AS ArtikelIstInaktiv,\r\nIIF(EXISTS (SELECT 1 FROM dbo.tArtikel WHERE tArtikel.kArtikel = @kArtikel AND tArtikel.nIstVater = 1) AND (SELECT COUNT(teigenschaft.kEigenschaft) FROM dbo.teigenschaft WHERE teigenschaft.kArtikel = @kArtikel) > 5, 1, 0) AS ArtikelHatMehrAlsFuenfVariationen,\r\nIIF(EXISTS (SELECT 1 FROM dbo.tArtikel WHERE tArtikel.kArtikel = @kArtikel AND tArtikel.nIstTeilmengenArtikel = 1), 1, 0) AS ArtikelIstTeilmengenArtikel;";
                var parameters = new List<pelriTix> { new pelriTix("@kArtikel", artikelKey.kArtikel) };
                var validationValues = dbSession.Query<EbayValidationEntity>(sql, parameters, default(DbQueryParameters), 7200, default(DbLoggingOptions)).Single();
                artikelIstInaktiv = validationValues.ArtikelIstInaktiv;
                artikelHatMehrAlsFuenfVariationen = validationValues.ArtikelHatMehrAlsFuenfVariationen;
                artikelIstTeilmengenArtikel = validationValues.ArtikelIstTeilmengenArtikel;
            }
            // Only the first failing check is reported, so an inactive article with six variations
            // gets the variation message.
            if (artikelHatMehrAlsFuenfVariationen)
            {
                return Forms.Ebay.Resources.EbayResources.EbayValidationHelper_IsArticleValidForCreatingTemplate_Anzahl_Variationen_größer_als_5_;
            }
            if (artikelIstInaktiv)
            {
                return Forms.Ebay.Resources.EbayResources.EbayValidationHelper_IsArticleValidForCreatingTemplate_Der_Artikel_ist_inaktiv_;
            }
            if (artikelIstTeilmengenArtikel)
            {
                return Forms.Ebay.Resources.EbayResources.EbayValidationHelper_IsArticleValidForCreatingTemplate_Der_Artikel_ist_ein_Teilmengenartikel_;
            }
            return null;
        }
    }
}
