/*
 * Deletes item-specific rows from dbo.ebay_specific, either by rule for one eBay item or by exact
 * match. Each constructor opens the connection straight away, so any method can run its statement
 * at once. DeleteInvalidSpecifics runs two set-based deletes for an item, first by variation
 * property name and then by the value limits of the item's categories.
 */
#nullable enable
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using prireTec;
using CYLATRO.Database;
using CYLATRO.Database.Repositories;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Ebay.Helper
{
    internal class EbaySpecificRepository : RepositoryBase
    {
        public EbaySpecificRepository(DbConnectionFactory factory) : base(factory)
        {
            GetConnection().Open();
        }

        public EbaySpecificRepository(IDbConnection connection, bool disposeConnection = true) : base(connection, disposeConnection)
        {
            GetConnection().Open();
        }

        /// <summary>
        /// Unlike the IDbConnection overload, this one by default leaves disposal of the connection
        /// to its caller.
        /// </summary>
        public EbaySpecificRepository(IDatabaseConnection connection, bool disposeConnection = false) : base(connection, disposeConnection)
        {
            GetConnection().Open();
        }

        public void DeleteInvalidSpecifics(int kItem)
        {
            DeleteSpecificsByVariationName(kItem);
            DeleteSpecificsByCategoryLimitations(kItem);
        }

        /// <summary>
        /// Deletes all Wawi-specifics, which are not allowed because of MaxValues of NameValueRecommendation
        /// </summary>
        /// <param name="kItem"></param>
        public void DeleteSpecificsByCategoryLimitations(int kItem)
        {
            // Rows are numbered per item and name, highest kMerkmal first and then by value. A row
            // is deleted when its number exceeds nMaxValues for that name in the primary or
            // secondary category on the item's site, so with nMaxValues 2 and four values for one
            // name, rows 3 and 4 go. If both categories list the name, the smaller limit decides,
            // because a row is removed when any joined limit is exceeded.
            this.GetConnection().ExecuteNonQuery(";WITH cte AS\r\n(\r\n    SELECT kItem, cName, cValue, kMerkmal, ROW_NUMBER() OVER(PARTITION BY kItem, cName ORDER BY kMerkmal DESC, cValue) AS rownum\r\n    FROM dbo.ebay_specific\r\n    WHERE kItem = @kItem\r\n)\r\nDELETE cte\r\nFROM\r\n    dbo.ebay_item\r\nJOIN \r\n    cte\r\n    ON cte.kItem = ebay_item.kItem\r\nJOIN \r\n    dbo.ebay_xx_is\r\n    ON ebay_xx_is.SiteID = ebay_item.SiteID\r\n    AND ebay_xx_is.CategoryId IN (ebay_item.PrimaryCategoryID, ebay_item.SecondaryCategoryID)\r\nJOIN \r\n    dbo.ebay_xx_isglobalname \r\n    ON ebay_xx_isglobalname.kName = ebay_xx_is.kName\r\n    AND ebay_xx_isglobalname.cName = cte.cName\r\nWHERE\r\n    ebay_item.kItem = @kItem\r\n    AND cte.rownum > ebay_xx_is.nMaxValues", new DbParameter[] { new pelriTix("@kItem", kItem).oParameter });
        }

        /// <summary>
        /// Deletes all Wawi-specifics using names of variation-properties in the current templates language.
        /// </summary>
        /// <param name="kItem"></param>

        public void DeleteSpecificsByVariationName(int kItem)
        {
            // The item's site picks the language, so a specific is removed only when its name
            // equals a variation property name of the item's article in that language.
            this.GetConnection().ExecuteNonQuery("DELETE dbo.ebay_specific\r\nFROM \r\n    dbo.ebay_specific\r\nJOIN \r\n    dbo.ebay_item\r\n    ON ebay_item.kItem = ebay_specific.kItem\r\nJOIN \r\n    dbo.ebay_xx_sites\r\n    ON ebay_xx_sites.SiteID = ebay_item.SiteID\r\nJOIN \r\n    dbo.tSpracheUsed\r\n    ON tSpracheUsed.cISO = ebay_xx_sites.cSprachISO\r\nJOIN \r\n    dbo.tEigenschaft\r\n    ON tEigenschaft.kArtikel = ebay_item.kArtikel\r\nJOIN \r\n    dbo.tEigenschaftSprache\r\n    ON tEigenschaftSprache.kEigenschaft = tEigenschaft.kEigenschaft\r\n    AND tEigenschaftSprache.kSprache = tSpracheUsed.kSprache\r\n    AND tEigenschaftSprache.cName = ebay_specific.cName -- Wenn Merkmalname gleich einer Variationseigenschaft, dann lösche Merkmal\r\nWHERE ebay_item.kItem = @kItem", new DbParameter[] { new pelriTix("@kItem", kItem).oParameter });
        }

        public void DeleteSpecifics(IEnumerable<cylatroEbay_specific> collection)
        {
            foreach (var item in collection)
            {
                DeleteSpecific(item);
            }
        }

        public void DeleteSpecific(cylatroEbay_specific specific)
        {
            // Runs one DELETE per element. A row goes only when item key, name and value all
            // match, and an element with no matching row deletes nothing.
            this.GetConnection().ExecuteNonQuery("DELETE FROM dbo.ebay_specific WHERE kItem = @kItem AND cName = @cName AND cValue = @cValue", new DbParameter[] { new pelriTix("@kItem", specific.kItem).oParameter, new pelriTix("@cName", specific.cName).oParameter, new pelriTix("@cValue", specific.cValue).oParameter });
        }
    }
}
