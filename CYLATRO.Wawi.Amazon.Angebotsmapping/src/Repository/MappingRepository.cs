/*
 * Reads and deletes rows of the table that links articles, Amazon seller SKUs and users. Each
 * method takes a fresh connection from ConnectionFactory, opens it and disposes it before
 * returning, so no connection is shared between calls. Both loads select the same columns, with
 * aliases matching the Column attributes of MappingAggregate, and return a filled list. The delete
 * removes links by their full three-part key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Data.SqlClient;
using CYLATRO.Database;
using CYLATRO.Wawi.Amazon.Angebotsmapping.Domain;
using CYLATRO.Shared.Extensions;
using System.Linq;

namespace CYLATRO.Wawi.Amazon.Angebotsmapping.Repository
{
	public static class MappingRepository
	{
        /// <summary>
        /// Opens the connections of the repository: to the database the program is logged in to.
        /// </summary>
        internal static Func<IDatabaseConnection> ConnectionFactory { get; set; } = DbConnectionManager.Current.GetDatabaseConnection;

        /// <summary>
        /// Loads every stored link. The left joins keep links whose article or user has no matching
        /// row, and their joined columns come back null; the article key is the link's own, so such a
        /// link can still be deleted.
        /// </summary>
        public static IList<MappingAggregate> Load()
        {
            var list = new List<MappingAggregate>();

            using (var connection = ConnectionFactory())
            {
                connection.Open();

                const string sql = @"
SELECT pf_amazon_angebot_mapping.kArtikel,
    tArtikel.cArtNr,
	pf_amazon_angebot_mapping.cSellerSKU,
	pf_amazon_angebot_mapping.kUser,
	tArtikelBeschreibung.cName as articleName,
	pf_user.cName as userName
FROM dbo.pf_amazon_angebot_mapping
LEFT JOIN dbo.tArtikel ON tArtikel.kArtikel = pf_amazon_angebot_mapping.kArtikel
LEFT JOIN dbo.tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tArtikel.kArtikel
LEFT JOIN dbo.pf_user ON pf_user.kUser = pf_amazon_angebot_mapping.kUser";

                var mappingList = connection.Query<MappingAggregate>(sql);

                list.AddRange(mappingList);
            }

            return list;
        }

        /// <summary>
        /// Same query as Load, limited to links whose seller SKU appears in no row of
        /// pf_amazon_angebot. The controller uses this for the unmapped selection and for its first
        /// list.
        /// </summary>
        public static IList<MappingAggregate> LoadUnmapped()
        {
            var list = new List<MappingAggregate>();

            using (var connection = ConnectionFactory())
            {
                connection.Open();

                const string sql = @"
SELECT pf_amazon_angebot_mapping.kArtikel,
    tArtikel.cArtNr,
	pf_amazon_angebot_mapping.cSellerSKU,
	pf_amazon_angebot_mapping.kUser,
	tArtikelBeschreibung.cName as articleName,
	pf_user.cName as userName
FROM dbo.pf_amazon_angebot_mapping
LEFT JOIN dbo.tArtikel ON tArtikel.kArtikel = pf_amazon_angebot_mapping.kArtikel
LEFT JOIN dbo.tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tArtikel.kArtikel
LEFT JOIN dbo.pf_user ON pf_user.kUser = pf_amazon_angebot_mapping.kUser
WHERE pf_amazon_angebot_mapping.cSellerSKU NOT IN (
    SELECT pf_amazon_angebot.cSellerSKU FROM pf_amazon_angebot
)";

                var mappingList = connection.Query<MappingAggregate>(sql);
                
                list.AddRange(mappingList);
            }

            return list;
        }

        /// <summary>
        /// Deletes each given link by matching article key, seller SKU and user key together, so
        /// another link that shares one or two of these values stays. Links are sent in sets of
        /// 200, with one DELETE per set. At three parameters per link, a full set uses 600, within
        /// SQL Server's limit of 2100 per request.
        /// </summary>
        public static void DeleteByAggregateList(IList<MappingAggregate> aggregateList)
        {
            using (var connection = ConnectionFactory())
            {
                connection.Open();

                foreach (var aggregateListSet in aggregateList.InSetsOf(200))
                {
                    // The counter and parameter list restart for each set, so the names run
                    // articleId1 to articleId200 in each statement and never collide.
                    var paramCounter = 0;
                    var paramList = new List<SqlParameter>();
                    // The Select is deferred: its lambda fills paramList only while Aggregate
                    // below enumerates it, which happens before the statement runs.
                    var idQuery = aggregateListSet
                        .Select(aggregate =>
                        {
                            var articleId = aggregate.ArticleId;
                            var sku = aggregate.AmazonSku;
                            var userId = aggregate.UserId;

                            paramList.Add(new SqlParameter($"articleId{++paramCounter}", SqlDbType.Int) { Value = articleId });
                            paramList.Add(new SqlParameter($"sku{paramCounter}", SqlDbType.VarChar) { Value = sku });
                            paramList.Add(new SqlParameter($"userId{paramCounter}", SqlDbType.Int) { Value = userId });

                            return "(pf_amazon_angebot_mapping.kArtikel = @articleId"
                                + paramCounter + " AND pf_amazon_angebot_mapping.cSellerSKU = @sku"
                                + paramCounter + " AND pf_amazon_angebot_mapping.kUser = @userId"
                                + paramCounter + ")";
                        })
                        .Aggregate((source, acc) => acc + " OR " + source);

                    var deleteQuery = 
                        $@"
DELETE FROM dbo.pf_amazon_angebot_mapping
WHERE " + idQuery;

                    connection.ExecuteNonQuery(deleteQuery, paramList);
                }
            }
        }
    }
}
